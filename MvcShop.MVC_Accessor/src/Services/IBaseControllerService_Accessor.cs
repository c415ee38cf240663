namespace MvcShop.MVC.Services {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;


    /// <summary>
    /// Provides a strongly-typed accessor for members of the class <see
    /// cref="MvcShop.MVC.Services.IBaseControllerService"/>. This accessor is
    /// used to call non-public methods of the target class.
    /// </summary>
    [ShadowingAttribute("MvcShop.MVC.Services.IBaseControllerService")]
    public interface IBaseControllerService_Accessor {
        /// <summary>
        /// Gets or sets the value of GoogleTrackingCode via reflection.
        /// </summary>
        [ShadowingAttribute("GoogleTrackingCode")]
        string GoogleTrackingCode {
            [ShadowingAttribute("get_GoogleTrackingCode@0")]
            get;
            // Setters carry "@1" because the value passed in counts as their single parameter.
            [ShadowingAttribute("set_GoogleTrackingCode@1")]
            set;
        }

        /// <summary>
        /// Gets or sets the value of ShopName via reflection.
        /// </summary>
        [ShadowingAttribute("ShopName")]
        string ShopName {
            [ShadowingAttribute("get_ShopName@0")]
            get;
            [ShadowingAttribute("set_ShopName@1")]
            set;
        }

        /// <summary>
        /// Gets or sets the value of EmailAddress via reflection.
        /// </summary>
        [ShadowingAttribute("EmailAddress")]
        string EmailAddress {
            [ShadowingAttribute("get_EmailAddress@0")]
            get;
            [ShadowingAttribute("set_EmailAddress@1")]
            set;
        }

        /// <summary>
        /// Gets the value of SiteUrl via reflection.
        /// </summary>
        [ShadowingAttribute("SiteUrl")]
        string SiteUrl {
            // SiteUrl maps only a getter, so this accessor gives no way to set it.
            [ShadowingAttribute("get_SiteUrl@0")]
            get;
        }

        /// <summary>
        /// Gets or sets the value of PageDescription via reflection.
        /// </summary>
        [ShadowingAttribute("PageDescription")]
        string PageDescription {
            [ShadowingAttribute("get_PageDescription@0")]
            get;
            [ShadowingAttribute("set_PageDescription@1")]
            set;
        }

        /// <summary>
        /// Gets or sets the value of Copyright via reflection.
        /// </summary>
        [ShadowingAttribute("Copyright")]
        string Copyright {
            [ShadowingAttribute("get_Copyright@0")]
            get;
            [ShadowingAttribute("set_Copyright@1")]
            set;
        }

        /// <summary>
        /// Gets or sets the value of PhoneNumber via reflection.
        /// </summary>
        [ShadowingAttribute("PhoneNumber")]
        string PhoneNumber {
            [ShadowingAttribute("get_PhoneNumber@0")]
            get;
            [ShadowingAttribute("set_PhoneNumber@1")]
            set;
        }

        /// <summary>
        /// The string names the member the accessor maps to, so it must match the property name on
        /// IBaseControllerService exactly; renaming the property without updating it breaks the
        /// mapping.
        /// </summary>
        [ShadowingAttribute("RecordNumber")]
        string RecordNumber {
            // Accessor names take the form "get_Name@n", where n is the parameter count: zero for
            // a getter, one for a setter.
            [ShadowingAttribute("get_RecordNumber@0")]
            get;
            [ShadowingAttribute("set_RecordNumber@1")]
            set;
        }

        [ShadowingAttribute("IPCNumber")]
        string IPCNumber {
            [ShadowingAttribute("get_IPCNumber@0")]
            get;
            [ShadowingAttribute("set_IPCNumber@1")]
            set;
        }

    }
}
