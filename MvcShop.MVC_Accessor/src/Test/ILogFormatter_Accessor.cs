namespace MvcShop.MVC.Test {
    using Microsoft.VisualStudio.TestTools.UnitTesting;


    /// <summary>
    /// Provides a strongly-typed accessor for members of the class <see
    /// cref="MvcShop.MVC.Test.ILogFormatter"/>. This accessor is used to call
    /// non-public methods of the target class.
    /// </summary>
    [ShadowingAttribute("MvcShop.MVC.Test.ILogFormatter")]
    public interface ILogFormatter_Accessor {

        [ShadowingAttribute("Format@1")]
        string Format(string MsgStr);
    }
}
