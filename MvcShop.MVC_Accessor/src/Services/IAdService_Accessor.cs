namespace MvcShop.MVC.Services
{
    using System;
    using System.Web;
    
    
    /// <summary>
    ///IAdService 的承载类
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadow.ShadowClassGenerator" +
        "", "10.0.0.0")]
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MvcShop.MVC.Services.IAdService")]
    public interface IAdService_Accessor {
        
        /// <summary>
        ///承载“GetSingleAdHtmlContent”的Accessors
        ///       ///根据广告位得到一个广告内容</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetSingleAdHtmlContent@1")]
        string GetSingleAdHtmlContent(string siteUrl);
        
        /// <summary>
        ///承载“GetListAdHtmlContent”的Accessors
        ///       ///根据广告位得到多个广告</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetListAdHtmlContent@2")]
        string GetListAdHtmlContent(string siteUrl, Nullable<int> num);
    }
}
