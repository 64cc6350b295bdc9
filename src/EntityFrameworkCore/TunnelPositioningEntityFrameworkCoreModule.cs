/*
 * Registers the tunnel positioning context with ABP's Entity Framework Core integration and binds
 * each of the seven entities to its custom repository class. The DependsOn list makes ABP
 * configure the domain module and the EF Core module before this one.
 */
using Zalvotia.Ics.TunnelPositioning.Infos;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore.DependencyInjection;

namespace Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;

[DependsOn(
    typeof(TunnelPositioningDomainModule),
    typeof(AbpEntityFrameworkCoreModule)
    )]
public class TunnelPositioningEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAbpDbContext<TunnelPositioningDbContext>(options =>
        {
            // Each line makes requests for that entity's repository resolve to the named class, so
            // that class's WithDetailsAsync override is the one that runs.
            options.AddRepository<TunnelPositioningInfo, TunnelPositioningInfoRepository>();
            options.AddRepository<TunnelPositioningLabel, TunnelPositioningLabelRepository>();
            options.AddRepository<TunnelPositioningProjectInfo, TunnelPositioningProjectInfoRepository>();
            options.AddRepository<TunnelPositioningDistance, TunnelPositioningDistanceRepository>();
            options.AddRepository<TunnelPositioningCar, TunnelPositioningCarRepository>();
            options.AddRepository<TunnelPositioningDailyProgress, TunnelPositioningDailyProgressRepository>();
            options.AddRepository<TunnelPositioningMenber, TunnelPositioningMenberRepository>();

        });
    }
}
