/*
 * Extends the generic repository with a listing of AdList view models.
 */
using System.Collections.Generic;
using MvcShop.Models.ViewDataModels;
namespace MvcShop.Models.Repositories
{
    public interface IAdsRepository<T> :IRepository<T> where T:class
    {
      IEnumerable<AdList> GetAdList();
    }
}
