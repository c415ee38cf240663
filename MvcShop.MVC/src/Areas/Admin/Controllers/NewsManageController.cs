/*
 * Manages news items for the admin area. ManageNews fills a shared view-data object for one page
 * of the list. GetNewsList answers a grid's POST with JSON holding total, page and rows, filtered
 * by ID or by a like-match on a chosen column and sorted by a posted column. Add and edit stamp
 * the current time, validate, write through the news repository and return to NManageNews.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.ViewDataModels;
using MvcShop.Extensions;
using xVal.ServerSide;

namespace MvcShop.MVC.Areas.Admin.Controllers
{
    public class NewsManageController : Controller
    {
        /// <summary>
        /// Page size used only by ManageNews; the grid endpoint takes its size from the rp
        /// argument.
        /// </summary>
        private const int pageSize = 40;
        private INewsRepository<News> _newsRepository;
        private NewsViewData _newsViewData;

        public NewsManageController(INewsRepository<News> newsRepository)
        {
            _newsRepository = newsRepository;
            // Every action on this controller works on this same object through NewsData, and the
            // With calls change it in place.
            _newsViewData = NewsView.Data;
            
        }

        //
        // /admin/NewsManage/ManageNews
        public ActionResult ManageNews(int? page)
        {
            var criteria = new NotEqualCriteria("NewsId", 0);
            var order = new Order(OrderType.Asc,"NewsId");
            // A missing page means page 1. The page index has to be set first, because the list
            // query below reads NewsData.PageIndex.
            NewsData.WithPageIndex(!page.HasValue ? 1 : Convert.ToInt32(page));
            NewsData.WithCount(_newsRepository.Count(criteria));
            // WithTotal is given the page size, 40.
            NewsData.WithTotal(pageSize);
            NewsData.WithNewsList(_newsRepository.FindAll( NewsData.PageIndex, pageSize));

            return View(NewsData);
        }

        /// <summary>
        /// Manage  news view
        /// </summary>
        /// <returns></returns>
        public ActionResult NManageNews()
        {
            return View();
        }


        //
        // /admin/NewsManage/GetNewsList
        [HttpPost]
        public ActionResult GetNewsList([DefaultValue(1)] int page,
                                        [DefaultValue(20)] int rp,
                                        [DefaultValue("NewsId")] string sortname,
                                        [DefaultValue("desc")] string sortorder,
                                        [DefaultValue(null)] string query,
                                        [DefaultValue("Title")] string qtype)
        {
            // Any sortorder other than exactly "asc" sorts descending.
            OrderType type = OrderType.Desc;
            if (sortorder == "asc")
                type = OrderType.Asc;
            // The NewsId != 0 criterion is the match-all default used when no usable query is
            // posted.
            ICriteria criteria = new NotEqualCriteria("NewsId", 0);
            int id;
            if (!string.IsNullOrEmpty(query))
            {
                if (qtype == "NewsId")
                {
                    // A query that is not a number leaves the match-all criterion in place; for
                    // example, query "abc" with qtype "NewsId" returns every row.
                    if (int.TryParse(query, out id))
                        criteria = new EqualCriteria(qtype, id);
                }
                else
                {
                    // Any other qtype does a like-match against the column name exactly as posted.
                    criteria = new LikeCriteria(qtype, query);
                }
            }
            var order = new Order(type, sortname);
            // The count uses the same criterion as the page query, so total reflects the filtered
            // rows, not the whole table.
            var count = _newsRepository.Count(criteria);
            var newsList = _newsRepository.Find(criteria, page, rp, order);
            var rows = from n in newsList
                       select new Rows
                       {
                           // Each row carries the ID plus cells in this fixed order: NewsId,
                           // Title, HeadLine, HighLight and DateTime as text.
                           id = n.NewsId,
                           cell = new object[]
							       {
							       n.NewsId, 
							       n.Title, 
							       n.HeadLine, 
							       n.HighLight,
                                   n.DateTime.ToString() 
							       }
                       };
            return Json(new
            {
                total = count,
                page = page,
                rows = rows
            });
        }

        //
        // /admin/NewsManage/AddNews
        public ActionResult AddNews()
        {
            // A new item's form starts with "IT" as its title.
            var news = new News
            {
                Title = "IT"
            };
            return View("Edit", news);
        }
        //
        // /admin/NewsManage/AddNews
        [AcceptVerbs(HttpVerbs.Post), ValidateInput(false)]
        public ActionResult AddNews([Bind(Exclude = "NewsId")]News news)
        {
            // The timestamp is set before validation, so it replaces any posted date and is part
            // of the validated object.
            news.DateTime = DateTime.Now;
            var brokenRules = DataAnnotationsValidationRunner.GetErrors(news);
            if (brokenRules.Any())
            {
                new RulesException(brokenRules).AddModelStateErrors(ModelState, "news");
                return View("Edit", news);
            }
            _newsRepository.Add(news);
            _newsRepository.SaveChanges();
            return RedirectToAction("NManageNews");
        }
        
        public ActionResult Edit(int id)
        {
            var news = _newsRepository.Find(id);
            return View(news);
        }

        [AcceptVerbs(HttpVerbs.Post), ValidateInput(false)]
        public ActionResult Edit(News news)
        {
            // Editing also overwrites the stored timestamp with the time of the save.
            news.DateTime = DateTime.Now;
            var brokenRules = DataAnnotationsValidationRunner.GetErrors(news);
            if (brokenRules.Any())
            {
                new RulesException(brokenRules).AddModelStateErrors(ModelState, "news");
                return View("Edit", news);
            }

            _newsRepository.Update(news.NewsId, news);
            _newsRepository.SaveChanges();
            return RedirectToAction("NManageNews");
        }

        public ActionResult Delete(int id)
        {
            _newsRepository.Del( _newsRepository.Find(id));
            _newsRepository.SaveChanges();
            return RedirectToAction("ManageNews");
        }
        public ActionResult Del(string newsId)
        {
            // newsId holds several IDs in one string, which ConvertIntList turns into the list of
            // rows to remove.
            var intList = newsId.ConvertIntList();
            _newsRepository.Del(intList);
            return RedirectToAction("NManageNews");
        }
        public NewsViewData NewsData
        {
            get
            {
                return _newsViewData;
            }
        }
    }
}
