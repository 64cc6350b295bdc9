/*
 * Provides the repository for tunnel positioning info entities, using ABP's EF Core repository
 * with Guid keys and an IncludeDetails extension hook.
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
    public static class TunnelPositioningInfoEfCoreQueryableExtensions
    {
        public static IQueryable<TunnelPositioningInfo> IncludeDetails(this IQueryable<TunnelPositioningInfo> queryable, bool include = true)
        {
            // The flag is checked, but both outcomes return the same unmodified queryable.
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }

    public class TunnelPositioningInfoRepository : EfCoreRepository<ITunnelPositioningDbContext, TunnelPositioningInfo, Guid>, ITunnelPositioningInfoRepository
    {
        public TunnelPositioningInfoRepository(IDbContextProvider<ITunnelPositioningDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Awaits the base queryable first, since GetQueryableAsync is asynchronous, then applies
        /// IncludeDetails. The result is an unfiltered query over the info table.
        /// </summary>
        public override async Task<IQueryable<TunnelPositioningInfo>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
