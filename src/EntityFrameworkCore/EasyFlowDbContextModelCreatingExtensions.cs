/*
 * Maps FlowRecord and FlowRecordChecker to tables in the module's schema. Each table name is the
 * module's table prefix followed by a fixed suffix, and ABP's standard property conventions are
 * applied to each entity.
 */
using Zalvotia.Ics.EasyFlow.Records;
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace Zalvotia.Ics.EasyFlow.EntityFrameworkCore;

public static class EasyFlowDbContextModelCreatingExtensions
{
    public static void ConfigureEasyFlow(this ModelBuilder builder)
    {
        // Throws at once if no model builder is passed in.
        Check.NotNull(builder, nameof(builder));

        builder.Entity<FlowRecord>(b =>
        {
            b.ToTable(EasyFlowDbProperties.DbTablePrefix + "FlowRecords", EasyFlowDbProperties.DbSchema);
            // Sets up the ABP base-class properties that the entity inherits.
            b.ConfigureByConvention();
        });

        builder.Entity<FlowRecordChecker>(b =>
        {
            b.ToTable(EasyFlowDbProperties.DbTablePrefix + "FlowRecordCheckers", EasyFlowDbProperties.DbSchema);
            b.ConfigureByConvention();
        });
    }
}
