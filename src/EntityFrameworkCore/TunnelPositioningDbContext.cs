/*
 * Defines the Entity Framework Core context that holds the seven tunnel positioning entity sets
 * and binds to the connection string named TunnelPositioning. It hands all table mapping to the
 * ConfigureTunnelPositioning extension while the model is built.
 */
using Zalvotia.Ics.TunnelPositioning.Infos;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;

[ConnectionStringName("TunnelPositioning")]
public class TunnelPositioningDbContext :
    AbpDbContext<TunnelPositioningDbContext>,
    ITunnelPositioningDbContext
{
    public DbSet<TunnelPositioningInfo> TunnelPositioningInfos { get; set; }
    public DbSet<TunnelPositioningLabel> TunnelPositioningLabels { get; set; }
    public DbSet<TunnelPositioningProjectInfo> TunnelPositioningProjectInfos { get; set; }
    public DbSet<TunnelPositioningDistance> TunnelPositioningDistances { get; set; }
    public DbSet<TunnelPositioningCar> TunnelPositioningCars { get; set; }
    public DbSet<TunnelPositioningDailyProgress> TunnelPositioningDailyProgresses { get; set; }
    public DbSet<TunnelPositioningMenber> TunnelPositioningMenbers { get; set; }

    public TunnelPositioningDbContext(DbContextOptions<TunnelPositioningDbContext> options)
        : base(options)
    {

    }

    /// <summary>
    /// Calls the base first so that ABP's own model configuration is in place before the module's
    /// entity mappings are added on top of it.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder builder)
    {
        base.OnModelCreating(builder);

        builder.ConfigureTunnelPositioning();

    }
}
