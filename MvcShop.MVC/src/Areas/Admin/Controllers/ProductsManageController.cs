/*
 * Runs the admin back office for products: paged and searchable product lists, a JSON feed for a
 * grid, add, edit and delete of products and of property definitions, and Ajax endpoints for
 * product images and property values. Every list action fills the one ProductsViewData object
 * taken in the constructor with page index, total count, page size and rows, then renders it, so
 * each action must set every field its view reads. Changes made through a repository are stored
 * only after its SaveChanges. An uploaded image is saved under uploads/ with a PNG thumbnail
 * beside it, and each delete path rebuilds both file paths from ImageAddress so it can remove the
 * files along with the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.ViewDataModels;
using MvcShop.Extensions;
using System.IO;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Drawing;
using MvcShop.Models.Services;

namespace MvcShop.MVC.Areas.Admin.Controllers
{
    /// <summary>
    /// Action names are overloaded and told apart by ActionName and HttpPost, so the URL name an
    /// action answers to can differ from its method name.
    /// </summary>
    public class ProductsManageController : Controller
    {
        //
        // GET: /Admin/ProductsManage/

        //产品仓储
        private readonly IProductRepository<Product> _productRepository;
        //产品图片仓储
        private readonly IProduct_ImageRepository<Product_Image> _productImageRepository;
        //产品特性仓储
        private readonly IProduct_propertyRepository<Product_property> _product_propertyRepository;
        //产品特性值仓储
        private readonly IProduct_propertys_contentRepository<Product_propertys_content> _ppcRepository;
        //产品服务
        private readonly IProductsService _productsService;

        //产品模块视图数据
        private readonly ProductsViewData _productsData;

        //每页显示的产品数
        private const int pageSize = 40;

        //
        // 构造器

        public ProductsManageController(IProductRepository<Product> productRepository,
            IProduct_ImageRepository<Product_Image> productImageRepository, IProduct_propertyRepository<Product_property> product_propertyRepository,
            IProduct_propertys_contentRepository<Product_propertys_content> ppcRepository, IProductsService productsService)
        {
            // All five data sources come in through the constructor, so a test or a container can
            // supply its own repositories and service.
            _productRepository = productRepository;
            // The view-data object comes from ProductsView.Data and is not passed in. Each action
            // writes the fields it needs into this object right before it renders a view.
            _productsData = ProductsView.Data;
            _productImageRepository = productImageRepository;
            _product_propertyRepository = product_propertyRepository;
            _ppcRepository = ppcRepository;
            _productsService = productsService;
        }

        //
        // Get请求动作方法

        /// <summary>
        /// 产品管理页
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult ManageProduct(int? page)
        {
            // Only products whose IsActive column equals false are counted and listed. Count and
            // Find use the same criteria, so the total that paging shows matches the rows that can
            // be paged.
            var criteria = new EqualCriteria("IsActive", false);
            //创建排序动作
            var orders = new Order(OrderType.DESC, "ProductId");

            //视图数据
            //当前页码
            _productsData.WithPageIndex(!page.HasValue ? 1 : Convert.ToInt32(page));
            //产品总数
            _productsData.WithCount(_productRepository.Count(criteria));
            //页面上显示的产品数
            _productsData.WithTotal(pageSize);

            //分页过的产品
            IList<Product> products = _productRepository.Find(criteria, _productsData.PageIndex, pageSize, orders);
            // Find receives the page index already stored on the view data, so a missing page
            // gives page 1 both in the query and on the view.
            _productsData.WithProducts(products);
            // ProductsData returns the same _productsData instance, so this is the object the
            // lines above filled in.
            return View(ProductsData);
        }

        /// <summary>
        /// 产品检索
        /// </summary>
        /// <param name="keyWord">检索关键字</param>
        /// <returns>检索结果视图</returns>
        [ActionName("ProductSearch"), HttpPost]
        public ActionResult ManageProduct(string keyWord)
        {
            //检索条件
            var criteria = new LikeCriteria("ProductName", keyWord);
            //排序动作
            var orders = new Order(OrderType.DESC, "ProductId");

            //视图数据
            //当前页码
            _productsData.WithPageIndex(1);
            //符合条件的产品总数
            _productsData.WithCount(_productRepository.Count(criteria));
            //每页显示的产品数
            _productsData.WithTotal(pageSize);
            //检索关键字
            _productsData.WithKeyWord(keyWord);

            //分页并符合条件且按照条件排序后的产品
            IList<Product> products = _productRepository.Find(criteria, _productsData.PageIndex, pageSize, orders);
            // Search always starts on page 1. Page index, count, page size and keyword are all
            // stored so the view can build links for later pages.
            _productsData.WithProducts(products);
            // Renders the ManageProduct view, so search results and the plain listing share one
            // template.
            return View("ManageProduct", _productsData);
        }


        /// <summary>
        /// 产品管理页下一页动作
        /// </summary>
        /// <param name="page">显示页码</param>
        /// <returns></returns>
        [ActionName("ProductSearch")]
        public ActionResult ManageProduct(int? page, string keyWord)
        {
            //检索条件
            var criteria = new LikeCriteria("ProductName", keyWord);
            //创建排序动作
            var orders = new Order(OrderType.DESC, "ProductId");

            //视图数据
            //当前页码
            _productsData.WithPageIndex(!page.HasValue ? 1 : Convert.ToInt32(page));
            //符合检索条件的产品总数
            _productsData.WithCount(_productRepository.Count(criteria));
            //每页显示的产品数
            _productsData.WithTotal(pageSize);

            //分页过并符合条件过的产品
            IList<Product> products = _productRepository.Find(criteria, _productsData.PageIndex, pageSize, orders);
            _productsData.WithProducts(products);

            // Uses the same ManageProduct view as the unfiltered listing.
            return View("ManageProduct", _productsData);
        }


        /// <summary>
        /// 新产品管理
        /// </summary>
        /// <returns></returns>
        public ActionResult NManageProduct()
        {
            // The page comes out empty. Its rows are filled afterwards by posts to GetProductList.
            return View();
        }

        /// <summary>
        /// 获取产品管理列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="rp"></param>
        /// <param name="sortname"></param>
        /// <param name="sortorder"></param>
        /// <param name="query"></param>
        /// <param name="qtype"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult GetProductList([DefaultValue(1)]int page, [DefaultValue(20)]int rp, [DefaultValue("ProductId")]string sortname, [DefaultValue("desc")]string sortorder, [DefaultValue(null)]string query, [DefaultValue("ProductName")]string qtype)
        {
            //过滤条件
            ICriteria criteria = new EqualCriteria("IsActive",false);
            // With no query text the only filter is IsActive = false. A query searches ProductName
            // with LIKE, and any other qtype is matched for equality on the column it names; for
            // example qtype "Stock", query "5" adds Stock = "5".
            if (!string.IsNullOrEmpty(query))
            {
                // The comparison with "ProductName" is exact and case-sensitive, so "productname"
                // falls through to the equality branch.
                if(qtype=="ProductName")
                criteria = criteria.And(new LikeCriteria(qtype,query));
                else
                criteria = criteria.And(new EqualCriteria(qtype, query));
            }
            
            //排序
            OrderType ot = OrderType.DESC;
            // Only the exact string "asc" sorts ascending. "ASC", an empty string or any other
            // value keeps DESC.
            if (sortorder == "asc")
                ot = OrderType.ASC;

            //检索排序
            var orders = new Order(ot, sortname);          
            //产品总数
            int totalRecords = _productRepository.Count(criteria);

            //查询
            IList<Product> products = _productRepository.Find(criteria, page, rp, orders);

            //重组模型
            var data = products.Select(n => new Rows()
            {
                id = n.ProductId,
                cell = new object[] { n.ProductId, n.ProductName, n.BuyPrice, n.MarkePrice, n.SellPrice, n.Stock, n.SellAmount, n.ShelvesTime.ToString() }
            });

            //封装Json类并返回
            return Json(new { total = totalRecords, page = page, rows = data });
        }



        /// <summary>
        /// 产品特性管理页
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult ListProduct_propertys(int? page)
        {
            //default
            var criteria = new NotEqualCriteria("Product_propertyId", 0);
            //创建排序动作
            var orders = new Order(OrderType.DESC, "Product_propertyId");

            //视图数据
            //当前页码
            _productsData.WithPageIndex(!page.HasValue ? 1 : Convert.ToInt32(page));
            //产品特性总数
            _productsData.WithCount(_product_propertyRepository.Count(criteria));
            //页面上显示的产品数
            _productsData.WithTotal(pageSize);

            //分页过的产品特性
            IList<Product_property> product_propertis = _product_propertyRepository.Find(criteria, _productsData.PageIndex, pageSize, orders);
            _productsData.WithProduct_propertis(product_propertis);
            return View(ProductsData);
        }


        /// <summary>
        /// 产品特性增加
        /// </summary>
        /// <returns></returns>
        public ActionResult AddPP()
        {
            // The add form opens with placeholder text in PropertyName and renders through the
            // EditPP view, so add and edit share one template.
            var pproperty = new Product_property()
            {
                PropertyName = "请输入特性名称。"
            };
            return View("EditPP", pproperty);
        }


        /// <summary>
        /// 产品特性增加
        /// </summary>
        /// <param name="pproperty"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AddPP([Bind(Exclude = "Product_propertyId")] Product_property pproperty)
        {
            //验证数据
            if (string.IsNullOrEmpty(pproperty.PropertyName))
            {
                // An empty name sends the form back with the error attached to PropertyName.
                // Nothing is saved.
                ModelState.AddModelError("PropertyName", "特性名称不能为空");
                return View("EditPP", pproperty);
            }
            else if (pproperty.PropertyName.Length > 50)
            {
                // Length counts characters, so a 51-character name is rejected and a 50-character
                // name is accepted.
                ModelState.AddModelError("PropertyName", "特性名称长度不能超过50字节。");
                return View("EditPP", pproperty);
            }

            //保存数据
            _product_propertyRepository.Add(pproperty);
            // The Exclude binding leaves Product_propertyId unbound, so the repository Add gets a
            // new record. The record is stored when SaveChanges runs.
            _product_propertyRepository.SaveChanges();

            // Redirecting after a successful post means that refreshing the list page does not
            // post the form again.
            return RedirectToAction("ListProduct_propertys");
        }


        /// <summary>
        /// 产品特性编辑
        /// </summary>
        /// <returns></returns>
        public ActionResult EditPP(int id)
        {
            // The property is loaded by its primary key and passed straight to the EditPP view.
            var pproperty = _product_propertyRepository.Find(id);

            return View(pproperty);
        }

        /// <summary>
        /// 产品特性编辑
        /// </summary>
        /// <param name="pproperty"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult EditPP(Product_property pproperty)
        {
            //验证数据
            if (string.IsNullOrEmpty(pproperty.PropertyName))
            {
                // Uses the same checks as AddPP. On failure the posted object goes back to the
                // view unchanged.
                ModelState.AddModelError("PropertyName", "特性名称不能为空");
                return View(pproperty);
            }
            else if (pproperty.PropertyName.Length > 50)
            {
                ModelState.AddModelError("PropertyName", "特性名称长度不能超过50字节。");
                return View(pproperty);
            }

            //保存数据
            _product_propertyRepository.Update(pproperty.Product_propertyId, pproperty);
            _product_propertyRepository.SaveChanges();

            return RedirectToAction("ListProduct_propertys");
        }

        /// <summary>
        /// 删除特性
        /// </summary>
        /// <param name="id">特性ID</param>
        /// <returns></returns>
        public ActionResult DeletePP(int id)
        {
            // The record is loaded first and then handed to Del. The delete is stored when
            // SaveChanges runs on the next line.
            _product_propertyRepository.Del(_product_propertyRepository.Find(id));
            _product_propertyRepository.SaveChanges();
            return RedirectToAction("ListProduct_propertys");
        }

        /// <summary>
        /// 产品增加
        /// </summary>
        /// <returns></returns>
        public ActionResult AddProduct()
        {
            //实例化产品
            var product = new Product()
            {
                ProductName = "IT"
            };
            //视图数据
            _productsData.WithProduct(product);//产品
            // Marks the shared Edit view as rendered in the admin context.
            _productsData.WithPositionType(PositionType.Admin);//位置类型

            return View("Edit", _productsData);
        }


        /// <summary>
        /// 产品增加
        /// </summary>
        /// <param name="product"></param>
        /// <returns></returns>
        [ValidateInput(false), HttpPost]
        public ActionResult AddProduct([Bind(Exclude = "ProductId")] Product product)
        {
            //自动验证
            IEnumerable<xVal.ServerSide.ErrorInfo> errorInfo = DataAnnotationsValidationRunner.GetErrors(product);
            // DataAnnotationsValidationRunner collects the data-annotation errors on the bound
            // product. If there are any, xVal copies them into ModelState under the "product"
            // prefix and the form is shown again.
            if (errorInfo.Any())
            {
                new xVal.ServerSide.RulesException(errorInfo).AddModelStateErrors(ModelState, "product");
                return View("Edit", product);
            }
            // The shelving time is stamped here before the insert. Below, this same value together
            // with the name is used to find the new row again.
            product.ShelvesTime = DateTime.Now;
            _productRepository.Add(product);//添加产品
            _productRepository.SaveChanges();//提交保存

            // After SaveChanges the new product's key is found by querying for the exact
            // ShelvesTime and ProductName just written. The first match supplies ProductId for the
            // redirect.
            ICriteria ce = new EqualParameterCriteria("ShelvesTime", product.ShelvesTime);
            ce = ce.And(new EqualCriteria("ProductName", product.ProductName));
            Product progone = _productRepository.Find(ce).FirstOrDefault();
            // The redirect opens the edit page of the new product, where images and property
            // values can then be added, since both need a ProductId.
            return RedirectToAction("Edit", new { id = progone.ProductId });
        }


        /// <summary>
        /// 产品编辑
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit(int id)
        {
            //通过ID查找对应产品
            var product = _productRepository.Find(id);
            //视图数据
            _productsData.WithProduct(product);

            //
            //1.图片
            EqualCriteria criteria = new EqualCriteria("ProductId",id);
            // Images are matched on ProductId, so every image row of this product is returned.
            IList<Product_Image> pis = _productImageRepository.Find(criteria);
            //视图数据
            _productsData.WithProduct_Images(pis);

            //
            //2.属性
            //查询
            IEnumerable<PPCModel> p_pcModes = _productsService.GetPPCModel(id);

            //视图数据
            _productsData.WithPPCModels(p_pcModes);

            //
            //3.产品特性供选择
            IList<Product_property> product_propertis = this._product_propertyRepository.FindAll();

            //视图数据
            _productsData.WithProduct_propertis(product_propertis);

            // Sets the position type as AddProduct does, because both actions render the same Edit
            // view.
            _productsData.WithPositionType(PositionType.Admin);//位置类型

            return View(_productsData);
        }


        /// <summary>
        /// 产品编辑
        /// </summary>
        /// <param name="product"></param>
        /// <returns></returns>
        [HttpPost, ValidateInput(false)]
        public ActionResult Edit(Product product)
        {
            //自动验证
            IEnumerable<xVal.ServerSide.ErrorInfo> errorInfo = DataAnnotationsValidationRunner.GetErrors(product);
            // Uses the same validation and error handling as AddProduct.
            if (errorInfo.Any())
            {
                new xVal.ServerSide.RulesException(errorInfo).AddModelStateErrors(ModelState, "product");
                return View("Edit", product);
            }

            // Each save resets ShelvesTime to the current time, so an edited product takes the
            // timestamp of its last edit.
            product.ShelvesTime = DateTime.Now;
            // Update uses the posted ProductId as the key, so the hidden id on the form picks the
            // row that gets overwritten.
            _productRepository.Update(product.ProductId, product);
            _productRepository.SaveChanges();
            
            return RedirectToAction("ManageProduct");
        }


        /// <summary>
        /// 产品详细
        /// </summary>
        /// <returns></returns>
        public ActionResult Details(int id)
        {
            // The loaded product goes directly to the Details view as its model.
            var product = _productRepository.Find(id);
            return View(product);
        }


        /// <summary>
        /// 产品删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ActionResult Delete(int id)
        {
            //删除
            _productRepository.Del(_productRepository.Find(id));
            _productRepository.SaveChanges();

            //删除其它关联
            EqualCriteria criteria = new EqualCriteria("ProductId", id);

            //1.属性关联
            _ppcRepository.Del(criteria);

            //2.图片关联
            IList<Product_Image> imgs = _productImageRepository.Find(criteria);
            //删除文件
            foreach (var img in imgs)
            {
                // The file name of an upload is a GUID followed by one extension, so the text
                // before the first dot is the folder and the GUID. For example, "uploads/abc.jpeg"
                // gives "uploads/abc", and the thumbnail path becomes "uploads/abc-thumnail.png",
                // matching the name AddProductImages gives it.
                var path = img.ImageAddress.Split(new char[] { '.' });
                // MapPath with a leading "/" resolves the stored relative address from the
                // application root.
                var filePath = Server.MapPath("/" + img.ImageAddress);
                var thumnailPath = Server.MapPath("/" + path[0] + "-thumnail.png");
                //删除图片信息
                _productImageRepository.Del(img);
                var file = new FileInfo(filePath);
                // FileInfo.Delete does nothing when the file does not exist, so a missing original
                // or thumbnail does not stop the loop.
                file.Delete();
                var thumnailFile = new FileInfo(thumnailPath);
                thumnailFile.Delete();
            }
            // One SaveChanges after the loop stores every image-row delete together.
            _productImageRepository.SaveChanges();

            return RedirectToAction("ManageProduct");
        }

        /// <summary>
        /// 删除产品
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        [ActionName("DelProduct")]
        public ActionResult Delete(string productId)
        {
            //ID列表
            var ids = productId.ConvertIntList();

            //删除
            _productRepository.Del(ids);

            //删除其它关联

            //1.属性关联
            _ppcRepository.Del(ids);

            //2.图片关联
            IList<Product_Image> imgs = _productImageRepository.Find(ids);
            //删除文件
            foreach (var img in imgs)
            {
                // Removes the image files the same way the single-product Delete does.
                var path = img.ImageAddress.Split(new char[] { '.' });
                var filePath = Server.MapPath("/" + img.ImageAddress);
                var thumnailPath = Server.MapPath("/" + path[0] + "-thumnail.png");
                //删除图片信息
                _productImageRepository.Del(img);
                var file = new FileInfo(filePath);
                file.Delete();
                var thumnailFile = new FileInfo(thumnailPath);
                thumnailFile.Delete();
            }
            _productImageRepository.SaveChanges();

            // Returns to the grid page NManageProduct instead of ManageProduct.
            return RedirectToAction("NManageProduct");
        }

        //
        // Ajax请求动作方法

        /// <summary>
        /// 通过ProductId获取Products图片
        /// </summary>
        /// <param name="id">ProductId</param>
        /// <returns>产品图片</returns>
        public ActionResult GetImages(int id)
        {
            // Returns every image row of the product as JSON. AllowGet lets a plain GET Ajax call
            // read it.
            var criteria = new EqualCriteria("ProductId", id);
            IList<Product_Image> products = _productImageRepository.Find(criteria);
            return Json(products, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 产品图片增加
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AddProductImages(int id)
        {
            // An id below 1 means no product has been saved yet, so the user is sent to the add
            // page and nothing is uploaded.
            if (id < 1) return RedirectToAction("AddProduct");

            #region 验证图文件

            //当前产品的图片数量
            int count = 0;
            //图片上传成功状态
            bool sucessful = false;
            //客户端提示
            string msg = "";

            var ce = new EqualCriteria("ProductId", id);
            // count starts at the number of images the product already has. It goes up once for
            // every posted file field, including empty, oversized or non-image files.
            count = _productImageRepository.Count(ce);
            //建立上传文件夹
            string uppath = AppDomain.CurrentDomain.BaseDirectory + "uploads/";
            // Checked once before the loop. The folder is created only when a file passes the size
            // checks.
            bool IsExists = System.IO.Directory.Exists(uppath);
            foreach (string file in Request.Files)
            {
                // Uploads stop once the product has six images. For example, with 4 stored and 3
                // files posted, the first two are handled at counts 4 and 5, and the third adds
                // the limit message.
                if (count < 6)
                {
                    //以下情况跳过执行循环的剩余语句
                    if (Request.Files[file].ContentLength == 0)
                    {
                        // Empty file inputs are skipped, but they still count toward the limit of
                        // six.
                        continue;
                    }
                    //限制上传文件大小1M以下
                    if (Request.Files[file].ContentLength > 1024000)
                    {
                        // Files larger than 1024000 bytes are skipped. A file of exactly 1024000
                        // bytes is accepted.
                        continue;
                    }
                    //创建目录
                    if (!IsExists)
                        Directory.CreateDirectory(uppath);

                    //验证图片的合法性
                    string fileType = Request.Files[file].ContentType;
                    // Only these five MIME types are saved. Any other type is skipped without a
                    // message, though it still counts toward the limit.
                    if (fileType == "image/bmp" || fileType == "image/gif" || fileType == "image/pjpeg" || fileType == "image/jpeg" || fileType == "image/png")
                    {
                        //图片后缀取自图片类型，不取文件名的后缀
                        string fileExt = "." + fileType.Substring(6).Replace("pjpeg", "jpeg");
                        // A new GUID names each stored file, so the user's file name never reaches
                        // the disk.
                        string fileName = Guid.NewGuid().ToString();
                        string fullfileName = fileName + fileExt;
                        //保存到目录
                        Request.Files[file].SaveAs(Path.Combine(uppath, fullfileName));
                        //创建缩略图
                        Bitmap bitmap = new Bitmap(Request.Files[file].InputStream);
                        // The thumbnail is built at 110 by 110 from the uploaded stream and saved
                        // as PNG under the GUID plus "-thumnail.png". The delete paths depend on
                        // this naming.
                        var thumbnail = CreateThumbnail.CreateThumbnails(bitmap, 110, 110);
                        thumbnail.Save(uppath + fileName + "-thumnail.png", ImageFormat.Png);
                        thumbnail.Dispose();
                        // Both bitmaps are disposed as soon as the thumbnail is written, which
                        // releases their GDI+ resources for each file.
                        bitmap.Dispose();

                        //保存到数据库
                        Product_Image img = new Product_Image();
                        // The stored address is relative ("uploads/" plus the file name). The
                        // delete paths turn it into a disk path with MapPath.
                        img.ImageAddress = "uploads/" + fullfileName;
                        img.ProductId = id;
                        _productImageRepository.Add(img);
                        // Each image row is saved on its own, so the images saved before a failure
                        // stay stored.
                        _productImageRepository.SaveChanges();
                        //标识当前图片上传成功
                        sucessful = true;
                    }
                }
                else
                {
                    // This is appended once for each file over the limit, so the message can
                    // repeat.
                    msg += "您已上传了6张图片了,不能再上传了!";
                }
                count++;
            }

            #endregion

            // sucessful is true if at least one file was saved, so a mixed batch reports success
            // after any limit messages.
            if (!sucessful)
            {
                msg += "上传失败!";
            }
            else
            {
                msg += "上传成功!";
            }
            // The result is plain text, not JSON, so the client shows it as it is.
            return Content(msg);
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ActionResult DeleteImage(int id)
        {
            //根据记录ID查询记录
            var proI = _productImageRepository.Find(id);
            // The file paths are worked out before the row is deleted, because they come from the
            // row's ImageAddress.
            var path = proI.ImageAddress.Split(new char[] { '.' });
            var filePath = Server.MapPath("/" + proI.ImageAddress);
            var thumnailPath = Server.MapPath("/" + path[0] + "-thumnail.png");
            //删除图片数据库记录
            _productImageRepository.Del(proI);
            // The database row is deleted and saved before the files are checked, so a missing
            // file still leaves the row removed.
            _productImageRepository.SaveChanges();
            //查询删除原图
            if (!(System.IO.File.Exists(filePath)))
                return Json(new { msg = "找不到该图片!", flag = "false" }, JsonRequestBehavior.AllowGet);
            // If the original file is missing, the method returns before it looks for the
            // thumbnail, so an existing thumbnail is left on disk.
            var file = new FileInfo(filePath);
            file.Delete();
            //查询删除缩略图
            if (!(System.IO.File.Exists(thumnailPath)))
                return Json(new { msg = "找不到该图片!", flag = "false" }, JsonRequestBehavior.AllowGet);
            var thumnailFile = new FileInfo(thumnailPath);
            thumnailFile.Delete();

            // flag comes back as the string "true" or "false", not as a JSON boolean.
            return Json(new { msg = "图片已删除!", flag = "true" }, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// 添加商品出现的问题。将商品属性值和商品分离开分别添加。
        /// 这样方便于商品下有多个相同属性
        /// 添加产品属性内容
        /// </summary>
        /// <param name="ppc">产品特性值</param>
        /// <returns></returns>
        [HttpPost, ValidateInput(false)]
        public ActionResult AddPPC([Bind(Exclude = "Product_propertys_contentId")] Product_propertys_content ppc)
        {
            // A ProductId below 1 means the product has not been saved yet. The value is rejected
            // with a JSON message and not stored.
            if (ppc.ProductId < 1)
                return Json(new { msg = "出错了~ 可能还没添加商品。" });

            //自动验证
            IEnumerable<xVal.ServerSide.ErrorInfo> errorInfo = DataAnnotationsValidationRunner.GetErrors(ppc);
            // On a validation failure only a general message is returned. The separate errors are
            // not sent to the client.
            if (errorInfo.Any())
            {
                return Json(new { msg = "出错了~特性内容不符合。" });
            }

            // Each post adds a new row, because the key is excluded from binding. This lets one
            // product hold several values for the same property.
            _ppcRepository.Add(ppc);
            _ppcRepository.SaveChanges();

            return Json(new { msg = "添加成功。" });
        }


        /// <summary>
        /// 根据产品Id获取产品属性内容
        /// </summary>
        /// <param name="id">产品Id</param>
        /// <returns>IList
        /// Product_propertys_content
        ///</returns>
        public ActionResult GetPPC(int id)
        {
            // Builds the property-value models through the products service, the same call the
            // Edit page uses, and returns them as JSON for GET requests.
            IEnumerable<PPCModel> p_pcModes = _productsService.GetPPCModel(id);
            return Json(p_pcModes, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 删除产品属性内容
        /// </summary>
        /// <param name="id">属性内容ID</param>
        /// <returns></returns>
        public ActionResult DeletePPC(int id)
        {
            // Loads the property value by its own id, deletes it and saves. The JSON message is
            // the same whichever row was removed.
            _ppcRepository.Del(_ppcRepository.Find(id));
            _ppcRepository.SaveChanges();
            return Json(new { msg = "特性已删除。" }, JsonRequestBehavior.AllowGet);
        }

        //
        // 其它业务属性

        /// <summary>
        /// 产品视图数据
        /// </summary>
        public ProductsViewData ProductsData
        {
            // Exposes the same view-data instance the actions fill, so View(ProductsData) and
            // View(_productsData) render the same object.
            get
            {
                return _productsData;
            }
        }
    }
}
