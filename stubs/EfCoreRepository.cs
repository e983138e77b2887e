// Stand-in for ABP's Volo.Abp.EntityFrameworkCore, not served here.
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Entities;
using Volo.Abp.EntityFrameworkCore;

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore;

public class EfCoreRepository<TDbContext, TEntity, TKey>(IDbContextProvider<TDbContext> dbContextProvider)
    : IRepository<TEntity, TKey> where TDbContext : IEfCoreDbContext where TEntity : AggregateRoot<TKey>
{
    public async Task<IQueryable<TEntity>> GetQueryableAsync() => (await dbContextProvider.GetDbContextAsync()).Set<TEntity>();

    public virtual Task<IQueryable<TEntity>> WithDetailsAsync() => GetQueryableAsync();

    public async Task<TEntity> InsertAsync(TEntity entity)
    {
        var dbContext = await dbContextProvider.GetDbContextAsync();
        dbContext.Set<TEntity>().Add(entity);
        await dbContext.SaveChangesAsync();
        return entity;
    }

    public async Task<TEntity> GetAsync(TKey id, bool includeDetails = true)
    {
        var queryable = includeDetails ? await WithDetailsAsync() : await GetQueryableAsync();
        // An unknown id throws InvalidOperationException from SingleAsync here, whereas ABP's
        // GetAsync throws EntityNotFoundException.
        return await queryable.SingleAsync(e => e.Id.Equals(id));
    }
}
