/*
 * Adds two batch operations over integer sequences: Del and UpdataBallots, both returning nothing.
 */
using System.Collections.Generic;
using MvcShop.Models.ViewDataModels;
namespace MvcShop.Models.Repositories
{
    public interface IPollOptionRepository<T>:IRepository<T> where T : class
    {
        void Del(IEnumerable<int> values);
        void UpdataBallots(IEnumerable<int> values);
    }
}
