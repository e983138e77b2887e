/*
 * Starts the example's ABP application, creates the SQLite schema, and stores one record plus two
 * checkers that point to it. It then reads each checker back through a new scope and prints the
 * checker's id beside its record's id.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Zalvotia.Ics.EasyFlow.EntityFrameworkCore;
using Zalvotia.Ics.EasyFlow.Records;

using var app = await AbpApplicationFactory.CreateAsync<EasyFlowExampleModule>();
await app.InitializeAsync();
var services = app.ServiceProvider.CreateScope().ServiceProvider;
await services.GetRequiredService<EasyFlowDbContext>().Database.EnsureCreatedAsync();
var record = await services.GetRequiredService<IFlowRecordRepository>().InsertAsync(new FlowRecord(Guid.NewGuid()));
var checkers = services.GetRequiredService<IFlowRecordCheckerRepository>();
var checkerIds = new[] { Guid.NewGuid(), Guid.NewGuid() };
foreach (var id in checkerIds)
{
    // Both inserts share this scope's context, where the record is already tracked after its own
    // insert, so it is referenced and not inserted again.
    await checkers.InsertAsync(new FlowRecordChecker(id) { Record = record });
}

// A fresh scope: each checker and its record come from the database.
checkers = app.ServiceProvider.CreateScope().ServiceProvider.GetRequiredService<IFlowRecordCheckerRepository>();
foreach (var id in checkerIds)
{
    var checker = await checkers.GetAsync(id);
    Console.WriteLine($"Checker {checker.Id}: record {checker.Record.Id}");
}

// The host's part: loads the module and names the provider.
[DependsOn(typeof(EasyFlowEntityFrameworkCoreModule))]
public class EasyFlowExampleModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Only the database provider is chosen here; the connection string comes from the
        // registration that calls this delegate.
        Configure<AbpDbContextOptions>(options => options.Configure = (builder, connectionString) => builder.UseSqlite(connectionString));
    }
}
