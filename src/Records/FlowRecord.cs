/*
 * A record aggregate keyed by a Guid, with no fields of its own.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.EasyFlow.Records;

public class FlowRecord(Guid id) : AggregateRoot<Guid>(id);
