// 会员中心模型
using System;
using System.Collections.Generic;

namespace MvcShop.Models.ViewDataModels
{
    /// <summary>
    /// View data for the member-centre page. Each With method assigns one property and returns
    /// this, so the calls can be chained.
    /// </summary>
    public class FrontUserManageViewData
    {
        /// <summary>
        /// Index
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// Count
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }

        /// <summary>
        /// KeyWord
        /// </summary>
        public string KeyWord { get; set; }
        /// <summary>
        /// 会员钱包的余额
        /// </summary>
        public string UserAmount { get; set; }

        /// <summary>
        /// OrdersCenters
        /// </summary>
        public IEnumerable<OrdersCenter> OrdersCenters { get; set; }

        /// <summary>
        /// FProductList
        /// </summary>
        public IEnumerable<FProductList> FProductList { get; set; }

        /// <summary>
        /// Orderses
        /// </summary>
        public IEnumerable<Orders> Orderses { get; set; }

        /// <summary>
        /// Remarks
        /// </summary>
        public IEnumerable<Remark> Remarks { get; set; }

        /// <summary>
        /// ProductsToRemarkModels
        /// </summary>
        public IEnumerable<ProductsToRemarkModel> ProductsToRemarkModels { get; set; }

        /// <summary>
        /// Sets the Index.
        /// </summary>
        /// <param name="pageIndex">Index.</param>
        /// <returns></returns>
        public FrontUserManageViewData WithPageIndex(int pageIndex)
        {
            this.PageIndex = pageIndex;
            return this;
        }

        /// <summary>
        /// Sets the Count.
        /// </summary>
        /// <param name="count">Count.</param>
        /// <returns></returns>
        public FrontUserManageViewData WithCount(int count)
        {
            this.Count = count;
            return this;
        }

        /// <summary>
        /// Sets the Total.
        /// </summary>
        /// <param name="pageSize">Page size.</param>
        /// <returns></returns>
        public FrontUserManageViewData WithTotal(int pageSize)
        {
            // Converts the item count into a page count by rounding up, so WithCount must run
            // first or Count is still zero. Example: Count 45, pageSize 10 gives (45+9)/10 = 5
            // pages. With no items the result is clamped to 1 page. A pageSize of zero throws
            // DivideByZeroException, and a negative one gives a meaningless result.
            this.Total = Math.Max((Count + pageSize - 1) / pageSize, 1);
            return this;
        }

        /// <summary>
        /// Sets the KeyWord.
        /// </summary>
        /// <param name="keyWord">KeyWord.</param>
        /// <returns></returns>
        public FrontUserManageViewData WithKeyWord(string keyWord)
        {
            this.KeyWord = keyWord;
            return this;
        }

        /// <summary>
        /// 设置会员钱包的余额
        /// </summary>
        /// <param name="userAmount"></param>
        /// <returns></returns>
        public FrontUserManageViewData WithUserAmount(string userAmount)
        {
            this.UserAmount = userAmount;
            return this;
        }

        /// <summary>
        /// 设置OrdersCenters数据集的属性
        /// </summary>
        /// <param name="ordersCenters"></param>
        /// <returns></returns>
        public FrontUserManageViewData WithOrdersCenters(IEnumerable<OrdersCenter> ordersCenters)
        {
            this.OrdersCenters = ordersCenters;
            return this;
        }

        /// <summary>
        /// 设置FProductList数据集的属性
        /// </summary>
        /// <param name="fProductList"></param>
        /// <returns></returns>
        public FrontUserManageViewData WithFProductList(IEnumerable<FProductList> fProductList)
        {
            this.FProductList = fProductList;
            return this;
        }
        /// <summary>
        /// 设置Orderses数据集的属性
        /// </summary>
        /// <param name="orderses"></param>
        /// <returns></returns>
        public FrontUserManageViewData WithOrderses(IEnumerable<Orders> orderses)
        {
            this.Orderses = orderses;
            return this;
        }
        /// <summary>
        /// 设置Remarks数据集的属性
        /// </summary>
        /// <param name="remarks"></param>
        /// <returns></returns>
        public FrontUserManageViewData WithRemarks(IEnumerable<Remark> remarks)
        {
            this.Remarks = remarks;
            return this;
        }
        /// <summary>
        /// 设置ProductsToRemarkModels数据集的属性
        /// </summary>
        /// <param name="productsToRemarkModels"></param>
        /// <returns></returns>
        public FrontUserManageViewData WithProductsToRemarkModels(
            IEnumerable<ProductsToRemarkModel> productsToRemarkModels)
        {
            this.ProductsToRemarkModels = productsToRemarkModels;
            return this;
        }
    }

    public static class UserManageView
    {
        /// <summary>
        /// Data.
        /// </summary>
        public static FrontUserManageViewData Data
        {
            // Every read builds a fresh, empty instance, so two reads of Data never share state.
            // Chain the With setters off a single read.
            get { return new FrontUserManageViewData(); }
        }
    }

   
}
