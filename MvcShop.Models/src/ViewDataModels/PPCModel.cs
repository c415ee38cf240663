using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

namespace MvcShop.Models.ViewDataModels
{
    /// <summary>
    /// 商品属性集视图模型
    /// </summary>
    public class PPCModel
    {
        /// <summary>
        /// 商品属性集编号
        /// </summary>
        public int Product_propertys_contentId { get; set; }

        /// <summary>
        /// 商品编号
        /// </summary>
        public int ProductId { get; set; }

        /// <summary>
        /// 商品属性编号
        /// </summary>
        public int PropertyId { get; set; }

        /// <summary>
        /// 商品属性名称
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// 商品属性的内容
        /// </summary>
        public string PropertyContent { get; set; }
    }
}
