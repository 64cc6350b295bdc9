// Stand-in for Volo.Abp.EntityFrameworkCore, which NuGet does not serve here: the repository base.
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Volo.Abp.EntityFrameworkCore;

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore;

/// <summary>
/// A repository over the context's set of TEntity; each write is saved at once.
/// </summary>
public class EfCoreRepository<TDbContext, TEntity, TKey>(IDbContextProvider<TDbContext> dbContextProvider)
    : IRepository<TEntity, TKey>, ITransientDependency
    where TDbContext : IEfCoreDbContext
    where TEntity : AggregateRoot<TKey>
{
    public virtual async Task<IQueryable<TEntity>> GetQueryableAsync()
    {
        return (await dbContextProvider.GetDbContextAsync()).Set<TEntity>();
    }

    /// <summary>
    /// Every read with details goes through here; a repository overrides it to load its details.
    /// </summary>
    public virtual Task<IQueryable<TEntity>> WithDetailsAsync() => GetQueryableAsync();

    public virtual async Task<TEntity> InsertAsync(TEntity entity)
    {
        var dbContext = await dbContextProvider.GetDbContextAsync();
        await dbContext.Set<TEntity>().AddAsync(entity);
        await dbContext.SaveChangesAsync();
        return entity;
    }

    public virtual async Task<List<TEntity>> GetListAsync(bool includeDetails = false)
    {
        return await (includeDetails ? await WithDetailsAsync() : await GetQueryableAsync()).ToListAsync();
    }

    public virtual async Task<TEntity?> FindAsync(TKey id, bool includeDetails = true)
    {
        return await (includeDetails ? await WithDetailsAsync() : await GetQueryableAsync())
            .FirstOrDefaultAsync(e => e.Id!.Equals(id));
    }

    public virtual async Task DeleteAsync(TEntity entity)
    {
        var dbContext = await dbContextProvider.GetDbContextAsync();
        dbContext.Set<TEntity>().Remove(entity);
        await dbContext.SaveChangesAsync();
    }
}
