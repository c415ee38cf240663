/*
 * Adds a Del overload taking a sequence of integers.
 */
using System.Collections.Generic;
namespace MvcShop.Models.Repositories
{
    public interface IControllerActionRepository<T> : IRepository<T> where T :class
    {
        void Del(IEnumerable<int> values);
    }
}
