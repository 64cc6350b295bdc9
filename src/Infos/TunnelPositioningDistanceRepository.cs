/*
 * Gives Guid-keyed distance records an EF Core repository built on the shared tunnel positioning
 * context, with WithDetailsAsync routed through an IncludeDetails extension.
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
    public static class TunnelPositioningDistanceEfCoreQueryableExtensions
    {
        /// <summary>
        /// Returns the input queryable as is on both paths, so no related data is included and
        /// detail queries equal plain ones.
        /// </summary>
        public static IQueryable<TunnelPositioningDistance> IncludeDetails(this IQueryable<TunnelPositioningDistance> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }

    public class TunnelPositioningDistanceRepository : EfCoreRepository<ITunnelPositioningDbContext, TunnelPositioningDistance, Guid>, ITunnelPositioningDistanceRepository
    {
        public TunnelPositioningDistanceRepository(IDbContextProvider<ITunnelPositioningDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Overrides ABP's details query, so callers who ask for details get the base queryable
        /// after IncludeDetails.
        /// </summary>
        public override async Task<IQueryable<TunnelPositioningDistance>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
