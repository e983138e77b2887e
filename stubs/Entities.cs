// Stand-in for ABP's Volo.Abp.Ddd.Domain, not served here.
namespace Volo.Abp.Domain.Entities;

public abstract class AggregateRoot<TKey>(TKey id)
{
    public virtual TKey Id { get; protected set; } = id;

    public virtual string ConcurrencyStamp { get; set; }
}
