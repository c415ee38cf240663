/*
 * Holds the data a news page view needs and fills it through chained With methods, each of which
 * sets one value and returns the same instance. NewsView.Data starts each chain with a new object,
 * and WithCount must run before WithTotal because the page count is derived from Count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace MvcShop.Models.ViewDataModels
{

    public class NewsViewData : ViewDataBase
    {
        public int PageIndex { get; set; }
        public int Count { get; set; }
        public int Total { get; set; }
        public string KeyWord { get; set; }
        
        public News News { get; set; }
        public IEnumerable<News> Newss { get; set; }
        public IEnumerable<NewsList> NewsList { get; set; }

        public NewsViewData WithPageIndex(int pageIndex)
        {
            PageIndex = pageIndex;
            return this;
        }

        public NewsViewData WithCount(int count)
        {
            Count = count;
            return this;
        }

        /// <summary>
        /// Total is a page count, rounded up: Count 45 with pageSize 10 gives (45+9)/10 = 5, and
        /// Count 0 still gives 1, while a pageSize of 0 throws DivideByZeroException.
        /// </summary>
        public NewsViewData WithTotal(int pageSize)
        {
            Total = Math.Max((Count + pageSize - 1) / pageSize, 1);
            return this;
        }

        public NewsViewData WithKeyWord(string keyWord)
        {
            KeyWord = keyWord;
            return this;
        }

        public NewsViewData WithNews(MvcShop.Models.News news)
        {
            News = news;
            return this;
        }
        
        public NewsViewData WithNewss(IEnumerable<MvcShop.Models.News> newss)
        {
            Newss = newss;
            return this;
        }        

        public NewsViewData WithNewsList(IEnumerable<NewsList> newsList)
        {
            NewsList = newsList;
            return this;
        }
    }

    public static class NewsView
    {
        public static NewsViewData Data
        {
            get { return new NewsViewData(); }
        }
    }
}
