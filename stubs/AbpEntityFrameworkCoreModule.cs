// Stand-in for Volo.Abp.EntityFrameworkCore, which NuGet does not serve here: its module and the host's provider option.
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Volo.Abp.EntityFrameworkCore;

public class AbpEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddTransient(typeof(IDbContextProvider<>), typeof(DbContextProvider<>));
    }
}

/// <summary>
/// Where the host picks its database provider, e.g. options.Configure(c => c.DbContextOptions.UseSqlite(c.ConnectionString)).
/// </summary>
public class AbpDbContextOptions
{
    internal Action<AbpDbContextConfigurationContext>? ConfigureAction { get; private set; }

    public void Configure(Action<AbpDbContextConfigurationContext> action) => ConfigureAction = action;
}

/// <summary>
/// The connection string resolved for a context, and the options builder to configure its provider with.
/// </summary>
public class AbpDbContextConfigurationContext(string connectionString, DbContextOptionsBuilder dbContextOptions)
{
    public string ConnectionString { get; } = connectionString;

    public DbContextOptionsBuilder DbContextOptions { get; } = dbContextOptions;
}
