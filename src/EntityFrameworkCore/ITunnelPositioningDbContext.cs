/*
 * Defines the Entity Framework Core context contract for tunnel positioning data, with one
 * queryable, writable set per stored entity type.
 */
using Zalvotia.Ics.TunnelPositioning.Infos;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;

/// <summary>
/// ABP picks the database connection by this name, so these tables can sit in a database separate
/// from the default one.
/// </summary>
[ConnectionStringName("TunnelPositioning")]
public interface ITunnelPositioningDbContext : IEfCoreDbContext
{
    DbSet<TunnelPositioningInfo> TunnelPositioningInfos { get; set; }
    DbSet<TunnelPositioningLabel> TunnelPositioningLabels { get; set; }
    DbSet<TunnelPositioningProjectInfo> TunnelPositioningProjectInfos { get; set; }
    DbSet<TunnelPositioningDistance> TunnelPositioningDistances { get; set; }
    DbSet<TunnelPositioningCar> TunnelPositioningCars { get; set; }
    DbSet<TunnelPositioningDailyProgress> TunnelPositioningDailyProgresses { get; set; }
    DbSet<TunnelPositioningMenber> TunnelPositioningMenbers { get; set; }
}
