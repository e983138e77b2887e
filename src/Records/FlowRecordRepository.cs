/*
 * Repository for FlowRecord that works with the database through the provider for
 * IEasyFlowDbContext.
 */
using System;
using System.Linq;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using System.Threading.Tasks;
using Zalvotia.Ics.EasyFlow.EntityFrameworkCore;

namespace Zalvotia.Ics.EasyFlow.Records;

public class FlowRecordRepository : EfCoreRepository<IEasyFlowDbContext, FlowRecord, Guid>, IFlowRecordRepository
{
    public FlowRecordRepository(IDbContextProvider<IEasyFlowDbContext> dbContextProvider) : base(dbContextProvider)
    {
    }

    /// <summary>
    /// Builds the queryable from the current context and passes it through FlowRecord's
    /// IncludeDetails before returning it to callers.
    /// </summary>
    public override async Task<IQueryable<FlowRecord>> WithDetailsAsync()
    {
        return (await GetQueryableAsync()).IncludeDetails();
    }
}
