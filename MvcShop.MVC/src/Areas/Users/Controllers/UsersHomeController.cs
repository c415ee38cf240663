/*
 * Account area for the signed-in user. The dashboard shows the user's balance, favorites and
 * recent orders. Other actions give a paged favorites list and let the user add or remove one
 * favorite. Every page fills the one FrontUserManageViewData taken from UserManageView.Data and
 * exposed as FUMData. Duplicate or missing favorites send the user to the PageMessage view.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Web.Mvc;
using MvcShop.Extensions;
using MvcShop.Extensions.Encryption;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.Services;
using MvcShop.Models.ViewDataModels;
using MvcShop.MVC.Controllers;

namespace MvcShop.MVC.Areas.Users.Controllers
{
    public class UsersHomeController : BaseController
    {
        private const int pageSize = 40;
        private IFavoritesService _faService;
        private IOrdersService _ordService;
        private readonly IUserAmountRepository<UserAmount> _uARepository;
        private IFavoriteRepository<Favorite> _favRepository;
        private readonly FrontUserManageViewData _uMData;
        /// <summary>
        /// Set from User.Identity.Name at the start of each action before it is used.
        /// </summary>
        private string _userName;

        public UsersHomeController(IFavoritesService faService,
                                   IOrdersService ordService,
                                   IUserAmountRepository<UserAmount> uARepository,
                                   IFavoriteRepository<Favorite> favRepository)
        {
            _faService = faService;
            _ordService = ordService;
            _uARepository = uARepository;
            _favRepository = favRepository;
            _uMData = UserManageView.Data;
        }
        [Authorize]
        public ActionResult Index()
        {
            _userName = User.Identity.Name;
            WithTitle(_userName+"的账户");
            var criterion = new EqualCriteria("UserName", _userName); //获得用户名条件

            var aUser = _uARepository.Find(criterion).FirstOrDefault(); //默认用户名应该是唯一的
            string amount;
            if (aUser != null) 
            {
                // The balance is stored encrypted and decrypted here for display; a user with no
                // amount record is shown "0.00".
                var sm = new SymmetricMethod();
                amount = sm.Decrypto(aUser.Amount);
            }
            else
            {
                amount = "0.00";
            }
            FUMData.WithUserAmount(amount);
            //用户收藏
            var favorites = _faService.GetDefaultFavorites(_userName);
            FUMData.WithFProductList(favorites);
            //订单中心
            var ordersCenter = _ordService.GetDefaultOrders(_userName);
            FUMData.WithOrdersCenters(ordersCenter);
            return View(FUMData);
        }
        [Authorize]
        public ActionResult MyFavorites([DefaultValue(1)]int page)
        {
            _userName = User.Identity.Name;
            WithTitle(_userName + "的收藏");
            var criterion = new EqualCriteria("UserName", _userName);
            // The count comes from the favorites repository with the same user name the service
            // uses for the page, so the pager and the page agree.
            FUMData.WithPageIndex(page);
            FUMData.WithCount(_favRepository.Count(criterion));
            FUMData.WithTotal(pageSize);

            var favorites = _faService.GetUserFavorites(_userName, page, pageSize);
            FUMData.WithFProductList(favorites);
            return View(FUMData);
        }
         [Authorize]
        public ActionResult AddFavorites(int id)
        {
            _userName = User.Identity.Name;
            ICriteria criterion = new EqualCriteria("UserName", _userName);
            // The pair of user name and product id picks out one favorite, so a product is stored
            // at most once per user.
            criterion = criterion.And(new EqualCriteria("ProductId", id));
            var fav = _favRepository.Find(criterion).FirstOrDefault();
            // A new favorite is saved with the current time and the user lands on page 1 of the
            // list; an existing one gives a message page instead.
            if (fav == null)
            {
                fav= new Favorite
                {
                    ProductId=id,
                    UserName=_userName,
                    FavoriteTime=DateTime.Now,
                };
                _favRepository.Add(fav);
                _favRepository.SaveChanges();
                // The lambda names the target action and its page argument for the redirect.
                return this.RedirectToAction<UsersHomeController>(c=>c.MyFavorites(1));
            }
            return this.RedirectToAction<UsersHomeController>(c => c.PageMessage("您的收藏夹中已有这条记录。"));
        }
         [Authorize]
         public ActionResult DeleteFavorites(int id)
        {
            // Filtering on the current user's name means only that user's own favorites can be
            // found and removed.
            ICriteria criterion = new EqualCriteria("UserName", User.Identity.Name);
            criterion = criterion.And(new EqualCriteria("ProductId", id));
            var fav = _favRepository.Find(criterion).FirstOrDefault();
            if (fav != null)
            {
                 _favRepository.Del(fav);
                _favRepository.SaveChanges();
                // No page is passed, so MyFavorites falls back to its default of page 1.
                return RedirectToAction("MyFavorites");
            }
            return this.RedirectToAction<UsersHomeController>(c => c.PageMessage("删除不成功~！没有这条记录。"));
        }
        /// <summary>
        /// The text passed in is set as Message and shown under a fixed account-management title.
        /// </summary>
        public ActionResult PageMessage(string message)
        {
            this.WithTitle("用户账户管理");
            this.Message=message;
            return View();
        }

        public FrontUserManageViewData FUMData
        {
            get { return _uMData; }
        }
    }
}
