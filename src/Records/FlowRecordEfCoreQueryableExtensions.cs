/*
 * Adds an IncludeDetails extension for FlowRecord queries, which
 * FlowRecordRepository.WithDetailsAsync calls. When include is false, the query passes through
 * untouched.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq;
using Volo.Abp;

namespace Zalvotia.Ics.EasyFlow.Records;

public static class FlowRecordEfCoreQueryableExtensions
{
    public static IQueryable<FlowRecord> IncludeDetails(this IQueryable<FlowRecord> queryable, bool include = true)
    {
        if (!include)
        {
            return queryable;
        }

        return queryable;
    }
}
