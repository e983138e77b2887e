/*
 * Lets repositories depend on an abstraction of the EasyFlow context. It carries the same
 * connection string name as the concrete context.
 */
using Zalvotia.Ics.EasyFlow.Records;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.EasyFlow.EntityFrameworkCore;

[ConnectionStringName(EasyFlowDbProperties.ConnectionStringName)]
public interface IEasyFlowDbContext : IEfCoreDbContext
{
    DbSet<FlowRecord> FlowRecords { get; set; }
    DbSet<FlowRecordChecker> FlowRecordCheckers { get; set; }
}
