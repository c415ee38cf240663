/*
 * Carries what a storefront product view may show: paging numbers, search keyword, position, query
 * parameters, sort choices, and product, category, property, image, remark and list data. Each
 * With method sets one property and returns the same instance, so a controller builds the model in
 * one chained expression that starts from FrontProductsView.Data. WithTotal reads Count, so
 * WithCount must come earlier in the chain or the page total is computed from zero.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;

namespace MvcShop.Models.ViewDataModels
{
    /// <summary>
    /// A plain holder with no validation; any property the chain does not set stays null or zero.
    /// </summary>
    public class FrontProductViewData
    {
        /// <summary>
        /// Current page number as the caller gives it; it is not checked against Total.
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// Number of matching items overall, which WithTotal divides into pages.
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Page count, derived by WithTotal rather than passed in.
        /// </summary>
        public int Total { get; set; }

        public string KeyWord { get; set; }

        public PositionType PositionType { get; set; }

        /// <summary>
        /// Extra values passed through as given; the dictionary is stored by reference, not copied.
        /// </summary>
        public Dictionary<string, object> Parameters { get; set; }

        public SelectList ProductOrder { get; set; }

        /// <summary>
        /// Returns this rather than a copy, so every With call in a chain edits the same object.
        /// </summary>
        public FrontProductViewData WithPageIndex(int pageIndex)
        {
            this.PageIndex = pageIndex;
            return this;
        }

        public FrontProductViewData WithCount(int count)
        {
            this.Count = count;
            return this;
        }

        public FrontProductViewData WithTotal(int pageSize)
        {
            // Ceiling division floored at 1 so an empty result still shows one page: Count 25 with
            // pageSize 10 gives (25 + 9) / 10 = 3, and Count 0 gives 0, raised to 1. A pageSize of
            // 0 throws DivideByZeroException, and Count plus pageSize beyond int range overflows.
            this.Total = Math.Max((Count + pageSize - 1) / pageSize, 1);
            return this;
        }

        public FrontProductViewData WithKeyWord(string keyWord)
        {
            this.KeyWord = keyWord;
            return this;
        }

        public FrontProductViewData WithPositionType(PositionType positionType)
        {
            this.PositionType = positionType;
            return this;
        }

        public FrontProductViewData WithParameters(Dictionary<string, object> parameters)
        {
            this.Parameters = parameters;
            return this;
        }

        public FrontProductViewData WithProductOrder(SelectList productOrder)
        {
            this.ProductOrder = productOrder;
            return this;
        }

        public Category Category { get; set; }

        public FrontProductViewData WithCategory(Category category)
        {
            this.Category = category;
            return this;
        }

        public IEnumerable<Category> Categories { get; set; }

        public FrontProductViewData WithCategories(IEnumerable<Category> categorise)
        {
            this.Categories = categorise;
            return this;
        }

        public IEnumerable<ShowListProductModel> ShowListProductModels { get; set; }

        public FrontProductViewData WithShowListProductModels(IEnumerable<ShowListProductModel> showListProductModels)
        {
            this.ShowListProductModels = showListProductModels;
            return this;
        }

        public IEnumerable<ShowBoxProductModel> ShowBoxProductModels { get; set; }

        public FrontProductViewData WithShowBoxProductModel(IEnumerable<ShowBoxProductModel> showBoxProductModels)
        {
            this.ShowBoxProductModels = showBoxProductModels;
            return this;
        }

        public Product Product { get; set; }

        public FrontProductViewData WithProduct(Product product)
        {
            this.Product = product;
            return this;
        }

        public IEnumerable<Product> Products { get; set; }

        public FrontProductViewData WithProducts(IEnumerable<Product> products)
        {
            this.Products = products;
            return this;
        }

        public Product_property Product_property { get; set; }

        public FrontProductViewData WithProduct_property(Product_property propery)
        {
            this.Product_property = propery;
            return this;
        }

        public IEnumerable<Product_property> Product_properties { get; set; }

        public FrontProductViewData WithProduct_propertis(IEnumerable<Product_property> properies)
        {
            this.Product_properties = properies;
            return this;
        }

        public Product_propertys_content Product_propertys_content { get; set; }

        public FrontProductViewData WithProduct_propertys_content(Product_propertys_content content)
        {
            this.Product_propertys_content = content;
            return this;
        }

        public IEnumerable<Product_propertys_content> Product_propertys_contents { get; set; }

        public FrontProductViewData WithProduct_propertys_contents(IEnumerable<Product_propertys_content> contents)
        {
            this.Product_propertys_contents = contents;
            return this;
        }

        public Product_Image Product_Image { get; set; }

        public FrontProductViewData WithProduct_Image(Product_Image image)
        {
            this.Product_Image = image;
            return this;
        }

        public IEnumerable<Product_Image> Product_Images { get; set; }

        public FrontProductViewData WithProduct_Images(IEnumerable<Product_Image> images)
        {
            this.Product_Images = images;
            return this;
        }

        public IEnumerable<FrontProductImage> FrontProductImages { get; set; }

        public FrontProductViewData WithFrontProductImages(IEnumerable<FrontProductImage> frontProductImages)
        {
            this.FrontProductImages = frontProductImages;
            return this;
        }

        public Remark Remark { get; set; }

        public FrontProductViewData WithRemark(Remark remark)
        {
            this.Remark = remark;
            return this;
        }

        public IEnumerable<Remark> Remarks { get; set; }

        public FrontProductViewData WithRemarks(IEnumerable<Remark> remarks)
        {
            this.Remarks = remarks;
            return this;
        }

        /// <summary>
        /// Kept apart from Remarks and not derived from it; the caller keeps the two consistent.
        /// </summary>
        public int RemarkCount { get; set; }

        public FrontProductViewData WithRemarkCount(int remarkCount)
        {
            this.RemarkCount = remarkCount;
            return this;
        }

        public PPCModel PPCModel { get; set; }

        public FrontProductViewData WithPPCModel(PPCModel ppcModel)
        {
            this.PPCModel = ppcModel;
            return this;
        }

        public IEnumerable<PPCModel> PPCModels { get; set; }

        public FrontProductViewData WithPPCModels(IEnumerable<PPCModel> ppcModels)
        {
            this.PPCModels = ppcModels;
            return this;
        }

        public IEnumerable<ProductList> ProductList { get; set; }

        public FrontProductViewData WithProductList(IEnumerable<ProductList> productList)
        {
            this.ProductList = productList;
            return this;
        }

        public IEnumerable<FProductList> FProductList { get; set; }

        public FrontProductViewData WithFProductList(IEnumerable<FProductList> fProductList)
        {
            this.FProductList = fProductList;
            return this;
        }
    }

    /// <summary>
    /// Entry point for the chain: each read of Data builds a new, empty FrontProductViewData, so
    /// separate callers never share one instance.
    /// </summary>
    public static class FrontProductsView
    {
        public static FrontProductViewData Data
        {
            get
            {
                return new FrontProductViewData();
            }
        }
    }
}
