/*
 * Adds a Del overload taking a sequence of integers.
 */
namespace MvcShop.Models.Repositories
{
    using System.Collections.Generic;

    public interface IProduct_propertys_contentRepository<T> : IRepository<T> where T : class
    {
        void Del(IEnumerable<int> values);
    }
}
