// Stand-in for System.Linq.Dynamic (not served here): the string OrderBy the paged lists call, handed on to System.Linq.Dynamic.Core.
using System.Collections.Generic;

namespace System.Linq.Dynamic
{
    public static class DynamicQueryable
    {
        public static IEnumerable<T> OrderBy<T>(this IEnumerable<T> source, string ordering)
        {
            return Core.DynamicQueryableExtensions.OrderBy(source.AsQueryable(), ordering);
        }
    }
}
