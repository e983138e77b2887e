/*
 * Repository contract for checkers keyed by Guid, adding no methods of its own.
 */
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.EasyFlow.Records;

public interface IFlowRecordCheckerRepository : IRepository<FlowRecordChecker, Guid>;
