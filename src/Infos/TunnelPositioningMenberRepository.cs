/*
 * Defines the Guid-keyed repository for TunnelPositioningMenber entities on the shared context,
 * and the IncludeDetails extension that WithDetailsAsync uses.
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
    public static class TunnelPositioningMenberEfCoreQueryableExtensions
    {
        /// <summary>
        /// As an extension it can also be called on any TunnelPositioningMenber query. The include
        /// argument defaults to true, and neither value alters the query.
        /// </summary>
        public static IQueryable<TunnelPositioningMenber> IncludeDetails(this IQueryable<TunnelPositioningMenber> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }

    public class TunnelPositioningMenberRepository : EfCoreRepository<ITunnelPositioningDbContext, TunnelPositioningMenber, Guid>, ITunnelPositioningMenberRepository
    {
        public TunnelPositioningMenberRepository(IDbContextProvider<ITunnelPositioningDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Returns the query over the whole member set, awaited from the base class and left
        /// unchanged by IncludeDetails.
        /// </summary>
        public override async Task<IQueryable<TunnelPositioningMenber>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
