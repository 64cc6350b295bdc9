// Stand-in for Volo.Abp.Ddd.Domain, which NuGet does not serve here: the entity base.
namespace Volo.Abp.Domain.Entities;

/// <summary>
/// An entity that is stored and loaded on its own, keyed by Id.
/// </summary>
public abstract class AggregateRoot<TKey>
{
    public virtual TKey Id { get; protected set; } = default!;
}
