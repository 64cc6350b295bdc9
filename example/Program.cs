/*
 * Everything runs on one service provider in a fixed order: initialize the application, create the
 * schema, make one round trip per repository, then shut down. dbContext is resolved once and
 * shared by every InsertAndCount call, but only to look up table names.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;
using Zalvotia.Ics.TunnelPositioning.Example;
using Zalvotia.Ics.TunnelPositioning.Infos;

// Starts the module in a host, creates its database, and through each repository inserts one record
// and prints the table's name and its count of records read back with details.
using var application = await AbpApplicationFactory.CreateAsync<TunnelPositioningExampleModule>(options =>
    options.Configuration.BasePath = AppContext.BaseDirectory);
await application.InitializeAsync();
var services = application.ServiceProvider;
var dbContext = services.GetRequiredService<TunnelPositioningDbContext>();
// EnsureCreatedAsync builds the tables from the context's model without migrations, and the
// inserts below need those tables to exist.
await dbContext.Database.EnsureCreatedAsync();

// The count covers every stored row, so a database file kept from an earlier run prints more than
// 1. If TEntity is not in dbContext's model, FindEntityType returns null and the ! lets the call
// throw.
async Task InsertAndCount<TEntity>(IRepository<TEntity, Guid> repository) where TEntity : AggregateRoot<Guid>, new()
{
    await repository.InsertAsync(new TEntity());
    var count = (await repository.GetListAsync(includeDetails: true)).Count;
    Console.WriteLine($"{dbContext.Model.FindEntityType(typeof(TEntity))!.GetTableName()}: {count}");
}

await InsertAndCount(services.GetRequiredService<ITunnelPositioningInfoRepository>());
await InsertAndCount(services.GetRequiredService<ITunnelPositioningLabelRepository>());
await InsertAndCount(services.GetRequiredService<ITunnelPositioningProjectInfoRepository>());
await InsertAndCount(services.GetRequiredService<ITunnelPositioningDistanceRepository>());
await InsertAndCount(services.GetRequiredService<ITunnelPositioningCarRepository>());
await InsertAndCount(services.GetRequiredService<ITunnelPositioningDailyProgressRepository>());
await InsertAndCount(services.GetRequiredService<ITunnelPositioningMenberRepository>());
await application.ShutdownAsync();
