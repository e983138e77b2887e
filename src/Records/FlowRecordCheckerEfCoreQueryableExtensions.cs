/*
 * Adds IncludeDetails to checker queries. When include is true, each checker is loaded together
 * with its Record navigation. When it is false, the query comes back unchanged.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq;
using Volo.Abp;

namespace Zalvotia.Ics.EasyFlow.Records;

public static class FlowRecordCheckerEfCoreQueryableExtensions
{
    public static IQueryable<FlowRecordChecker> IncludeDetails(this IQueryable<FlowRecordChecker> queryable, bool include = true)
    {
        if (!include)
        {
            return queryable;
        }

        return queryable
            .Include(x => x.Record);
    }
}
