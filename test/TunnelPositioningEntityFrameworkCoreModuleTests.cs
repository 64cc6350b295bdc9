/*
 * Checks that dependency injection hands out the module's context and repositories, that the
 * schema lands in the TunnelPositioning database only, and that every entity kind survives insert,
 * list, find and delete. xUnit builds a new instance for each test and calls InitializeAsync
 * before it and DisposeAsync after it, so each test starts on new files in its own folder. Because
 * the databases are plain files, TableNamesAsync can open them with its own SqliteConnection
 * outside the host.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Xunit;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;
using Zalvotia.Ics.TunnelPositioning.Example;
using Zalvotia.Ics.TunnelPositioning.Infos;

namespace Zalvotia.Ics.TunnelPositioning.Tests;

/// <summary>
/// Starts the module in the example's host, with both of its databases as SQLite files in a temporary folder.
/// </summary>
public class TunnelPositioningEntityFrameworkCoreModuleTests : IAsyncLifetime
{
    private readonly string _folder = Directory.CreateTempSubdirectory().FullName;
    private IAbpApplicationWithInternalServiceProvider _application = null!;

    private IServiceProvider Services => _application.ServiceProvider;

    /// <summary>
    /// "TunnelPositioning" becomes Data Source=&lt;folder&gt;/TunnelPositioning.db. The host and
    /// TableNamesAsync reach the same file this way.
    /// </summary>
    private string DataSource(string database) => $"Data Source={Path.Combine(_folder, database + ".db")}";

    public async Task InitializeAsync()
    {
        // With two separate files, the table test can tell which connection string the context
        // resolved. AddAbpDbContext falls back to Default only when the named string is missing.
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ConnectionStrings:Default"] = DataSource("Default"),
            ["ConnectionStrings:TunnelPositioning"] = DataSource("TunnelPositioning"),
            ["Abp:Telemetry:IsEnabled"] = "false"
        }).Build();
        _application = await AbpApplicationFactory.CreateAsync<TunnelPositioningExampleModule>(options =>
            options.Services.ReplaceConfiguration(configuration));
        await _application.InitializeAsync();
        // This must follow InitializeAsync so that services resolve. It creates the tables that
        // every test relies on.
        await Services.GetRequiredService<TunnelPositioningDbContext>().Database.EnsureCreatedAsync();
    }

    public async Task DisposeAsync()
    {
        await _application.ShutdownAsync();
        _application.Dispose();
        // Pooled connections can keep the files open, which could stop Directory.Delete from
        // removing the folder.
        SqliteConnection.ClearAllPools();
        Directory.Delete(_folder, true);
    }

    [Fact]
    public void The_host_gets_the_context_and_the_modules_own_repository_for_each_entity()
    {
        Assert.IsType<TunnelPositioningDbContext>(Services.GetRequiredService<ITunnelPositioningDbContext>());
        AssertRepository<TunnelPositioningInfo, ITunnelPositioningInfoRepository, TunnelPositioningInfoRepository>();
        AssertRepository<TunnelPositioningLabel, ITunnelPositioningLabelRepository, TunnelPositioningLabelRepository>();
        AssertRepository<TunnelPositioningProjectInfo, ITunnelPositioningProjectInfoRepository, TunnelPositioningProjectInfoRepository>();
        AssertRepository<TunnelPositioningDistance, ITunnelPositioningDistanceRepository, TunnelPositioningDistanceRepository>();
        AssertRepository<TunnelPositioningCar, ITunnelPositioningCarRepository, TunnelPositioningCarRepository>();
        AssertRepository<TunnelPositioningDailyProgress, ITunnelPositioningDailyProgressRepository, TunnelPositioningDailyProgressRepository>();
        AssertRepository<TunnelPositioningMenber, ITunnelPositioningMenberRepository, TunnelPositioningMenberRepository>();
    }

    private void AssertRepository<TEntity, TInterface, TRepository>()
        where TEntity : AggregateRoot<Guid> where TInterface : notnull
    {
        // Both lookups must yield the module's class. A generic repository returned for
        // IRepository would fail the second assert.
        Assert.IsType<TRepository>(Services.GetRequiredService<TInterface>());
        Assert.IsType<TRepository>(Services.GetRequiredService<IRepository<TEntity, Guid>>());
    }

    [Fact]
    public async Task The_seven_tables_are_created_in_the_TunnelPositioning_database_and_none_in_Default()
    {
        var suffixes = new[]
        {
            "TunnelPositioningInfos", "TunnelPositioningLabels", "TunnelPositioningProjectInfos", "TunnelPositioningDistances",
            "TunnelPositioningCars", "TunnelPositioningDailyProgresses", "TunnelPositioningMenbers"
        };
        // With the default prefix, "Abp" + "TunnelPositioningCars" gives AbpTunnelPositioningCars.
        // Both sides are sorted because sqlite_master has no guaranteed order. Equality also rules
        // out any extra table.
        Assert.Equal(suffixes.Select(s => TunnelPositioningDbProperties.DbTablePrefix + s).Order(),
            (await TableNamesAsync("TunnelPositioning")).Order());
        // Opening Default creates an empty file when none exists, so an untouched database reads
        // as empty.
        Assert.Empty(await TableNamesAsync("Default"));
    }

    private async Task<List<string>> TableNamesAsync(string database)
    {
        await using var connection = new SqliteConnection(DataSource(database));
        await connection.OpenAsync();
        var command = connection.CreateCommand();
        command.CommandText = "SELECT name FROM sqlite_master WHERE type = $type";
        command.Parameters.AddWithValue("$type", "table");
        var names = new List<string>();
        await using var reader = await command.ExecuteReaderAsync();
        while (await reader.ReadAsync())
        {
            names.Add(reader.GetString(0));
        }
        return names;
    }

    [Fact]
    public async Task Records_of_each_kind_are_inserted_listed_found_and_deleted_through_their_repository()
    {
        await RoundTrip<TunnelPositioningInfo>();
        await RoundTrip<TunnelPositioningLabel>();
        await RoundTrip<TunnelPositioningProjectInfo>();
        await RoundTrip<TunnelPositioningDistance>();
        await RoundTrip<TunnelPositioningCar>();
        await RoundTrip<TunnelPositioningDailyProgress>();
        await RoundTrip<TunnelPositioningMenber>();
    }

    private async Task RoundTrip<TEntity>() where TEntity : AggregateRoot<Guid>, new()
    {
        var repository = Services.GetRequiredService<IRepository<TEntity, Guid>>();
        // new TEntity() leaves Id at Guid.Empty, so each insert must assign its own key for the
        // two rows and the Id checks below to differ.
        var first = await repository.InsertAsync(new TEntity());
        var second = await repository.InsertAsync(new TEntity());

        // Exact equality holds only because each test starts with an empty database.
        Assert.Equal(new[] { first.Id, second.Id }.Order(),
            (await repository.GetListAsync(includeDetails: true)).Select(e => e.Id).Order());
        // FindAsync defaults to includeDetails true, so this read goes through WithDetailsAsync.
        Assert.Equal(first.Id, (await repository.FindAsync(first.Id))?.Id);

        await repository.DeleteAsync(second);
        Assert.Null(await repository.FindAsync(second.Id));
        // A never-used Id must give null, not an exception.
        Assert.Null(await repository.FindAsync(Guid.NewGuid()));
    }

    [Fact]
    public void ConfigureTunnelPositioning_refuses_a_null_builder()
    {
        Assert.Throws<ArgumentNullException>(() => ((ModelBuilder)null!).ConfigureTunnelPositioning());
    }
}
