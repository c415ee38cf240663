/*
 * Reads product data through the inherited dataContext and shapes it into view models: property
 * name and content pairs for one product, pages of remarks joined with their product names, and
 * pages of products filtered by a caller-supplied criteria and order. Every paged method turns a
 * 1-based page number into Skip((page - 1) * pageSize).Take(pageSize). The two criteria searches
 * start from the [Products] set and apply criteria.Expression, with its parameters converted to
 * ObjectParameter objects. orderExpr then orders the result before paging, so each page comes from
 * a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using MvcShop.Models.ViewDataModels;
using MvcShop.Models.Repositories;

namespace MvcShop.Models.Services
{
   /// <summary>
   /// Holds no state of its own; every query goes through the dataContext it gets from ServiceBase.
   /// </summary>
   public class ProductsService:ServiceBase,IProductsService
    {
       
       /// <summary>
       /// 产品属性
       /// </summary>
       public IEnumerable<PPCModel> GetPPCModel(int productId)
       {
           // The inner join on PropertyId drops any content row whose property has no match in
           // Product_properties. ToList runs the query here and returns an empty list when the
           // product has no properties.
           return (from ppc in dataContext.Product_propertys_contents
                  join pps in dataContext.Product_properties on ppc.PropertyId equals pps.Product_propertyId
                  where ppc.ProductId == productId
                  select new PPCModel {
                     Product_propertys_contentId=ppc.Product_propertys_contentId,
                     ProductId=ppc.ProductId,
                     PropertyId=ppc.PropertyId,
                     PropertyName=pps.PropertyName,
                     PropertyContent=ppc.PropertyContent
                  }).ToList();
       }
        
       /// <summary>
       /// 产品评论
       /// </summary>
       public IEnumerable<ProductsToRemarkModel> GetListPTR(int page, int pageSize)
       {
           // This keeps all enquiries (RemarkType.咨询) plus any unhandled remark of another type. Newest ids
           // come first.
           return (from rem in dataContext.Remarks
                   join prod in dataContext.Products on rem.ProductId equals prod.ProductId
                   where rem.RemarkType == (int)RemarkType.咨询 || rem.IsHandle == false
                   orderby rem.RemarkId descending
                   select new ProductsToRemarkModel
                   {
                       RemarkId = rem.RemarkId,
                       ProductId = rem.ProductId,
                       ProductName = prod.ProductName,
                       UserName = rem.UserName,
                       Body = rem.Body,
                       DateTime = rem.DateTime
                   }
               ).Skip((page - 1) * pageSize).Take(pageSize).ToList();
       }
       /// <summary>
       /// Returns one user's remarks of the given type, newest id first. remType is compared as an
       /// int, so the caller passes the numeric value of a RemarkType member such as RemarkType.咨询.
       /// With page 3 and pageSize 10, it skips 20 rows and returns rows 21 to 30.
       /// </summary>
       public IEnumerable<ProductsToRemarkModel> GetUserPTR(string userName, int remType, int page, int pageSize)
       {
           return (from rem in dataContext.Remarks
                  join prod in dataContext.Products on rem.ProductId equals prod.ProductId
                  where rem.RemarkType == remType && rem.UserName == userName
                  orderby rem.RemarkId descending
                  select new ProductsToRemarkModel
                  {
                      RemarkId = rem.RemarkId,
                      ProductId = rem.ProductId,
                      ProductName = prod.ProductName,
                      UserName = rem.UserName,
                      Body = rem.Body,
                      DateTime = rem.DateTime
                  }
              ).Skip((page - 1) * pageSize).Take(pageSize).ToList();
       }
        /// <summary>
        /// 关键词搜索
        /// </summary>
        /// <param name="criteria">搜索条件</param>
        /// <param name="orderExpr">排序</param>
        public IEnumerable<FProductList> GetProByKeyWord(ICriteria criteria, int page, int pageSize, Order orderExpr)
       {
           //分页查询编号
           var query_ProductIds = orderExpr.OrderFrom<Product>(
                dataContext.CreateQuery<Product>("[Products]")
                .Where(criteria.Expression, criteria.Parameters.Select(p => new System.Data.Objects.ObjectParameter(p.Name, p.Value)).ToArray())
            )
                .Skip((page - 1) * pageSize).Take(pageSize);

            //通过分页编号查询产品列表
            var productLists = from pro in query_ProductIds
                               select new FProductList()
                               {
                                   // Each product row gets two correlated subqueries. The first is
                                   // an image address taken with FirstOrDefault and no ordering,
                                   // which is null when the product has no image. The second is
                                   // the count of all its remarks, whatever their type or handling
                                   // state.
                                   ProductId=pro.ProductId,
                                   CategoryId=pro.CategoryId,
                                   ProductName=pro.ProductName,
                                   MarkePrice=pro.MarkePrice,
                                   SellPrice=pro.SellPrice,
                                   Stock=pro.Stock,
                                   ImageAddress=(from img in dataContext.Product_Images
                                                      where img.ProductId==pro.ProductId
                                                      select img.ImageAddress).FirstOrDefault(),
                                   Remark=(from rem in dataContext.Remarks
                                           where rem.ProductId==pro.ProductId
                                           select rem.RemarkId).Count()
                               };
            // There is no ToList here, so the query runs only when the caller enumerates the
            // result, and dataContext must still be usable at that point.
            return productLists;
       }

       /// <summary>
       /// 商品列表
       /// </summary>
       public IEnumerable<ProductList> GetProductList(ICriteria criteria, int page, int pageSize,Order orderExpr)
       {
           // Uses the same filter, ordering and paging as the keyword search, but projects only
           // the id, category and name.
           var productIds = orderExpr.OrderFrom<Product>(
                dataContext.CreateQuery<Product>("[Products]")
                .Where(criteria.Expression, criteria.Parameters.Select(p => new System.Data.Objects.ObjectParameter(p.Name, p.Value)).ToArray())
            )
                .Skip((page - 1) * pageSize).Take(pageSize);

           var products = from pro in productIds
                          select new ProductList
                          {
                              ProductId=pro.ProductId,
                              CategoryId=pro.CategoryId,
                              ProductName=pro.ProductName
                          };

           // ToList executes the query now, unlike the keyword search.
           return products.ToList();
       }
        
     }
}
