using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Web;
using MvcShop.MVC.Handlers.Resources;
using MvcShop.Core.Architecture.Configuration;
using System.IO;
using MvcShop.MVC.Handlers;
namespace MvcShop.MVC.Tests
{
    /// <summary>
    ///这是 ResourcesHandlerTest 的测试类，旨在
    ///包含所有 ResourcesHandlerTest 单元测试
    ///</summary>
    [TestClass()]
    public class ResourcesHandlerTest
    {


        /// <summary>
        /// This is the backing field for TestContext. MSTest assigns it before each test method
        /// runs.
        /// </summary>
        private TestContext testContextInstance;

        /// <summary>
        ///获取或设置测试上下文，上下文提供
        ///有关当前测试运行及其功能的信息。
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }


        /// <summary>
        ///configuration 的测试
        ///</summary>
        [TestMethod()]
        public void configurationTest()
        {
            //Arrange
            IConfigurationManager expected = new ConfigurationManagerWrapper();

            ResourcesHandler target = new ResourcesHandler(expected);
            // This assigns the same instance the constructor received, so the getter is checked
            // against a known object.
            target.configuration = expected;

            //Act
            IConfigurationManager actual = target.configuration;

            // AreEqual uses reference equality here unless the wrapper type overrides Equals.
            Assert.AreEqual(expected, actual);
            // Inconclusive throws, so the test reports as inconclusive even when the assertion
            // above passes.
            Assert.Inconclusive("验证此测试方法的正确性。");
        }

        /// <summary>
        ///ProcessRequest 的测试
        ///</summary>
        [TestMethod()]
        public void ProcessRequestTest()
        {
            //Arrange

            ResourcesHandler target = new ResourcesHandler(new ConfigurationManagerWrapper());
           // The query string "name=css" is the request data given to the handler. The
           // StringWriter takes the response output without a running server.
           HttpContext context = new HttpContext(new System.Web.Hosting.SimpleWorkerRequest("resources.axd", "name=css", 
                new StringWriter()));
            //Act
            target.ProcessRequest(context);

            Assert.Inconclusive("无法验证不返回值的方法。");
        }

        /// <summary>
        ///GetSetting 的测试
        ///</summary>
        [TestMethod()]
        [DeploymentItem("MvcShop.MVC.dll")]
        public void GetSettingTest()
        {
            //Arrange
            IConfigurationManager configuration = new ConfigurationManagerWrapper();
            
            // No resource of the site's configuration has an empty name, so the test expects GetSetting to return
            // null.
            string resourcesKey = string.Empty;
            
            ResourcesElement expected = null;
            //Act
            ResourcesElement actual = ResourcesHandler_Accessor.GetSetting(configuration, resourcesKey);
 
            Assert.AreEqual(expected, actual);
            Assert.Inconclusive("验证此测试方法的正确性。");
        }
        /// <summary>
        ///expected GetResourcesTest 的测试
        ///</summary>
        [TestMethod()]
        [DeploymentItem("MvcShop.MVC.dll")]//要复制的文件。
        public void GetResourcesTest()
        {
            //Arrange
            ResourcesHandler_Accessor target = new ResourcesHandler_Accessor();
            // A resource with no files leaves nothing to read or serve, and the test expects null back from GetResources.
            HttpContextBase context = null;
            ResourcesElement setting = new ResourcesElement { Name = "empty", Files = "" };
            HandlerCacheItem_Accessor expected = null;
            //Act
           HandlerCacheItem_Accessor actual = target.GetResources(context, setting);
            
            //expected actual 进行比较
            Assert.AreEqual(expected, actual);
            Assert.Inconclusive("验证此测试方法的正确性。");
        }

        /// <summary>
        ///ResourcesHandler 构造函数的测试
        ///</summary>
        [TestMethod()]
        public void ResourcesHandlerConstructorTest()
        {
            // This calls the parameterless constructor, and nothing is asserted about the
            // resulting object.
            ResourcesHandler target = new ResourcesHandler();

            Assert.Inconclusive("TODO: 实现用来验证目标的代码");
        }
    }
}
