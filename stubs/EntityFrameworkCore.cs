// Stand-in for ABP's Volo.Abp.EntityFrameworkCore, not served here.
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Data;
using Volo.Abp.Modularity;

namespace Volo.Abp.EntityFrameworkCore;

public interface IEfCoreDbContext
{
    DbSet<TEntity> Set<TEntity>() where TEntity : class;

    Task<int> SaveChangesAsync(CancellationToken cancellationToken = default);
}

public abstract class AbpDbContext<TDbContext>(DbContextOptions<TDbContext> options)
    : DbContext(options), IEfCoreDbContext where TDbContext : DbContext;

public interface IDbContextProvider<TDbContext>
{
    Task<TDbContext> GetDbContextAsync();
}

public class DbContextProvider<TDbContext>(IServiceProvider services) : IDbContextProvider<TDbContext>
{
    /// <summary>
    /// Resolves the context from the caller's scope, whereas ABP's provider gets it from the
    /// current unit of work.
    /// </summary>
    public Task<TDbContext> GetDbContextAsync() => Task.FromResult(services.GetRequiredService<TDbContext>());
}

public class AbpEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddTransient(typeof(IDbContextProvider<>), typeof(DbContextProvider<>));
    }
}

// The host names the database provider here.
public class AbpDbContextOptions
{
    public Action<DbContextOptionsBuilder, string> Configure { get; set; }
}

public class AbpDbContextRegistrationOptions(IServiceCollection services)
{
    public void AddRepository<TEntity, TRepository>()
    {
        foreach (var type in typeof(TRepository).GetInterfaces())
        {
            services.AddTransient(type, typeof(TRepository));
        }
    }
}

public static class AbpEfCoreServiceCollectionExtensions
{
    public static void AddAbpDbContext<TDbContext>(this IServiceCollection services,
        Action<AbpDbContextRegistrationOptions> optionsBuilder) where TDbContext : DbContext
    {
        services.AddDbContext<TDbContext>((provider, builder) =>
        {
            var name = typeof(TDbContext).GetCustomAttribute<ConnectionStringNameAttribute>().Name;
            // The named string is used as is, whereas ABP's resolver falls back to the Default
            // connection string when the named one is missing.
            provider.GetRequiredService<IOptions<AbpDbContextOptions>>().Value
                .Configure(builder, provider.GetRequiredService<IConfiguration>().GetConnectionString(name));
        });
        foreach (var type in typeof(TDbContext).GetInterfaces().Where(typeof(IEfCoreDbContext).IsAssignableFrom))
        {
            services.AddScoped(type, provider => provider.GetRequiredService<TDbContext>());
        }
        optionsBuilder(new(services));
    }
}
