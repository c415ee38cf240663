/*
 * Drives the back office's menu, product, image, property, category, routing, order and delivery
 * controllers through real repositories, each test on rows named with its own Tag. PostRequest
 * turns a SiteRequest into a POST with a preloaded body; Upload uses it to send multipart image
 * files, and Admin binds a controller to such a request by pointing both HttpContext.Current and
 * the controller's context at it. Model and Json unwrap view and JSON results, and a null property
 * returns the whole JSON payload.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.ViewDataModels;
using MvcShop.MVC.Areas.Admin;
using MvcShop.MVC.Areas.Admin.Controllers;
using MvcShop.MVC.HtmlHelpers;

namespace MvcShop.MVC.Tests.Controllers
{
    /// <summary>
    /// The back office's shell, products, categories, orders and delivery through their controllers
    /// as the site's container builds them, each on data of its own (names carry Tag).
    /// </summary>
    [TestClass]
    public class BackOfficeTest
    {
        /// <summary>
        /// "bo" plus eight hex digits of a new GUID, so LikeCriteria and Single checks see only
        /// this run's rows.
        /// </summary>
        private static readonly string Tag = "bo" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>A POST of the given body to the site (a SiteRequest otherwise).</summary>
        internal class PostRequest : SiteRequest
        {
            /// <summary>
            /// Held whole and handed to the runtime in one piece as the request body.
            /// </summary>
            private readonly byte[] _body;

            /// <summary>
            /// Headers go to the base as name/value pairs; Content-Length is the body's byte count,
            /// matching what GetPreloadedEntityBody returns.
            /// </summary>
            public PostRequest(string contentType, byte[] body)
                : base("", "", "Content-Type", contentType, "Content-Length", body.Length.ToString())
            {
                _body = body;
            }

            public override string GetHttpVerbName() { return "POST"; }
            public override byte[] GetPreloadedEntityBody() { return _body; }
            /// <summary>
            /// Declaring the whole body preloaded means it is read only from _body, so form fields
            /// and files are parsed from it.
            /// </summary>
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        }

        private static T Admin<T>(SiteRequest request = null) where T : Controller
        {
            var controller = MemberAreaTest.Controller<T>(null);
            // Without a request the controller is returned exactly as the container built it.
            if (request == null) return controller;
            // Both HttpContext.Current and ControllerContext are set, so code reading either one
            // sees the posted form and files.
            HttpContext.Current = request.Context;
            controller.ControllerContext = new ControllerContext(new HttpContextWrapper(request.Context), new RouteData(), controller);
            return controller;
        }

        private static TModel Model<TModel>(ActionResult result)
        {
            // Only ViewResult is accepted here; a partial view fails the cast.
            return (TModel)((ViewResult)result).ViewData.Model;
        }

        private static object Json(ActionResult result, string property)
        {
            var data = ((JsonResult)result).Data;
            // With a null property the whole payload is returned, for actions whose JSON is the
            // list itself.
            return property == null ? data : data.GetType().GetProperty(property).GetValue(data, null);
        }

        /// <summary>
        /// One 40x20 JPEG is encoded once and sent as `files` parts named image0, image1 and so on.
        /// The declared name and type need not match the bytes, so JPEG data can be posted as
        /// image/png. The result is the ContentResult text of AddProductImages.
        /// </summary>
        private static string Upload(int productId, int files, string fileName = "a.jpg", string type = "image/jpeg")
        {
            var jpeg = new MemoryStream();
            new Bitmap(40, 20).Save(jpeg, ImageFormat.Jpeg);
            var body = new MemoryStream();
            for (var i = 0; i < files; i++)
            {
                var head = Encoding.ASCII.GetBytes("--b\r\nContent-Disposition: form-data; name=\"image" + i + "\"; filename=\"" + fileName + "\"\r\nContent-Type: " + type + "\r\n\r\n");
                body.Write(head, 0, head.Length);
                body.Write(jpeg.ToArray(), 0, (int)jpeg.Length);
                // Each part ends with CRLF before the next boundary line.
                body.Write(Encoding.ASCII.GetBytes("\r\n"), 0, 2);
            }
            // The closing boundary "--b--\r\n" is exactly seven bytes.
            body.Write(Encoding.ASCII.GetBytes("--b--\r\n"), 0, 7);
            var request = new PostRequest("multipart/form-data; boundary=b", body.ToArray());
            return ((ContentResult)Admin<ProductsManageController>(request).AddProductImages(productId)).Content;
        }

        private static Product NewProduct()
        {
            // Saved straight through the repository, so it bypasses the controller's validation.
            return StorefrontTest.Save(MemberAreaTest.Repository<IProductRepository<Product>>(), new Product { ProductName = Tag, CategoryId = 1, Position = 1,
                KeyWord = Tag, SeoDescription = Tag, Description = Tag, MarkePrice = 2, SellPrice = 1, Stock = 1 });
        }

        private static Orders NewOrder()
        {
            // A GUID bill number keeps each order unique; with every status flag false the order
            // still awaits audit.
            return StorefrontTest.Save(MemberAreaTest.Repository<IOrderRepository<Orders>>(), new Orders { BillNo = Guid.NewGuid().ToString(), UserName = Tag,
                CustomerName = Tag, Address = Tag, Phone = "1", Email = "e", DId = 1, Ordered = DateTime.Now, TotalValue = 10, IsActive = false, IsPayment = false, IsSend = false });
        }

        private static Orders Order(string billNo)
        {
            // Returns null once the order has been deleted.
            return MemberAreaTest.Repository<IOrderRepository<Orders>>().Find(new EqualCriteria("BillNo", billNo)).SingleOrDefault();
        }

        [TestMethod]
        public void MenuLinksAnActionOfAnAdminControllerInEveryEntry()
        {
            var menu = Model<IEnumerable<Navigator>>(Admin<AdminController>().Left()).ToList();
            // Top-level entries and their NNode children are flattened into one list of
            // controller/action pairs.
            var entries = menu.Select(n => new { n.Controller, n.Action }).Concat(menu.SelectMany(n => n.NNode).Select(n => new { n.Controller, n.Action })).ToList();
            Assert.IsTrue(entries.Any(e => e.Controller == "ProductsManage" && e.Action == "NManageProduct"));
            foreach (var e in entries)
            {
                // The controller type is looked up as namespace + name + "Controller" in the admin
                // assembly; each action must be a public method returning ActionResult or a
                // subtype.
                var type = typeof(AdminController).Assembly.GetType(typeof(AdminController).Namespace + "." + e.Controller + "Controller");
                Assert.IsTrue(type != null && type.GetMethods().Any(m => m.Name == e.Action && typeof(ActionResult).IsAssignableFrom(m.ReturnType)), e.Controller + "/" + e.Action);
            }
        }

        [TestMethod]
        public void ProductIsAddedFoundInListSearchAndGridEditedAndDeleted()
        {
            // AddProduct redirects to Edit, with the new product's id in the route values.
            var redirect = (RedirectToRouteResult)Admin<ProductsManageController>().AddProduct(new Product { ProductName = Tag, CategoryId = 1, Position = 2,
                KeyWord = Tag, SeoDescription = Tag, Description = Tag, MarkePrice = 2, SellPrice = 1, Stock = 1 });
            Assert.AreEqual("Edit", redirect.RouteValues["action"]);
            var id = (int)redirect.RouteValues["id"];
            var product = Model<ProductsViewData>(Admin<ProductsManageController>().Edit(id)).Product;
            Assert.AreEqual(Tag, product.ProductName);
            Assert.IsTrue(Model<ProductsViewData>(Admin<ProductsManageController>().ManageProduct(1)).Products.Any(p => p.ProductId == id));
            // The string overload searches by name, and Tag must match exactly this product.
            Assert.AreEqual(id, Model<ProductsViewData>(Admin<ProductsManageController>().ManageProduct(Tag)).Products.Single().ProductId);
            var grid = Admin<ProductsManageController>().GetProductList(1, 20, "ProductId", "desc", Tag, "ProductName");
            Assert.AreEqual(1, Json(grid, "total"));
            // Column 1 of the grid row is the product name.
            Assert.AreEqual(Tag, ((IEnumerable<Rows>)Json(grid, "rows")).Single().cell[1]);

            product.ProductName = Tag + "改";
            Admin<ProductsManageController>().Edit(product);
            Assert.AreEqual(Tag + "改", Model<Product>(Admin<ProductsManageController>().Details(id)).ProductName);

            var other = NewProduct();
            Admin<ProductsManageController>().Delete(id);
            Admin<ProductsManageController>().Delete(other.ProductId.ToString());
            // LikeCriteria on Tag also matches the renamed Tag + "改", so a zero count means both
            // deletion overloads worked.
            Assert.AreEqual(0, MemberAreaTest.Repository<IProductRepository<Product>>().Count(new LikeCriteria("ProductName", Tag)));
        }

        [TestMethod]
        public void UploadedImageGetsAThumbnailAndIsListedThenDeleted()
        {
            var id = NewProduct().ProductId;
            // "a.aspx" posted as image/png gets the success text back and is stored as ".png".
            Assert.AreEqual("上传成功!", Upload(id, 1, "a.aspx", "image/png"));
            var image = ((IList<Product_Image>)Json(Admin<ProductsManageController>().GetImages(id), null)).Single();
            StringAssert.StartsWith(image.ImageAddress, "uploads/");
            StringAssert.EndsWith(image.ImageAddress, ".png", "the extension of the image type, not of the file name");
            // The thumbnail path is the address up to its first dot plus "-thumnail.png", e.g.
            // uploads/x.png becomes uploads/x-thumnail.png.
            Assert.IsTrue(File.Exists(AppDomain.CurrentDomain.BaseDirectory + image.ImageAddress.Split('.')[0] + "-thumnail.png"));

            Admin<ProductsManageController>().DeleteImage(image.Product_ImageId);
            Assert.AreEqual(0, ((IList<Product_Image>)Json(Admin<ProductsManageController>().GetImages(id), null)).Count);
        }

        [TestMethod]
        public void AProductTakesSixImagesAtMost()
        {
            var id = NewProduct().ProductId;
            // Seven files are posted; six are kept, and the reply says six images have already
            // been uploaded.
            StringAssert.Contains(Upload(id, 7), "您已上传了6张图片了");
            Assert.AreEqual(6, ((IList<Product_Image>)Json(Admin<ProductsManageController>().GetImages(id), null)).Count);
        }

        [TestMethod]
        public void PropertyIsAddedRenamedGivenAValueAndDeleted()
        {
            Admin<ProductsManageController>().AddPP(new Product_property { PropertyName = Tag });
            var property = Model<ProductsViewData>(Admin<ProductsManageController>().ListProduct_propertys(1)).Product_properties.Single(p => p.PropertyName == Tag);
            Admin<ProductsManageController>().EditPP(new Product_property { Product_propertyId = property.Product_propertyId, PropertyName = Tag + "色" });
            var productId = NewProduct().ProductId;
            Admin<ProductsManageController>().AddPPC(new Product_propertys_content { ProductId = productId, PropertyId = property.Product_propertyId, PropertyContent = "红" });

            var value = ((IEnumerable<PPCModel>)Json(Admin<ProductsManageController>().GetPPC(productId), null)).Single();
            // The value comes back joined with its property's new name.
            Assert.AreEqual(Tag + "色：红", value.PropertyName + "：" + value.PropertyContent);
            Admin<ProductsManageController>().DeletePPC(value.Product_propertys_contentId);
            Assert.AreEqual(0, ((IEnumerable<PPCModel>)Json(Admin<ProductsManageController>().GetPPC(productId), null)).Count());
            // The value is removed before the property it belongs to.
            Admin<ProductsManageController>().DeletePP(property.Product_propertyId);
            Assert.IsFalse(Model<ProductsViewData>(Admin<ProductsManageController>().ListProduct_propertys(1)).Product_properties.Any(p => p.Product_propertyId == property.Product_propertyId));
        }

        [TestMethod]
        public void CategoriesAreCreatedUnderTheRootMovedListedAsJsonAndDeletedWithChildren()
        {
            // A method group, so each call gets a fresh repository and sees the latest rows.
            Func<ICategoryRepository<Category>> categories = MemberAreaTest.Repository<ICategoryRepository<Category>>;
            Func<string, Category> find = name => categories().Find(new EqualCriteria("CategoryName", name)).Single();
            Admin<CategoriseManageController>().CreateNew(new Category { CategoryName = Tag + "a" });
            Admin<CategoriseManageController>().CreateNew(new Category { CategoryName = Tag + "b" });
            // Read right after its creation; c is then created as its child.
            var a = find(Tag + "a");
            Admin<CategoriseManageController>().CreateNew(new Category { CategoryName = Tag + "c", ParentId = a.CategoryId });
            // Created without a parent, a is placed under category 1.
            Assert.AreEqual(1, a.ParentId);

            // b was created after a, so moving it up must put its Position before a's.
            Admin<CategoriseManageController>().MoveUp(find(Tag + "b").CategoryId);
            Assert.IsTrue(find(Tag + "b").Position < find(Tag + "a").Position);
            // The request carries X-Requested-With=XMLHttpRequest, which MVC's IsAjaxRequest looks
            // for.
            var ajax = new SiteRequest("", "X-Requested-With=XMLHttpRequest");
            var children = (IList<Category>)Json(Admin<CategoriseManageController>(ajax).GetCategoryJson(a.CategoryId), null);
            Assert.AreEqual(Tag + "c", children.Single().CategoryName);

            Admin<CategoriseManageController>().Delete(a.CategoryId);
            // Deleting a also deletes its child c.
            Assert.AreEqual(0, categories().Count(new LikeCriteria("CategoryName", Tag + "a").Or(new LikeCriteria("CategoryName", Tag + "c"))));
        }

        [TestMethod]
        public void AdminLinksWithAnIdTakeTheFourSegmentRoute()
        {
            // Only the admin area's routes are registered, into an empty collection, so the match
            // below can come only from them.
            var routes = new RouteCollection();
            var area = new AdminAreaRegistration();
            area.RegisterArea(new AreaRegistrationContext(area.AreaName, routes));
            var context = new HttpContextWrapper(new SiteRequest("Admin/CategoriseManage/Edit/5", "").Context);
            var values = routes.GetRouteData(context).Values;
            Assert.AreEqual("CategoriseManage/Edit/5", values["controller"] + "/" + values["action"] + "/" + values["id"]);
            // The up-arrow link for id 5 is built from the same routes and must target MoveUp with
            // the id as a path segment.
            StringAssert.Contains(new UrlHelper(new RequestContext(context, new RouteData()), routes).ToCategoriesUpArrowLink(5), "href=\"/Admin/CategoriseManage/MoveUp/5\"");
        }

        [TestMethod]
        public void OrderIsFoundAuditedHandledInvalidatedAndDeleted()
        {
            var order = NewOrder();
            Assert.AreEqual(order.OrdersId, Model<OrdersViewData>(Admin<OrdersManageController>().ManageOrder(order.BillNo)).Orderses.Single().OrdersId);
            var audit = (ViewResult)Admin<OrdersManageController>().AuditOrder(1, "NoActive");
            // The unaudited list names "Active" as the next handling step.
            Assert.AreEqual("Active", audit.ViewData["headle"]);
            Assert.IsTrue(((OrdersViewData)audit.ViewData.Model).Orderses.Any(o => o.BillNo == order.BillNo));
            // The three steps run in order: audit, then payment, then shipping.
            foreach (var headle in new[] { "Active", "Payment", "Send" })
                Admin<OrdersManageController>().HandleOrder(order.BillNo, headle);
            Assert.IsTrue(Model<OrdersViewData>(Admin<OrdersManageController>().AuditOrder(1, "IsSend")).Orderses.Any(o => o.BillNo == order.BillNo));
            var handled = Model<Orders>(Admin<OrdersManageController>().Details(order.BillNo));
            Assert.IsTrue(handled.IsActive == true && handled.IsPayment == true && handled.IsSend == true);

            // Invalid only flags the order, which still exists until Delete removes it.
            Admin<OrdersManageController>().Invalid(order.BillNo);
            Assert.AreEqual(true, Order(order.BillNo).IsInvalid);
            Admin<OrdersManageController>().Delete(order.BillNo);
            Assert.IsNull(Order(order.BillNo));
        }

        [TestMethod]
        public void OrderStatusSaysUnreviewedOnlyBeforeTheAudit()
        {
            // Called with a null HtmlHelper; with all flags false the text reads unpaid and
            // unreviewed, and with the last three set the unreviewed part is gone.
            Assert.AreEqual("未支付 未审核", HtmlHelperExtensions.OrdersStatus(null, false, false, false, false));
            Assert.AreEqual("已支付 已发货", HtmlHelperExtensions.OrdersStatus(null, false, true, true, true));
        }

        [TestMethod]
        public void DeliveryMethodIsAddedEditedAndDeleted()
        {
            Admin<OrdersManageController>().AddDeliver(new Deliver { DeliverName = Tag, DeliverMoney = 5 });
            var deliver = Model<IList<Deliver>>(Admin<OrdersManageController>().Deliver()).Single(d => d.DeliverName == Tag);
            Admin<OrdersManageController>().Edit(new Deliver { DeliverId = deliver.DeliverId, DeliverName = Tag, DeliverMoney = 8 });
            // Read back through the GET Edit, so the new charge of 8 comes from the store.
            Assert.AreEqual(8m, Model<Deliver>(Admin<OrdersManageController>().Edit(deliver.DeliverId)).DeliverMoney);
            Admin<OrdersManageController>().DeleteDeliver(deliver.DeliverId);
            Assert.IsFalse(Model<IList<Deliver>>(Admin<OrdersManageController>().Deliver()).Any(d => d.DeliverName == Tag));
        }

        [TestMethod]
        public void DeliveryMethodWithoutANameIsNotSaved()
        {
            var controller = Admin<OrdersManageController>();
            // An empty name sends the Edit view back with an invalid ModelState.
            Assert.AreEqual("Edit", ((ViewResult)controller.AddDeliver(new Deliver { DeliverName = "", DeliverMoney = 5 })).ViewName);
            Assert.IsFalse(controller.ModelState.IsValid);
            // No delivery row with an empty name was written.
            Assert.AreEqual(0, MemberAreaTest.Repository<IDeliverRepository<Deliver>>().Count(new EqualCriteria("DeliverName", "")));
        }

        [TestMethod]
        public void ProductFormBindsThroughMvcValidation()
        {
            // Every PositionType placement (最新上架 = 5 too) passes; 0 is no placement.
            foreach (var position in new[] { "5", "0" })
            {
                // The keys carry the "Product." prefix while ModelName is "product"; the lookup
                // ignores the case difference, as the bound KeyWord shows.
                var form = new NameValueCollection { { "Product.ProductName", Tag }, { "Product.CategoryId", "1" }, { "Product.Position", position }, { "Product.KeyWord", "k" },
                    { "Product.SeoDescription", "s" }, { "Product.MarkePrice", "2" }, { "Product.SellPrice", "1" }, { "Product.Stock", "1" }, { "Product.Description", "d" } };
                var binding = new ModelBindingContext { ModelMetadata = ModelMetadataProviders.Current.GetMetadataForType(null, typeof(Product)), ModelName = "product",
                    ValueProvider = new NameValueCollectionValueProvider(form, CultureInfo.InvariantCulture) };
                // DefaultModelBinder runs validation while binding, so any error lands in
                // binding.ModelState under "product.<Property>".
                var product = (Product)new DefaultModelBinder().BindModel(Admin<ProductsManageController>().ControllerContext, binding);
                Assert.AreEqual("k", product.KeyWord);
                // Position "5" gives no errors at all; "0" gives one error, on product.Position
                // only.
                CollectionAssert.AreEqual(position == "0" ? new[] { "product.Position" } : new string[0], binding.ModelState.Where(st => st.Value.Errors.Any()).Select(st => st.Key).ToList());
            }
        }
    }
}
