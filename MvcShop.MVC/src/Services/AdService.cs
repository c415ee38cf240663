/*
 * Renders the HTML for one ad slot, identified by its mark. On construction it reads all ad
 * positions and all ads from the cache, or from the repositories on a miss, caching each list for
 * one day. It looks up the slot's type, Text or Image, from the positions. The two render methods
 * then pick active ads for the mark and emit links, or a placeholder link to the FreeAd page when
 * none are active.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using MvcShop.Core.Architecture.Cache;
using MvcShop.Models;
using MvcShop.Models.Repositories;

namespace MvcShop.MVC.Services
{
	public class AdService : IAdService
	{
		private readonly string _mark;
		private readonly IEnumerable<AdPosition> _adPProvider;
		private readonly IEnumerable<Ads> _adsProvider;
		private string _type = string.Empty;
		private readonly IMsCache _msCache;

		public AdService(IAdPositionRepository<AdPosition> adPRepository, IAdsRepository<Ads> adsRepository, IMsCache msCache, string mark)
		{
			_mark = mark;

			_msCache = msCache;

			// Cache keys AdPList and Adses are shared by every AdService, so new or edited ads can
			// take up to a day to show.
			if (!_msCache.TryGet("AdPList", out _adPProvider))
			{
				try
				{
					_adPProvider = adPRepository.FindAll();
					var expirTime = DateTime.Now.AddDays(1);
					_msCache.Set("AdPList", _adPProvider, expirTime);
				}
				catch (Exception ex)
				{
					// The rethrown exception keeps only the original message, not its type or
					// stack trace.
					throw new Exception(ex.Message);
				}
			}
			if (!msCache.TryGet("Adses", out _adsProvider))
			{
				try
				{
					_adsProvider = adsRepository.FindAll();
					var expirTime = DateTime.Now.AddDays(1);
					_msCache.Set("Adses", _adsProvider, expirTime);
				}
				catch (Exception ex)
				{
					throw new Exception(ex.Message);
				}
			}

			// If no position has this mark, _type stays empty and both render methods return an
			// empty string.
			var type = _adPProvider.Where(a => a.Mark == mark).Select(a => a.Type).FirstOrDefault();
			if (type != null)
			{
				_type = type;
			}

		}

		public string GetSingleAdHtmlContent(string siteUrl)
		{
			var s = new StringBuilder();
			// An ad counts as active when IsUsed is true and its EndDate is still in the future;
			// only the first such ad is shown.
			var adsContent = _adsProvider.Where(a => a.Mark == _mark && DateTime.Now <= a.EndDate && a.IsUsed == true).FirstOrDefault();
			// The type is compared with the enum's name case-insensitively, so stored values like
			// "text" or "TEXT" both match.
			if (_type.ToLower() == AdType.Text.ToString().ToLower())//文字类型
			{
				if (adsContent == null)
				{
					s.Append("<a href=\"" + siteUrl + "/Ads/FreeAd?mark=" + _mark + "\" target=\"_blank\">广告位招租中</a>");
				}
				else
				{
					s.Append("<a href=\"" + HttpUtility.HtmlAttributeEncode(adsContent.LinkUrl) + "\" target=\"_blank\">" + HttpUtility.HtmlEncode(adsContent.Text) + "</a>");
				}
			}
			else if (_type.ToLower() == AdType.Image.ToString().ToLower())
			{
				if (adsContent == null)
				{
					s.Append("<A href=\"" + siteUrl + "/Ads/FreeAd?mark=" + _mark + "\" target=\"_black\"><img src=\"" + siteUrl + "uploads/ads/images/picad_zz.gif\" class=\"adimg\" border=\"0\"/></a>");
				}
				else
				{
					s.Append("<a href=\"" + HttpUtility.HtmlAttributeEncode(adsContent.LinkUrl) + "\" target=\"_black\"><img src=\"" + siteUrl + HttpUtility.HtmlAttributeEncode(adsContent.ImageUrl) + "\" class=\"adimg\" border=\"0\"/></a>");
				}
			}
			return s.ToString();
		}

		public string GetListAdHtmlContent(string siteUrl, int? num)
		{
			var s = new StringBuilder();
			// A null num means take up to 100000 ads, which in practice means no limit. The query
			// is lazy, so it runs once for Count() and again in the foreach.
			var adsList = _adsProvider.Where(a => a.Mark == _mark && DateTime.Now <= a.EndDate && a.IsUsed == true).Take(num ?? 100000);
			if (_type.ToLower() == AdType.Text.ToString().ToLower())
			{
				if (adsList.Count() == 0)
				{
					s.Append("<li><a href=\"" + siteUrl + "Ads/FreeAd?mark=" + _mark + "\" target=\"_blank\">广告位招租中</a></li>");
				}
				else
				{
					foreach (var ads in adsList)
					{
						s.Append("<li><a href=\"" + HttpUtility.HtmlAttributeEncode(ads.LinkUrl) + "\" target=\"_blank\">" + HttpUtility.HtmlEncode(ads.Text) + "</a></li>");
					}
				}

			}
			else if (_type.ToLower() == AdType.Image.ToString().ToLower())
			{
				if (adsList.Count() == 0)
				{
					s.Append("<li><a href=\"" + siteUrl + "Ads/FreeAd?mark=" + _mark + "\" target=\"_black\"><img src=\"" + siteUrl + "uploads/ads/images/picad_zz.gif\" class=\"adimg\" border=\"0\"/></a></li>");

				}
				else
				{
					foreach (var ads in adsList)
					{
						// ImageUrl is appended to siteUrl, so stored image paths are relative to
						// the site root.
						s.Append("<li><a href=\"" + HttpUtility.HtmlAttributeEncode(ads.LinkUrl) + "\" target=\"_blank\"><img src=\"" + siteUrl + HttpUtility.HtmlAttributeEncode(ads.ImageUrl) + "\" class=\"adimg\" border=\"0\"/></a></li>");
					}
				}
			}
			return s.ToString();
		}
	}
}
