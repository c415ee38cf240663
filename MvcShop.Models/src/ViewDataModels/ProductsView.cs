/*
 * Builds the view data for product pages through a fluent chain. ProductsView.Data hands out a new
 * ProductsViewData on each access, and each With method assigns one property and returns the same
 * instance so that calls can be chained. Only WithTotal derives a value. It reads Count, so
 * WithCount must run before it in the chain, or the page count is computed from whatever Count
 * held, which is zero on a fresh instance. Properties left unset keep their defaults, which is
 * null for the references and collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;




namespace MvcShop.Models.ViewDataModels
{
    /// <summary>
    /// Holds single items and collections side by side for product, category, property, image and
    /// remark views, plus paging and search state; unset members are null or zero.
    /// </summary>
    public class ProductsViewData : ViewDataBase
    {
        /// <summary>
        /// Current page number as passed in; no range check is made here.
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// Number of matching items, not pages; WithTotal turns it into a page count.
        /// </summary>
        public int Count { get; set; }
        /// <summary>
        /// Number of pages, at least one, set only through WithTotal.
        /// </summary>
        public int Total { get; set; }
        public string KeyWord { get; set; }
        public PositionType PositionType { get; set; }
        public Category Category { get; set; }
        public IEnumerable<Category> Categories { get; set; }
        public Product Product { get; set; }
        public IEnumerable<Product> Products { get; set; }
        public Product_property Product_property { get; set; }
        public IEnumerable<Product_property> Product_properties { get; set; }
        public Product_propertys_content Product_propertys_content { get; set; }
        public IEnumerable<Product_propertys_content> Product_propertys_contents { get; set; }
        public Product_Image Product_Image { get; set; }
        public IEnumerable<Product_Image> Product_Images { get; set; }
        public Remark Remark { get; set; }
        public IEnumerable<Remark> Remarks { get; set; }

        public PPCModel PPCModel { get; set; }
        public IEnumerable<PPCModel> PPCModels { get; set; }

        public RemarkType RemarkType { get; set; }
      
        public IEnumerable<ProductsToRemarkModel> ProductsToRemarkModels { get; set; }
        
  

        /// <summary>
        /// The setters return this rather than a copy, so every chained call changes the one
        /// instance.
        /// </summary>
        public ProductsViewData WithPageIndex(int pageIndex)
        {
            PageIndex = pageIndex;
            return this;
        }
        public ProductsViewData WithCount(int count)
        {
            Count = count;
            return this;
        }

        /// <summary>
        /// Rounds Count up to whole pages by adding pageSize - 1 before integer division, and never
        /// returns less than one page. With Count 45 and pageSize 10, (45 + 9) / 10 gives 5, and
        /// Count 40 gives 49 / 10 = 4. Count 0 gives 9 / 10 = 0, which Math.Max raises to 1. A
        /// pageSize of zero throws DivideByZeroException.
        /// </summary>
        public ProductsViewData WithTotal(int pageSize)
        {
            Total = (Math.Max((Count + pageSize - 1) / pageSize, 1));
            return this;
        }
        public ProductsViewData WithKeyWord(string keyWord)
        {
            KeyWord = keyWord;
            return this;
        }
        public ProductsViewData WithPositionType(PositionType positionType)
        {
            this.PositionType = positionType;
            return this;
        }
        public ProductsViewData WithCategory(Category category)
        {
            this.Category = category;
            return this;
        }
        public ProductsViewData WithCategories(IEnumerable<Category> categorise)
        {
            this.Categories = categorise;
            return this;
        }
        public ProductsViewData WithProduct(Product product)
        {
            this.Product = product;
            return this;
        }

        public ProductsViewData WithProducts(IEnumerable<Product> products)
        {
            this.Products = products;
            return this;
        }
        public ProductsViewData WithProduct_property(Product_property propery)
        {
            this.Product_property = propery;
            return this;
        }
        public ProductsViewData WithProduct_propertis(IEnumerable<Product_property> properies)
        {
            this.Product_properties = properies;
            return this;
        }
        public ProductsViewData WithProduct_propertys_content(Product_propertys_content content)
        {
            this.Product_propertys_content = content;
            return this;
        }

        public ProductsViewData WithProduct_propertys_contents(IEnumerable<Product_propertys_content> contents)
        {
            this.Product_propertys_contents = contents;
            return this;
        }
        public ProductsViewData WithProduct_Image(Product_Image image)
        {
            this.Product_Image = image;
            return this;
        }

        public ProductsViewData WithProduct_Images(IEnumerable<Product_Image> images)
        {
            this.Product_Images = images;
            return this;
        }
        public ProductsViewData WithRemark(Remark remark)
        {
            this.Remark = remark;
            return this;
        }

        public ProductsViewData WithRemarks(IEnumerable<Remark> remarks)
        {
            this.Remarks = remarks;
            return this;
        }

        public ProductsViewData WithPPCModel(PPCModel ppcModel)
        {
            this.PPCModel = ppcModel;
            return this;
        }

        public ProductsViewData WithPPCModels(IEnumerable<PPCModel> ppcModels)
        {
            this.PPCModels = ppcModels;
            return this;
        }
        public ProductsViewData WithRemarkType(RemarkType remarkType)
        {
            this.RemarkType = remarkType;
            return this;
        }
        public ProductsViewData WithProductsToRemarkModels(IEnumerable<ProductsToRemarkModel> productsToRemarkModels)
        {
            this.ProductsToRemarkModels = productsToRemarkModels;
            return this;
        }
    }


    public static class ProductsView
    {
        /// <summary>
        /// Returns a new instance on every read, so two reads never share state, and a chain must
        /// start from a single read.
        /// </summary>
        public static ProductsViewData Data
        {
            get
            {
                return new ProductsViewData();
            }
        }
    }
}
