/*
 * Maps each of the seven tunnel positioning entities to its own table. Each table name joins the
 * shared table prefix with a plural entity name, and each table goes in the shared schema. Every
 * mapping ends with ConfigureByConvention, which applies ABP's standard setup for the inherited
 * base properties, such as the key. The context's OnModelCreating calls this extension after the
 * base configuration has run.
 */
using Zalvotia.Ics.TunnelPositioning.Infos;
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;

public static class TunnelPositioningDbContextModelCreatingExtensions
{
    public static void ConfigureTunnelPositioning(this ModelBuilder builder)
    {
        // Throws at once on a null builder rather than failing inside the first Entity call.
        Check.NotNull(builder, nameof(builder));

        builder.Entity<TunnelPositioningInfo>(b =>
        {
            b.ToTable(TunnelPositioningDbProperties.DbTablePrefix + "TunnelPositioningInfos", TunnelPositioningDbProperties.DbSchema, table =>
            {
                table.HasComment("");
            });

            // Applies ABP's conventional mapping for the properties the entity inherits from its
            // ABP base class, and every entity in this method repeats this call.
            b.ConfigureByConvention();
        });

        builder.Entity<TunnelPositioningLabel>(b =>
        {
            b.ToTable(TunnelPositioningDbProperties.DbTablePrefix + "TunnelPositioningLabels", TunnelPositioningDbProperties.DbSchema, table =>
            {
                table.HasComment("");
            });

            b.ConfigureByConvention();
        });

        builder.Entity<TunnelPositioningProjectInfo>(b =>
        {
            b.ToTable(TunnelPositioningDbProperties.DbTablePrefix + "TunnelPositioningProjectInfos", TunnelPositioningDbProperties.DbSchema, table =>
            {
                table.HasComment("");
            });

            b.ConfigureByConvention();
        });

        builder.Entity<TunnelPositioningDistance>(b =>
        {
            b.ToTable(TunnelPositioningDbProperties.DbTablePrefix + "TunnelPositioningDistances", TunnelPositioningDbProperties.DbSchema, table =>
            {
                table.HasComment("");
            });

            b.ConfigureByConvention();
        });

        builder.Entity<TunnelPositioningCar>(b =>
        {
            // Unlike the four entities above, the car, daily progress and member tables are mapped
            // without a table comment callback.
            b.ToTable(TunnelPositioningDbProperties.DbTablePrefix + "TunnelPositioningCars", TunnelPositioningDbProperties.DbSchema);

            b.ConfigureByConvention();
        });

        builder.Entity<TunnelPositioningDailyProgress>(b =>
        {
            b.ToTable(TunnelPositioningDbProperties.DbTablePrefix + "TunnelPositioningDailyProgresses", TunnelPositioningDbProperties.DbSchema);

            b.ConfigureByConvention();
        });

        builder.Entity<TunnelPositioningMenber>(b =>
        {
            b.ToTable(TunnelPositioningDbProperties.DbTablePrefix + "TunnelPositioningMenbers", TunnelPositioningDbProperties.DbSchema);

            b.ConfigureByConvention();
        });
    }
}
