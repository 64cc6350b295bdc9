// Stand-in for Volo.Abp.EntityFrameworkCore, which NuGet does not serve here: the options of AddAbpDbContext.
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Domain.Repositories;

namespace Volo.Abp.EntityFrameworkCore.DependencyInjection;

public class AbpDbContextRegistrationOptionsBuilder(IServiceCollection services)
{
    /// <summary>
    /// Makes TRepository what a caller of IRepository&lt;TEntity, TKey&gt; gets.
    /// </summary>
    public void AddRepository<TEntity, TRepository>()
    {
        foreach (var repositoryInterface in typeof(TRepository).GetInterfaces().Where(i => i.IsGenericType
            && i.GetGenericTypeDefinition() == typeof(IRepository<,>) && i.GenericTypeArguments[0] == typeof(TEntity)))
        {
            services.AddTransient(repositoryInterface, typeof(TRepository));
        }
    }
}
