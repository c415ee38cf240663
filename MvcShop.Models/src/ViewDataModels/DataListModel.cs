/*
 * Plain carrier classes that shape query results for views: text and value pairs for selection
 * lists, slimmed product, news, help and ad rows for listings, and a Rows type for grid data. None
 * of them hold logic; every member is an auto-property that keeps its default value until set.
 */
using System;
using MvcShop.Models;

namespace MvcShop.Models.ViewDataModels
{
    /// <summary>
    /// Value is a string here too, so numeric ids are carried as text.
    /// </summary>
    public class IntList
    {
        public string Text { get; set; }
        public string Value { get; set; }
    }

    public class StringList
    {
        public string Text { get; set; }
        public string Value { get; set; }
    }
    public class ProductList
    {
        public int ProductId { get; set; }
        public int CategoryId { get; set; }
        public string ProductName { get; set; }
    }
    public class FProductList
    {
        public int ProductId { get; set; }
        public int CategoryId { get; set; }
        public string ProductName { get; set; }
        public string ImageAddress { get; set; }
        /// <summary>
        /// Prices and stock are nullable, so a listing row can lack them.
        /// </summary>
        public decimal? MarkePrice { get; set; }
        public decimal? SellPrice { get; set; }
        public int? Stock { get; set; }
        public int Remark { get; set; }
    }
    public class ProductOrder
    {
        public string Value { get; set; }
        public string Data { get; set; }
    }
    public class NewsList{
        public int NewsId { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Nullable, so a news row can be highlighted, not highlighted or unset.
        /// </summary>
        public Nullable<bool> HighLight { get; set; }
        public DateTime DateTime { get; set; }
    }
    public class HelpList
    {
        public int HelperId { get; set; }
        public string HelperName { get; set; }
    }
    public class DHelpList
    {
        public int HelperId { get; set; }
        public string HelperName { get; set; }
        public int CategoryId { get; set; }
        public string CategoryName { get; set; }
    }
    public class AdList
    {
        public int AdsId { get; set; }
        public string Mark { get; set; }
        public bool IsUsed { get; set; }
        public DateTime AddDate { get; set; }
        public DateTime EndDate { get; set; }
    }
    public class Rows
    {
        public int id { get; set; }
        /// <summary>
        /// Untyped cell values, paired with the row's id.
        /// </summary>
        public object[] cell { get; set; }
    
    }
}
