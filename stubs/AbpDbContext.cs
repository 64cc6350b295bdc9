// Stand-in for Volo.Abp.EntityFrameworkCore, which NuGet does not serve here: the context types this project uses.
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.EntityFrameworkCore;

/// <summary>
/// What a repository needs of a context: its sets, and saving their changes.
/// </summary>
public interface IEfCoreDbContext
{
    DbSet<TEntity> Set<TEntity>() where TEntity : class;

    Task<int> SaveChangesAsync(CancellationToken cancellationToken = default);
}

/// <summary>
/// Base of a module's context; registered by convention as itself and as its I-named interface.
/// </summary>
public abstract class AbpDbContext<TDbContext>(DbContextOptions<TDbContext> options)
    : DbContext(options), IEfCoreDbContext, ITransientDependency
    where TDbContext : DbContext;

/// <summary>
/// Hands a repository its context.
/// </summary>
public interface IDbContextProvider<TDbContext> where TDbContext : IEfCoreDbContext
{
    Task<TDbContext> GetDbContextAsync();
}

/// <summary>
/// Resolves the context registered as TDbContext in the caller's scope; there is no unit of work.
/// </summary>
public class DbContextProvider<TDbContext>(IServiceProvider serviceProvider) : IDbContextProvider<TDbContext>
    where TDbContext : IEfCoreDbContext
{
    public Task<TDbContext> GetDbContextAsync() => Task.FromResult(serviceProvider.GetRequiredService<TDbContext>());
}
