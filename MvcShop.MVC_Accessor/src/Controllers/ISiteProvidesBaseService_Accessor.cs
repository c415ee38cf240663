namespace MvcShop.MVC.Controllers
{
    using MvcShop.Models.Services;
    using MvcShop.MVC.Services;
    using System.Web;
    
    
    /// <summary>
    ///ISiteProvidesBaseService 的承载类
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadow.ShadowClassGenerator" +
        "", "10.0.0.0")]
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MvcShop.MVC.Controllers.ISiteProvidesBaseService")]
    public interface ISiteProvidesBaseService_Accessor {
        
        /// <summary>
        ///承载“BaseControllerService”的Accessors</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BaseControllerService")]
        MvcShop.MVC.Services.IBaseControllerService BaseControllerService {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_BaseControllerService@0")]
            get;
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_BaseControllerService@1")]
            set;
        }
        
    }
}
