using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace MvcShop.MVC.Tests.Controllers
{
    /// <summary>
    /// AccountController 的摘要说明
    /// </summary>
    [TestClass]
    public class AccountControllerTest
    {
        /// <summary>
        /// MSTest creates the class through this constructor. With no test methods in the class,
        /// nothing is run.
        /// </summary>
        public AccountControllerTest() {
        }
    }
}
