/*
 * Serves the admin pages for gift cards: listing, filtering, batch-creating and deleting them. The
 * constructor takes the shared view data object from GiftCardView.Data and attaches the fixed list
 * of card amounts for the amount drop-down. Each list action fills that object with page index,
 * match count, page size and one page of cards from the gift card repository, ordered by
 * GiftCardId descending. Creation goes through CreateGiftCards, which builds the card objects; the
 * controller then saves each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using System.Collections;
using System.ComponentModel;
using MvcShop.MVC.Extension;
using MvcShop.Models.ViewDataModels;
using System.Security.Cryptography;


namespace MvcShop.MVC.Areas.Admin.Controllers
{
    public class GiftCardManageController : Controller
    {
        private const int pageSize = 40;
        private GiftCardViewData _giftCardData;
        private readonly IUserAmountRepository<UserAmount> _uARepository;
        private readonly IGiftCardRepository<GiftCard> _gCRepository;

        public GiftCardManageController(IUserAmountRepository<UserAmount> uARepository,
            IGiftCardRepository<GiftCard> gCRepository
            )
        {
            // Card face values offered in the amount drop-down; SelectList uses each number as
            // both its value and its text.
            int[] amountList={50,100,200,300,400,500,600,700,800,900,1000,1500,2000,2500,3000,3500,4000};
            _uARepository = uARepository;
            _gCRepository = gCRepository;


            _giftCardData = GiftCardView.Data;
            //create select list:50,100,200,300,400,500,600,700,800,900,1000,1500,2000,2500,3000,3500,4000
            GiftCardData.WithAmountList(new SelectList(amountList));

        }

        /// <summary>
        /// Lists only cards with IsUsed false, 40 per page, newest id first; page defaults to 1
        /// when absent.
        /// </summary>
        public ActionResult ManageGiftCards([DefaultValue(1)] int page)
        {
            var criteria = new EqualCriteria("IsUsed", false);
            var order = new Order(OrderType.Desc, "GiftCardId");
            GiftCardData.WithPageIndex(page);
            // The count uses the same criteria as the page query, so the pager's total matches the
            // filtered set.
            GiftCardData.WithCount(_gCRepository.Count(criteria));
            GiftCardData.WithTotal(pageSize);
            var gCList = _gCRepository.Find(criteria, page, pageSize, order);
            GiftCardData.WithGiftCards(gCList);
            return View(GiftCardData);
        }

        /// <summary>
        /// Filters always apply IsUsed and GiftCardValue; AmountList defaults to 50, so a request
        /// without it shows only 50-value cards. Card number and user name are added only when
        /// non-empty.
        /// </summary>
        public ActionResult SelectGiftCards([DefaultValue(1)] int page,
            string GiftCardNo,[DefaultValue(0)] int CreateTime,bool IsUsed,
            [DefaultValue(50)]int AmountList, string UserName)
        {

            var gcParameter = new Dictionary<string, object>();
            gcParameter.Add("IsUsed", IsUsed);
            ICriteria criteria = new EqualCriteria("IsUsed", IsUsed);

            // gcParameter keeps the values as submitted, so the view can echo them back into the
            // search form; the criteria use trimmed copies.
            gcParameter.Add("AmountList", AmountList);
            criteria = criteria.And(new EqualCriteria("GiftCardValue", AmountList));
            if (!string.IsNullOrEmpty(GiftCardNo))
            {
                gcParameter.Add("GiftCardNo", GiftCardNo);
                criteria = criteria.And(new EqualCriteria("GiftCardNo", GiftCardNo.Trim()));
            }
            if (!string.IsNullOrEmpty(UserName))
            {
                gcParameter.Add("UserName", UserName);
                criteria = criteria.And(new EqualCriteria("UserName", UserName.Trim()));
            }
            var order = new Order(OrderType.Desc, "GiftCardId");
            GiftCardData.WithPageIndex(page);
            GiftCardData.WithCount(_gCRepository.Count(criteria));
            GiftCardData.WithTotal(pageSize);
            GiftCardData.WithParameters(gcParameter);
            var gCList = _gCRepository.Find(criteria, page, pageSize, order);
            GiftCardData.WithGiftCards(gCList);
            // Reuses the ManageGiftCards view, so both actions share one template.
            return View("ManageGiftCards", GiftCardData);

        }

        [HttpPost]
        public ActionResult CreateGiftCard(int quantity,int AmountList)
        {
            // A quantity of zero or less creates nothing but still redirects.
            if (quantity > 0)
            {
                var giftCardList = CreateGiftCards.Create(quantity,AmountList);
                foreach (var gc in giftCardList)
                {
                    _gCRepository.Add(gc);
                    // Saving inside the loop commits each card on its own; cards saved before a
                    // failing one stay stored.
                    _gCRepository.SaveChanges();
                }
            }

            return RedirectToAction("ManageGiftCards");
        }

        public ActionResult DeleteGiftCard(int id)
        {
            // Loads the card by id, removes it and commits, then returns to the list.
            _gCRepository.Del(_gCRepository.Find(id));
            _gCRepository.SaveChanges();
            return RedirectToAction("ManageGiftCards");
        }

        public GiftCardViewData GiftCardData
        {
            get { return _giftCardData; }
        }
    }
    public static class CreateGiftCards
    {
        /// <summary>
        /// Builds cards in memory without saving them. Each card gets a GUID string as its number,
        /// an 8-character alphanumeric key and the given value. All cards in one batch share a
        /// single CreateTime.
        /// </summary>
        public static IList<GiftCard> Create(int quantity,int amount)
        {
            IList<GiftCard> giftCardList = new List<GiftCard>();
            RandomStrings RS = new RandomStrings();
            DateTime now = DateTime.Now;
            for (var i = 0; i < quantity; i++)
            {
                GiftCard gc = new GiftCard();
                gc.GiftCardNo = System.Guid.NewGuid().ToString();
                gc.GiftCardKey = RS.getRandomString(8);
                gc.GiftCardValue = amount;
                gc.CreateTime = now;
                giftCardList.Add(gc);
            }
            return giftCardList;
        }

    }

}
