// Stand-in for ABP's Volo.Abp.Ddd.Domain, not served here.
namespace Volo.Abp.Domain.Repositories;

public interface IRepository<TEntity, TKey>
{
    Task<TEntity> InsertAsync(TEntity entity);

    Task<TEntity> GetAsync(TKey id, bool includeDetails = true);
}
