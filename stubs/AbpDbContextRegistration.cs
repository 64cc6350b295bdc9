// Stand-in for Volo.Abp.EntityFrameworkCore, which NuGet does not serve here: AddAbpDbContext and AddRepository.
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore.DependencyInjection;

namespace Microsoft.Extensions.DependencyInjection;

public static class AbpEfCoreServiceCollectionExtensions
{
    /// <summary>
    /// Builds the context's options from the connection string that its [ConnectionStringName] names in
    /// the host's configuration ("Default" where that is not set), with the host's provider.
    /// </summary>
    public static IServiceCollection AddAbpDbContext<TDbContext>(this IServiceCollection services,
        Action<AbpDbContextRegistrationOptionsBuilder> optionsBuilder)
        where TDbContext : AbpDbContext<TDbContext>
    {
        optionsBuilder(new AbpDbContextRegistrationOptionsBuilder(services));
        return services.AddTransient(serviceProvider =>
        {
            var configuration = serviceProvider.GetRequiredService<IConfiguration>();
            var name = typeof(TDbContext).GetCustomAttribute<ConnectionStringNameAttribute>()?.Name ?? "Default";
            var builder = new DbContextOptionsBuilder<TDbContext>();
            serviceProvider.GetRequiredService<IOptions<AbpDbContextOptions>>().Value.ConfigureAction?.Invoke(
                new AbpDbContextConfigurationContext(
                    configuration.GetConnectionString(name) ?? configuration.GetConnectionString("Default")!, builder));
            return builder.Options;
        });
    }
}
