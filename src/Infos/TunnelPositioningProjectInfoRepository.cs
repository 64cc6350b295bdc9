/*
 * Provides project info persistence through ABP's generic EF Core repository over the tunnel
 * positioning context, keyed by Guid, with WithDetailsAsync built on an IncludeDetails extension.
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
    public static class TunnelPositioningProjectInfoEfCoreQueryableExtensions
    {
        public static IQueryable<TunnelPositioningProjectInfo> IncludeDetails(this IQueryable<TunnelPositioningProjectInfo> queryable, bool include = true)
        {
            // The early return for false and the final return both yield the original queryable,
            // so nothing is eager-loaded.
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }

    public class TunnelPositioningProjectInfoRepository : EfCoreRepository<ITunnelPositioningDbContext, TunnelPositioningProjectInfo, Guid>, ITunnelPositioningProjectInfoRepository
    {
        public TunnelPositioningProjectInfoRepository(IDbContextProvider<ITunnelPositioningDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Awaits GetQueryableAsync for the project info set, then applies IncludeDetails with
        /// include set to true.
        /// </summary>
        public override async Task<IQueryable<TunnelPositioningProjectInfo>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
