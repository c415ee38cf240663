/*
 * Serves the shop front's product pages: a product detail page, a hot-selling list, paged product
 * comments, full-size image viewing and a shopping cart kept in session, plus two authorized
 * actions that bulk-copy a seed product or remark. Index collects the product, its thumbnails,
 * property models, remarks and a cookie-based recently-viewed list into the view data object
 * before rendering it. UpdateSC, DelProductToCart and DelAllCart all read and change the same
 * Session["ShoppingCart"] object. In that object, MaxCount is the cart total and each line's
 * MinCount is its quantity times its price. ShowBigImg serves a file only when its resolved path
 * stays under the application base directory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MvcShop.Extensions;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.Services;
using MvcShop.Models.ViewDataModels;
using MvcShop.MVC.Models.Constants;
using PagedList;

namespace MvcShop.MVC.Controllers
{
   public class ProductController : BaseController
   {
       private IProductRepository<Product> _productRepository;
       private IProduct_ImageRepository<Product_Image> _productImageRepository;
       private IProduct_propertyRepository<Product_property> _product_propertyRepository;
       private IProduct_propertys_contentRepository<Product_propertys_content> _ppcRepository;
       private IProductsService _productsService;
       private IRemarkRepository<Remark> _remarkRepository;
       /// <summary>
       /// Taken from FrontProductsView.Data in the constructor; Index and UserRemark fill it
       /// through the With... calls on ProductsData and pass it to the view as the model.
       /// </summary>
       private FrontProductViewData _productsData;
       /// <summary>
       /// UserRemark uses this as the comment page length and also passes it to WithTotal.
       /// </summary>
       private const int pageSize = 40;//每页显示的数量
	    
       public ProductController(IProductRepository<Product> productRepository,
           IProduct_ImageRepository<Product_Image> productImageRepository,
           IProduct_propertyRepository<Product_property> product_propertyRepository,
           IProduct_propertys_contentRepository<Product_propertys_content> ppcRepository,
           IProductsService productsService,
           IRemarkRepository<Remark> remarkRepository)
       {
           _productRepository = productRepository;
           _productImageRepository = productImageRepository;
           _product_propertyRepository = product_propertyRepository;
           _ppcRepository = ppcRepository;
           _productsService = productsService;
           _remarkRepository = remarkRepository;

           _productsData = FrontProductsView.Data;
       }

       /// <summary>
       /// 商品明细内容
       /// </summary>
       /// <returns></returns>
       public ActionResult Index(int gategoryId, int productId)
       {
           //取商品内容
          Product pro = _productRepository.Find(productId);
          // The lookup comes first because the SEO fields and the cookie entry below read pro's
          // properties.
          if (pro == null) return RedirectToAction<ErrorController>(c => c.HttpError404("没用此商品的记录。"));
           //取商品图片
          ProductsData.WithProduct(pro);
          Keywords = pro.KeyWord;
          WithTitle(pro.ProductName);
          WithDescription(pro.SeoDescription);

          var list = _productImageRepository.GetListThumbnailImage(productId);
          ProductsData.WithFrontProductImages(list);

          //取商品的属性
          var ppcList =  _productsService.GetPPCModel(productId);
          ProductsData.WithPPCModels(ppcList);

          // Counts every remark for the product whatever its RemarkType, unlike UserRemark, which
          // counts only RemarkTypeConstants.ProductComment.
          var rule = new EqualCriteria("ProductId",productId);
          var count = _remarkRepository.Count(rule);
          ProductsData.WithRemarkCount(count);

          var remarksList = _remarkRepository.DefaultListRemarks(productId);
          ProductsData.WithRemarks(remarksList);

          //使用cookie，取用户目前观看的商品
          var productListViews = GetPCookies(productId,pro.ProductName,gategoryId);
          ProductsData.WithProductList(productListViews);
          return View(ProductsData);
       }

       /// <summary>
       /// 热卖商品
       /// </summary>
       /// <param name="id"></param>
       /// <returns></returns>
       public ActionResult ListHotSell(int id)
       {
           var hotSellList = _productRepository.GetCategoryHotSell(id);
           return PartialView(hotSellList);
       }

       /// <summary>
       /// 买物车
       /// </summary>
       /// <returns></returns>
       public ActionResult ShoppingCart()
       {
           // Without a cart in session, the view receives a null model.
           ShoppingCart sc = null;
           if (Session["ShoppingCart"]!= null)
           {
               sc = (ShoppingCart)Session["ShoppingCart"];
           }
           return View (sc);
       }

       /// <summary>
       /// 添力商品及修改商品数量
       /// </summary>
       /// <param name="id"></param>
       /// <param name="quantity"></param>
       /// <returns></returns>
       [ActionName("UpdateSC")]
       public ActionResult ShoppingCart(int id, [DefaultValue(1)]int quantity )
       {
           ShoppingCart shop = null;
           if (Session["ShoppingCart"] == null)
           {
               Product product = _productRepository.Find(id);
               if (product == null)
               {
                   return RedirectToAction<ErrorController>(c => c.HttpError500("没用此商品的记录。"));
               }
               else
               {
                   List<ShoppingProduct> newlist = new List<ShoppingProduct>();
                   newlist.Add(CreateSP(product));
                   // The first cart holds a single line, so its total equals that product's price.
                   shop = new ShoppingCart
                   {
                       MaxCount = Convert.ToDecimal(product.SellPrice),
                       Products = newlist
                   };
                   // This is the only place the cart is stored; the later branches change the
                   // session object in place.
                   Session["ShoppingCart"] = shop;
               }                                                                      
           }
           else
           {
               shop = (ShoppingCart)Session["ShoppingCart"];
               // Lines are matched by ProductId, so each product has at most one line and repeat
               // calls change its quantity.
               ShoppingProduct cartProduct = shop.Products.FirstOrDefault(c => c.ProductId == id);
               if (cartProduct == null)
               {
                   Product product = _productRepository.Find(id);
                   if (product == null)
                   {
                       return RedirectToAction<ErrorController>(c => c.HttpError500("没用此商品的记录。"));
                   }
                   else
                   {
                       shop.Products.Add(CreateSP(product));
                       shop.MaxCount = shop.MaxCount + Convert.ToDecimal(product.SellPrice);
                   }
               }
               else
               {
                   // Example: a line at quantity 2 and price 10, updated to 5, gives a delta of 3,
                   // a line total of 50 and a cart total that rises by 30.
                   int newQuantity = quantity - cartProduct.Quantity; //得到买物车内商品要修改的数量
                   cartProduct.Quantity = quantity;
                   cartProduct.MinCount = quantity * cartProduct.SellPrice;
                   shop.MaxCount = shop.MaxCount + newQuantity * cartProduct.SellPrice;
                   var val = new
                   {
                        MinCount = (cartProduct.MinCount).ToString("0.00"),
                        MaxCount = shop.MaxCount.ToString("0.00")
                   };
                   // An existing line's update returns that line's total and the cart total, each
                   // formatted to two decimals.
                   return Json(val,JsonRequestBehavior.AllowGet);
               }
               
           }
           // Adding a line returns the number of distinct lines and the new cart total instead.
           var vmax = new FShoppingCart()
           {
               CartSum = shop.Products.Count.ToString(),
               MaxCount = shop.MaxCount.ToString("0.00")
           };

           return Json( vmax ,JsonRequestBehavior.AllowGet);
       }

       public FrontProductViewData ProductsData
       {
           get { return _productsData; }
       }
       /// <summary>
       /// 从买物车移除商品
       /// </summary>
       /// <param name="id"></param>
       /// <returns></returns>
       public ActionResult DelProductToCart(int id)
       { 
           ShoppingCart s = null;
           if (Session["ShoppingCart"]!= null)
           {
              s = (ShoppingCart)Session["ShoppingCart"];
              ShoppingProduct cartProduct = s.Products.FirstOrDefault(c => c.ProductId == id);
              
              if (cartProduct != null)
              {
                  // Subtracts the line total, not the unit price, so MaxCount stays the sum of the
                  // remaining lines; for example, removing a line of 3 at 10 lowers the total by
                  // 30.
                  s.MaxCount = s.MaxCount - cartProduct.MinCount;
                  s.Products.Remove(cartProduct);
              }

              Session["ShoppingCart"] = s;
           }
           return RedirectToAction<ProductController>(c => c.ShoppingCart());
       }

       public ActionResult DelAllCart()
       {
           if (Session["ShoppingCart"] != null)
           {
               // Drops the whole cart, so the redirected ShoppingCart view gets a null model.
               Session.Remove("ShoppingCart");
           }
           return RedirectToAction<ProductController>(c => c.ShoppingCart());
       }
       /// <summary>
       /// 產品留言内容
       /// </summary>
       /// <returns></returns>
       public ActionResult UserRemark(int id,[DefaultValue(1)]int page)
       {
           Dictionary<string, object> dic = new Dictionary<string, object>();
           dic.Add("ProductId",id);
           ProductsData.WithParameters(dic);

           // Only remarks for this product that are of the ProductComment type are listed and
           // counted.
           ICriteria rule = new EqualCriteria("ProductId", id);
           rule = rule.And(new EqualCriteria("RemarkType", RemarkTypeConstants.ProductComment));

           // The page index, the matching count and the page size together let the view work out
           // its paging.
           ProductsData.WithPageIndex(page);
           ProductsData.WithCount(_remarkRepository.Count(rule));
           ProductsData.WithTotal(pageSize);


           // Newest first, ordered by RemarkId descending; Find takes the page number and page
           // size.
           Order order = new Order(OrderType.Desc, "RemarkId");
           var list = _remarkRepository.Find(rule,page,pageSize,order);

           ProductsData.WithRemarks(list);

           return View(ProductsData);
       }

       #region 图片处理

       public ActionResult ShowBigImg(string pic)
       {
           if (string.IsNullOrEmpty(pic))
           {
               return RedirectToAction<ErrorController>(c => c.HttpError404("很抱搛文件不存在~！"));
           }
           string sysurl = AppDomain.CurrentDomain.BaseDirectory;
           // Path.GetFullPath resolves ".." segments, so the check below sees the real target; for
           // example, "..\a.png" resolves to the base directory's parent and is rejected.
           string filename = Path.GetFullPath(Path.Combine(sysurl, pic));
           if (!IsUnderFolder(filename, sysurl))
           {
               return RedirectToAction<ErrorController>(c => c.HttpError404("很抱搛文件不存在~！"));
           }
           // GetContentType throws NotSupportedException for any extension it does not list, so
           // such files end in an exception rather than a redirect.
           return File(filename, GetContentType(filename));
       }

       /// <summary>
       /// Ends the root with a separator so that a sibling folder sharing the prefix does not pass:
       /// with root "C:\site\", "C:\site2\a.png" fails. The comparison ignores case.
       /// </summary>
       private static bool IsUnderFolder(string fullPath, string folder)
       {
           string root = Path.GetFullPath(folder);
           if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
           {
               root += Path.DirectorySeparatorChar;
           }
           return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
       }

       /// <summary>
	   /// 取得扩展名
	   /// </summary>
	   /// <param name="filename"></param>
	   /// <returns></returns>
       private string GetContentType(string filename)
       {
           FileInfo fileInfo = new FileInfo(filename);
           // FileInfo.Extension includes the dot, and uppercasing it lets ".Jpg" match ".JPG".
           switch (fileInfo.Extension.ToUpper())
           {
               case ".PNG": return "image/png";
               case ".JPG":
               case ".JPEG": return "image/jpeg";
               case ".GIF": return "image/gif";
               case ".BMP": return "image/bmp";
               case ".TIFF": return "image/tiff";
               default: throw new NotSupportedException("文件类型不支持.");
           }
       }

       #endregion

       #region 添加產品数据至数据表

       /// <summary>
       /// 添加測试产品
       /// </summary>
       /// <returns></returns>
       [Authorize]
       public ActionResult AddTestPro(int id)
       {
           // Uses a fixed seed product; if it is missing, nothing is created.
           Product pro = _productRepository.Find(9);
           if (pro == null) return RedirectToAction<HomeController>(c => c.Index());

           // Creates id − 1 copies: id 5 gives four products, and id ≤ 1 gives none, though
           // SaveChanges still runs.
           for (int i = 1; i < id; i++)
           {
               Product p1 = new Product();
               p1.BuyPrice = pro.BuyPrice;
               p1.CategoryId = pro.CategoryId;
               p1.Description = pro.Description;
               p1.IsActive = pro.IsActive;
               p1.KeyWord = pro.KeyWord;
               p1.Manufacturer = pro.Manufacturer;
               p1.MarkePrice = pro.MarkePrice;
               p1.Position = pro.Position;
               p1.Producer = pro.Producer;
               // Appending i to the name, adding i to the price and shifting ShelvesTime by i
               // minutes makes each copy distinct.
               p1.ProductName = pro.ProductName + i.ToString();
               p1.SellPrice = pro.SellPrice + i;
               p1.SeoDescription = pro.SeoDescription;
               p1.ShelvesTime = DateTime.Now.AddMinutes(i);
               p1.Stock = pro.Stock;
               p1.Weight = pro.Weight;

               _productRepository.Add(p1);
           }
           // A single SaveChanges after the loop saves all the queued additions together.
           _productRepository.SaveChanges();

           return RedirectToAction<HomeController>(c => c.Index());
       }

       /// <summary>
       /// 添加測试评论数据
       /// </summary>
       /// <param name="id"></param>
       /// <returns></returns>
       [Authorize]
       public ActionResult AddTestRem(int id)
       {
           // Works like AddTestPro with a fixed seed remark; RemarkType is set to ProductComment,
           // so the copies appear in UserRemark.
           Remark re = _remarkRepository.Find(3);
           if (re == null) return RedirectToAction<HomeController>(c => c.Index());
           for (int i = 1; i < id; i++)
           {
               Remark r = new Remark();
               r.ProductId = re.ProductId;
               r.Body = i.ToString() + re.Body;
               r.DateTime = DateTime.Now;
               r.IsHandle = false;
               r.RemarkType = RemarkTypeConstants.ProductComment;
               r.UserName = re.UserName;
               _remarkRepository.Add(r);
           }
           _remarkRepository.SaveChanges();
           return RedirectToAction<HomeController>(c => c.Index());
       }

       #endregion

       /// <summary>
       /// Each entry has the form "productId ψ productName ψ categoryId". Entries are joined by 'ε'
       /// in the "productId" value of the ProductList cookie, newest first, and the cookie is
       /// rewritten with a one-hour expiry.
       /// </summary>
       private List<ProductList> GetPCookies(int id,string productName, int gategoryId)
       {
           string cvalue = id.ToString() + "ψ" + productName + "ψ" + gategoryId.ToString();  //Cookie值

           var productListView  = new List<ProductList>();
           string[] listpids = null;

           // A first visit creates the cookie holding only the current entry.
           if (Request.Cookies["ProductList"] == null)
           {
               HttpCookie pCookies = new HttpCookie("ProductList");
               pCookies.Expires = DateTime.Now.AddHours(1);
               pCookies.Values["productId"] = cvalue;

               Response.Cookies.Add(pCookies);  //将Cookie添加到客户端
           }
           else
           {
               HttpCookie pCookies = new HttpCookie("ProductList");
               if (Request.Cookies["ProductList"]["productId"] != null)
               {
                   string sValue = Request.Cookies["ProductList"].Values["productId"];
                   listpids = sValue.Split('ε');
              
                   // Only an exact match on all three fields counts as already viewed; in that
                   // case no cookie is written and the stored order is kept.
                   if (String.IsNullOrEmpty(listpids.FirstOrDefault(c => c == cvalue)))  //判断此对像在Cookie中是否存在
                   {
                       // With ten or more stored entries, the first nine non-empty ones are
                       // rebuilt, each with a leading 'ε'. The current entry then goes in front,
                       // so the list never exceeds ten.
                       if (listpids.Count() > 9)
                       {
                           int i = 0;
                           sValue = null;
                           foreach (var item in listpids)
                           {
                               if (i > 8)
                                   break;  //列出小于10条
                               if (String.IsNullOrEmpty(item))
                               {
                                   continue; //如果index为空则再进行一次循环
                               }
                               sValue = sValue + "ε" + item;
                               i++;
                           }
                       }
                       else
                       {
                           // The separator is put in front of the old list so the current entry
                           // can be joined to it below.
                           sValue = "ε" + sValue;
                       }

                       pCookies.Expires = DateTime.Now.AddHours(1);
                       // The current entry is placed first, which keeps the list newest first.
                       sValue = cvalue + sValue;
                       pCookies.Values.Add("productId", sValue);
                       Response.Cookies.Add(pCookies);    //将Cookie添加到客户端
                   }
               }
               else
               {
                   // The cookie exists but has no productId key, so that key is written with just
                   // the current entry.
                   pCookies.Values.Add("productId", cvalue);  //在Cookie中添加信息并写入客户端
                   pCookies.Expires = DateTime.Now.AddHours(1);
                   Response.Cookies.Add(pCookies);
               }
           }
           // listpids stays null when the cookie was just created or had no productId key; the
           // list then shows only the current product. Otherwise it holds the entries read from
           // the request, so a newly added entry is not among them.
           if (listpids == null)
           {
               listpids = new[] { cvalue };
           }
           foreach (var t in listpids)
           {
               // The first and third fields are parsed with Convert.ToInt32 and the second is used
               // as the name.
               var items = t.Split('ψ');
               ProductList list = new ProductList
               {
                   ProductId = Convert.ToInt32(items[0]),
                   ProductName = items[1],
                   CategoryId = Convert.ToInt32(items[2])
               };
               productListView.Add(list);
           }
           return productListView;
       }

       #region 创建买物车对象

       /// <summary>
       /// A new cart line starts at quantity 1, with its line total equal to the unit price.
       /// </summary>
       private ShoppingProduct CreateSP(Product product)
       {
           return new ShoppingProduct
           {
               ProductId = product.ProductId,
               CategoryId =product.CategoryId,
               ProductName =product.ProductName,
               Quantity =1,
               SellPrice =Convert.ToDecimal(product.SellPrice),
               MinCount = Convert.ToDecimal(product.SellPrice)
           };

       }

       #endregion

   }
}
