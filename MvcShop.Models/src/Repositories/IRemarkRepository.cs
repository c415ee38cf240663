/*
 * Adds DefaultListRemarks, returning a list of Remark for one product id.
 */
namespace MvcShop.Models.Repositories
{
    using MvcShop.Models.ViewDataModels;
    using System.Collections.Generic;

    public interface IRemarkRepository<T> : IRepository<T> where T : class
    {
        IList<Remark> DefaultListRemarks(int productId);
    }
}
