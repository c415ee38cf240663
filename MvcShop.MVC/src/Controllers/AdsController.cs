/*
 * Serves advertisements as script snippets. SingleAd and ListAd each build an AdService for the
 * requested ad position id and wrap its HTML in a document.write call, so a page can embed an ad
 * with a script tag. Index and FreeAd only render their views.
 */
namespace MvcShop.MVC.Controllers
{
    using System;
    using System.Web;
    using System.Web.Mvc;
    using MvcShop.Core.Architecture.Cache;
    using MvcShop.MVC.Services;
    using MvcShop.Models;
    using MvcShop.Models.Repositories;
    using System.Linq.Expressions;

    public class AdsController : BaseController
    {
        private readonly IAdsRepository<Ads> _adsRepository;
        private readonly IAdPositionRepository<AdPosition> _adPRepository;
        private IMsCache _msCache;
        /// <summary>
        /// Dependencies are supplied by the Windsor controller factory registered in Global.asax.
        /// </summary>
        public AdsController(IAdPositionRepository<AdPosition> adPRepository,
                            IAdsRepository<Ads> adsRepository,
            IMsCache msCache)
        {
            _adsRepository = adsRepository;
            _adPRepository = adPRepository;
            _msCache = msCache;
        }

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult FreeAd(string mark)
        {
            return View();
        }

        public JavaScriptResult SingleAd(string id)
        {
            // A new AdService is built per request from the injected repositories and cache, keyed
            // by the position id. The site URL from BaseControllerService is passed along to the
            // HTML builder.
            return JavaScript("document.write('" + new AdService(_adPRepository, _adsRepository, _msCache, id).GetSingleAdHtmlContent(BaseControllerService.SiteUrl) + "');");
        }


        public JavaScriptResult ListAd(string id, int? num)
        {
            // num is forwarded unchanged, null included. The "ads" route maps
            // Ads/{action}/{id}/{num} with a numeric id, so /Ads/ListAd/5/3 gives id "5" and num
            // 3.
            return JavaScript("document.write('" + new AdService(_adPRepository, _adsRepository, _msCache, id).GetListAdHtmlContent(BaseControllerService.SiteUrl, num) + "');");
        }
    }
}
