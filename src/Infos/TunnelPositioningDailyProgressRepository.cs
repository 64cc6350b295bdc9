/*
 * Implements the daily progress repository on ABP's EF Core base, keyed by Guid, with its context
 * obtained through the injected provider. WithDetailsAsync feeds the base queryable through the
 * IncludeDetails extension below.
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
    public static class TunnelPositioningDailyProgressEfCoreQueryableExtensions
    {
        public static IQueryable<TunnelPositioningDailyProgress> IncludeDetails(this IQueryable<TunnelPositioningDailyProgress> queryable, bool include = true)
        {
            // Whether include is false or left at its default of true, the same queryable comes
            // back unmodified.
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }

    public class TunnelPositioningDailyProgressRepository : EfCoreRepository<ITunnelPositioningDbContext, TunnelPositioningDailyProgress, Guid>, ITunnelPositioningDailyProgressRepository
    {
        /// <summary>
        /// The provider goes to the base class, which uses it to obtain the context when queries
        /// run.
        /// </summary>
        public TunnelPositioningDailyProgressRepository(IDbContextProvider<ITunnelPositioningDbContext> dbContextProvider)
            : base(dbContextProvider)
        {
        }

        public override async Task<IQueryable<TunnelPositioningDailyProgress>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
