using System;
using System.Linq;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using System.Threading.Tasks;
using Zalvotia.Ics.EasyFlow.EntityFrameworkCore;

namespace Zalvotia.Ics.EasyFlow.Records;

/// <summary>
/// Repository for FlowRecordChecker that works with the database through the provider for
/// IEasyFlowDbContext.
/// </summary>
public class FlowRecordCheckerRepository : EfCoreRepository<IEasyFlowDbContext, FlowRecordChecker, Guid>, IFlowRecordCheckerRepository
{
    public FlowRecordCheckerRepository(IDbContextProvider<IEasyFlowDbContext> dbContextProvider) : base(dbContextProvider)
    {
    }

    /// <summary>
    /// Builds the queryable from the current context, then adds the Record include through
    /// IncludeDetails so that detailed reads return each checker with its record.
    /// </summary>
    public override async Task<IQueryable<FlowRecordChecker>> WithDetailsAsync()
    {
        return (await GetQueryableAsync()).IncludeDetails();
    }
}
