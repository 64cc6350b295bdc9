// Stand-in for Volo.Abp.Ddd.Domain, which NuGet does not serve here: the repository members this project calls.
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.Domain.Repositories;

/// <summary>
/// Stores, lists, finds and deletes one kind of aggregate root.
/// </summary>
public interface IRepository<TEntity, TKey> where TEntity : AggregateRoot<TKey>
{
    Task<TEntity> InsertAsync(TEntity entity);

    Task<List<TEntity>> GetListAsync(bool includeDetails = false);

    Task<TEntity?> FindAsync(TKey id, bool includeDetails = true);

    Task DeleteAsync(TEntity entity);
}
