/*
 * A checker aggregate keyed by a Guid, with a navigation to one record.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.EasyFlow.Records;

public class FlowRecordChecker(Guid id) : AggregateRoot<Guid>(id)
{
    public virtual FlowRecord Record { get; set; }
}
