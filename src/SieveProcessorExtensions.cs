/*
 * Filters and sorts a query with Sieve, counts every matching row, then applies only paging to
 * that result, returning the page query with the total. Both overloads do the same work and differ
 * only in which argument is extended.
 */
using System.Linq;
using Sieve.Models;
using Sieve.Services;

namespace dalrimex.EntityFrameworkCore.Sieve
{
    public static class SieveProcessorExtensions
    {
        public static (IQueryable<TEntity>, int) ApplyAndGetTotalCount<TEntity>(this ISieveProcessor sieveProcessor, SieveModel model, IQueryable<TEntity> source)
        {
            // Paging is left off here so the count covers all matches, not one page.
            var afterFilter = sieveProcessor.Apply(model, source, null, true, true, false);
            // Count executes the query at once; the returned page stays deferred.
            var totalCount = afterFilter.Count();
            // Only paging runs on this pass, so filters and sorting aren't applied twice.
            return (sieveProcessor.Apply(model, afterFilter, null, false, false, true), totalCount);
        }
        
        public static (IQueryable<TEntity>, int) ApplyAndGetTotalCount<TEntity>(this IQueryable<TEntity> source, SieveModel model, ISieveProcessor sieveProcessor)
        {
            var afterFilter = sieveProcessor.Apply(model, source, null, true, true, false);
            var totalCount = afterFilter.Count();
            return (sieveProcessor.Apply(model, afterFilter, null, false, false, true), totalCount);
        }
    }
}
