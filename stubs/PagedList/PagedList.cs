// Stand-in for the PagedList library: one page of a larger sequence, as the user lists of
// MvcMembership hand it to MvcShop's admin pages.
using System.Collections.Generic;
using System.Linq;

namespace PagedList
{
    public interface IPagedList<T> : IList<T>
    {
        int PageIndex { get; }
        bool HasNextPage { get; }
    }

    public class PagedList<T> : List<T>, IPagedList<T>
    {
        /// <summary>
        /// Takes page pageIndex (0-based) of pageSize items from superset.
        /// </summary>
        public PagedList(IEnumerable<T> superset, int pageIndex, int pageSize)
            : base(superset.Skip(pageIndex * pageSize).Take(pageSize))
        {
            PageIndex = pageIndex;
            HasNextPage = superset.Count() > (pageIndex + 1) * pageSize;
        }

        public int PageIndex { get; private set; }
        public bool HasNextPage { get; private set; }
    }
}
