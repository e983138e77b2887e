/*
 * Runs the example's host module against its own temporary SQLite file. xUnit makes one instance
 * per test, and InitializeAsync builds the application from command-line configuration and creates
 * the schema before each test. Each Get call resolves from a new scope, so every repository call
 * works on a separate context. Loaded entities therefore come from the database rather than from
 * tracked memory.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Xunit;
using Zalvotia.Ics.EasyFlow.EntityFrameworkCore;
using Zalvotia.Ics.EasyFlow.Records;

namespace Zalvotia.Ics.EasyFlow.Tests;

// The example's host module on a fresh SQLite file.
public class EasyFlowTests : IAsyncLifetime
{
    /// <summary>
    /// GetTempFileName creates an empty file, which SQLite opens as a new, empty database.
    /// </summary>
    private readonly string _connectionString = "Data Source=" + Path.GetTempFileName();
    private IAbpApplicationWithInternalServiceProvider _app;

    public async Task InitializeAsync()
    {
        // Command-line arguments reach IConfiguration. The last part of the key matches
        // EasyFlowDbProperties.ConnectionStringName, and telemetry is switched off for the run.
        _app = await AbpApplicationFactory.CreateAsync<EasyFlowExampleModule>(o => o.Configuration.CommandLineArgs =
            ["--ConnectionStrings:EasyFlow=" + _connectionString, "--Abp:Telemetry:IsEnabled=false"]);
        await _app.InitializeAsync();
        await Get<EasyFlowDbContext>().Database.EnsureCreatedAsync();
    }

    public Task DisposeAsync() => _app.ShutdownAsync();

    private T Get<T>() => _app.ServiceProvider.CreateScope().ServiceProvider.GetRequiredService<T>();

    [Fact]
    public void Module_loads_and_registers_the_context_and_repositories()
    {
        var modules = Get<IModuleContainer>().Modules.Select(m => m.Type);
        Assert.Contains(typeof(EasyFlowDomainModule), modules);
        Assert.Contains(typeof(AbpEntityFrameworkCoreModule), modules);
        Assert.IsType<EasyFlowDbContext>(Get<IEasyFlowDbContext>());
        Assert.IsType<FlowRecordRepository>(Get<IFlowRecordRepository>());
        Assert.IsType<FlowRecordCheckerRepository>(Get<IFlowRecordCheckerRepository>());
    }

    [Fact]
    public void Context_uses_the_module_connection_string()
    {
        Assert.Equal(_connectionString, Get<EasyFlowDbContext>().Database.GetConnectionString());
    }

    [Fact]
    public void Tables_are_prefixed_with_a_concurrency_stamp_and_a_null_builder_is_refused()
    {
        var model = Get<EasyFlowDbContext>().Model;
        // The expected names start with DbTablePrefix, which defaults to EasyFlow.
        Assert.Equal("EasyFlowFlowRecords", model.FindEntityType(typeof(FlowRecord)).GetTableName());
        var checker = model.FindEntityType(typeof(FlowRecordChecker));
        Assert.Equal("EasyFlowFlowRecordCheckers", checker.GetTableName());
        Assert.True(checker.FindProperty("ConcurrencyStamp").IsConcurrencyToken);
        Assert.Throws<ArgumentNullException>(() => EasyFlowDbContextModelCreatingExtensions.ConfigureEasyFlow(null));
    }

    [Fact]
    public async Task Record_is_stored_and_loaded()
    {
        var id = Guid.NewGuid();
        await Get<IFlowRecordRepository>().InsertAsync(new FlowRecord(id));
        Assert.Equal(id, (await Get<IFlowRecordRepository>().GetAsync(id)).Id);
    }

    [Fact]
    public async Task Checker_comes_with_its_record_only_with_details()
    {
        var record = new FlowRecord(Guid.NewGuid());
        // The record is new and untracked, so adding the checker adds the record too, and one save
        // stores both.
        var checker = await Get<IFlowRecordCheckerRepository>().InsertAsync(new FlowRecordChecker(Guid.NewGuid()) { Record = record });
        var checkers = Get<IFlowRecordCheckerRepository>();
        // This scope's context has not tracked the record, so without details nothing fills
        // Record. With the default includeDetails, the repository's details query loads it.
        Assert.Null((await checkers.GetAsync(checker.Id, includeDetails: false)).Record);
        Assert.Equal(record.Id, (await checkers.GetAsync(checker.Id)).Record.Id);
    }
}
