/*
 * Wraps label entities in an EF Core repository over the tunnel positioning context, keyed by
 * Guid. Its WithDetailsAsync passes the base queryable through a label-specific IncludeDetails.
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
    public static class TunnelPositioningLabelEfCoreQueryableExtensions
    {
        public static IQueryable<TunnelPositioningLabel> IncludeDetails(this IQueryable<TunnelPositioningLabel> queryable, bool include = true)
        {
            // Whatever the value of include, the caller gets back the queryable it passed in, with
            // no Include calls added.
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }

    public class TunnelPositioningLabelRepository : EfCoreRepository<ITunnelPositioningDbContext, TunnelPositioningLabel, Guid>, ITunnelPositioningLabelRepository
    {
        public TunnelPositioningLabelRepository(IDbContextProvider<ITunnelPositioningDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// ABP uses this when a caller requests entities with details; here it returns the query
        /// over the full label set.
        /// </summary>
        public override async Task<IQueryable<TunnelPositioningLabel>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
