/*
 * Supplies the Guid-keyed EF Core repository for car records over the shared tunnel positioning
 * context, plus an IncludeDetails extension that WithDetailsAsync runs on the base queryable.
 */
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelPositioning.Infos
{
    public static class TunnelPositioningCarEfCoreQueryableExtensions
    {
        public static IQueryable<TunnelPositioningCar> IncludeDetails(this IQueryable<TunnelPositioningCar> queryable, bool include = true)
        {
            // Either branch returns the given queryable unchanged, so the include flag makes no
            // difference to the query.
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }

    public class TunnelPositioningCarRepository : EfCoreRepository<ITunnelPositioningDbContext, TunnelPositioningCar, Guid>, ITunnelPositioningCarRepository
    {
        public TunnelPositioningCarRepository(IDbContextProvider<ITunnelPositioningDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Builds the details query by awaiting GetQueryableAsync and applying IncludeDetails with
        /// its default value of true.
        /// </summary>
        public override async Task<IQueryable<TunnelPositioningCar>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
