/*
 * EF Core context for the EasyFlow module that exposes flow records and their checkers as tables.
 * Model setup runs ABP's base configuration first, then the module's own table mappings from
 * ConfigureEasyFlow.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.EasyFlow.Records;

namespace Zalvotia.Ics.EasyFlow.EntityFrameworkCore;

[ConnectionStringName(EasyFlowDbProperties.ConnectionStringName)]
public class EasyFlowDbContext : AbpDbContext<EasyFlowDbContext>, IEasyFlowDbContext
{
    public DbSet<FlowRecord> FlowRecords { get; set; }
    public DbSet<FlowRecordChecker> FlowRecordCheckers { get; set; }

    public EasyFlowDbContext(DbContextOptions<EasyFlowDbContext> options)
        : base(options)
    {

    }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        // Runs ABP's own model setup before ConfigureEasyFlow adds the module's tables on top of
        // it.
        base.OnModelCreating(builder);

        builder.ConfigureEasyFlow();
    }
}
