using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace MvcShop.MVC.Tests.Controllers
{
    /// <summary>
    /// HomeController 的摘要说明
    /// </summary>
    [TestClass]
    public class HomeControllerTest
    {
        /// <summary>
        /// MSTest creates the class through this public parameterless constructor. It has no setup
        /// and no test methods, so nothing runs.
        /// </summary>
        public HomeControllerTest()
        {
        }
    }
}
