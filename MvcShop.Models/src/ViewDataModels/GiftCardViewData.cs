/*
 * Holds paging, keyword, amount choices, parameters and gift-card data for gift-card views. The
 * model is built by chaining With methods from GiftCardView.Data, each of which sets one property
 * and returns the same instance.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;

namespace MvcShop.Models.ViewDataModels
{
    public class GiftCardViewData
    {
        public int PageIndex { get; set; }

        public int Count { get; set; }

        public int Total { get; set; }

        public string KeyWord { get; set; }

        /// <summary>
        /// Choices for an amount drop-down, as an MVC SelectList.
        /// </summary>
        public SelectList AmountList { get; set; }

        public Dictionary<string, object> Parameters { get; set; }

        public GiftCardViewData WithPageIndex(int pageIndex)
        {
            this.PageIndex = pageIndex;
            return this;
        }

        public GiftCardViewData WithCount(int count)
        {
            this.Count = count;
            return this;
        }

        public GiftCardViewData WithTotal(int pageSize)
        {
            // Same ceiling division as the product view data: Count 41 with pageSize 20 gives (41
            // + 19) / 20 = 3 pages, and an empty result still gives 1; call WithCount first, and
            // pageSize 0 throws.
            this.Total = Math.Max((Count + pageSize - 1) / pageSize, 1);
            return this;
        }

        public GiftCardViewData WithKeyWord(string keyWord)
        {
            this.KeyWord = keyWord;
            return this;
        }

        public GiftCardViewData WithAmountList(SelectList amountList)
        {
            this.AmountList = amountList;
            return this;
        }

        public GiftCardViewData WithParameters(Dictionary<string, object> parameters)
        {
            this.Parameters = parameters;
            return this;
        }

        public GiftCard GiftCard { get; set; }

        public GiftCardViewData WithGiftCard(GiftCard giftCard)
        {
            this.GiftCard = giftCard;
            return this;
        }

        public IEnumerable<GiftCard> GiftCards { get; set; }

        public GiftCardViewData WithGiftCards(IEnumerable<GiftCard> giftCards)
        {
            this.GiftCards = giftCards;
            return this;
        }
    }

    public static class GiftCardView
    {
        /// <summary>
        /// Returns a fresh instance on every read, so a chain never reuses earlier state.
        /// </summary>
        public static GiftCardViewData Data
        {
            get
            {
                return new GiftCardViewData();
            }
        }
    }
}
