using Microsoft.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelPositioning.Example;

/// <summary>
/// The host's own module: it loads the module's EF Core layer and keeps its databases in SQLite.
/// </summary>
[DependsOn(typeof(TunnelPositioningEntityFrameworkCoreModule))]
public class TunnelPositioningExampleModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpDbContextOptions>(options =>
            options.Configure(c => c.DbContextOptions.UseSqlite(c.ConnectionString)));
    }
}
