namespace MvcShop.MVC.Test {
    using Microsoft.VisualStudio.TestTools.UnitTesting;


    /// <summary>
    /// Provides a strongly-typed accessor for members of the class <see
    /// cref="MvcShop.MVC.Test.ILog"/>. This accessor is used to call
    /// non-public methods of the target class.
    /// </summary>
    [ShadowingAttribute("MvcShop.MVC.Test.ILog")]
    public interface ILog_Accessor {

        [ShadowingAttribute("Write@1")]
        string Write(string MsgStr);
    }
}
