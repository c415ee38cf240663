/*
 * Adds category navigator entries and an int maximum position value.
 */
using System.Collections.Generic;
namespace MvcShop.Models.Repositories
{
    public interface ICategoryRepository<T> : IRepository<T> where T : class
    {
        IEnumerable<CategoryNavigator> GetCNavigator();
        int GetMaxPosition();
    }
}
