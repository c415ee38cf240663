/*
 * Shows one news item, using its title as the page title, keywords and description.
 */
using System.Web.Mvc;
using MvcShop.Models.Repositories;
using MvcShop.Models;
using MvcShop.Models.ViewDataModels;

namespace MvcShop.MVC.Controllers
{
    public class NewsController : BaseController
    {
         
        private readonly INewsRepository<News> _newsRepository;
        public NewsController(INewsRepository<News> newsRepository)
        {
            _newsRepository = newsRepository;
        } 
        /// <summary>
        /// The year, month and day parameters are bound from the request, but only newsId picks the
        /// record.
        /// </summary>
        public ActionResult Index(int newsId,int year,int month,int day)
        {
            var news = _newsRepository.Find(newsId);
            this.Title = news.Title;
            this.Keywords = news.Title;
            this.Description = news.Title;
            return View(news);
        }
    }
}
