// Stand-in for the Sieve package, not served here.
using System.Linq;
using System.Linq.Dynamic.Core;
using Sieve.Models;

namespace Sieve.Models
{
    public class SieveModel { public string Filters, Sorts; public int? Page, PageSize; }
}

namespace Sieve.Services
{
    public interface ISieveProcessor
    {
        IQueryable<T> Apply<T>(SieveModel model, IQueryable<T> source, object[] dataForCustomMethods, bool applyFiltering, bool applySorting, bool applyPagination)
        {
            // Filters and sorts run as Dynamic LINQ text here, not in Sieve's own syntax.
            if (applyFiltering && !string.IsNullOrEmpty(model.Filters)) source = source.Where(model.Filters);
            if (applySorting && !string.IsNullOrEmpty(model.Sorts)) source = source.OrderBy(model.Sorts);
            if (applyPagination && model.PageSize > 0) source = source.Page(model.Page ?? 1, model.PageSize.Value);
            return source;
        }
    }

    public class SieveProcessor : ISieveProcessor { }
}
