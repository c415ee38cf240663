/*
 * Product view-model queries: property models for one product, keyword search and product lists
 * filtered by ICriteria, paged and ordered by Order, and paged product-to-remark listings, overall
 * or for one user and an int remark type.
 */
using System.Collections.Generic;
using MvcShop.Models.Repositories;
using MvcShop.Models.ViewDataModels;
namespace MvcShop.Models.Services
{
    public interface IProductsService
    {
        IEnumerable<PPCModel> GetPPCModel(int productId);
        IEnumerable<FProductList> GetProByKeyWord(ICriteria criteria, int page, int pageSize, Order orderExpr);
        IEnumerable<ProductList> GetProductList(ICriteria criteria, int page, int pageSize, Order orderExpr);
        IEnumerable<ProductsToRemarkModel> GetListPTR(int page, int pageSize);
        IEnumerable<ProductsToRemarkModel> GetUserPTR(string userName, int remType, int page, int pageSize);
        
    }
}
