/*
 * Checks that ApplyAndGetTotalCount, called on the processor or on the query, gives the same
 * requested page and a total that counts every filtered match rather than just the page.
 */
using System.Linq;
using dalrimex.EntityFrameworkCore.Sieve;
using Sieve.Models;
using Sieve.Services;
using Xunit;

public class SieveProcessorExtensionsTests
{
    public record Person(string Name, int Age);

    [Fact]
    public void PagesSortedMatchesAndCountsThemAll()
    {
        var people = new[] { new Person("Ed", 18), new Person("Di", 30), new Person("Bo", 12), new Person("Cy", 40), new Person("Al", 30) }.AsQueryable();
        var model = new SieveModel { Filters = "Age >= 18", Sorts = "Age desc, Name", Page = 2, PageSize = 2 };
        var processor = new SieveProcessor();
        foreach (var (page, total) in new[] { processor.ApplyAndGetTotalCount(model, people), people.ApplyAndGetTotalCount(model, processor) })
        {
            // The filter keeps Ed, Di, Cy and Al; sorting by Age descending, then Name, gives Cy,
            // Al, Di, Ed; page 2 of size 2 is Di, Ed, while the total is 4, not 2 or 5.
            Assert.Equal(new[] { "Di", "Ed" }, page.Select(p => p.Name));
            Assert.Equal(4, total);
        }
    }
}
