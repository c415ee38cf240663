/*
 * Manages ads and ad positions for the admin area. An ad is validated with data annotations, an
 * optional uploaded image is stored under uploads/ads with a GUID file name, and the row is then
 * written through the ads repository. Ad positions are identified by their Mark. The SelectList of
 * positions used by the ad form is cached under "AdPList" for 30 minutes, and every add, edit or
 * delete of a position removes that entry so the next GetCacheAdP call reloads it from the
 * repository. Position actions answer with JSON status messages for script callers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.IO;

using MvcShop.Core.Architecture.Cache;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.ViewDataModels;
using xVal.ServerSide;

namespace MvcShop.MVC.Areas.Admin.Controllers
{
    public class AdsManageController : Controller
    {
        private IAdPositionRepository<AdPosition> _adPRepository;
        private IAdsRepository<Ads> _adsRepository;
        private IMsCache _msCache;

        public AdsManageController(IAdPositionRepository<AdPosition> adPRepository,
                                    IAdsRepository<Ads> adsRepository,
                                    IMsCache msCache)
        {
            _adPRepository = adPRepository;
            _adsRepository = adsRepository;
            _msCache = msCache;
        }
        public ActionResult ManageAds()
        {
            var model =_adsRepository.GetAdList();
            return View(model);
        }

        public ActionResult AddAds()
        {
            var model = new Ads();
            // The position dropdown uses Mark as the option value and Description as the text.
            ViewData["Select"] = GetCacheAdP();
            return View("EditAds", model);
        }

        [HttpPost,ValidateInput(false)]
        public ActionResult AddAds([Bind(Exclude = "AdsId")]Ads ads)
        {
            var brokenRules = DataAnnotationsValidationRunner.GetErrors(ads);
            if (brokenRules.Any())
            {
                // Errors are keyed under the "ads" prefix so they line up with the form's field
                // names.
                new RulesException(brokenRules).AddModelStateErrors(ModelState, "ads");
                return View("EditAds", ads);
            }

            // The upload folder is created on demand under the application base directory before
            // any file is saved into it.
            string imgPath = AppDomain.CurrentDomain.BaseDirectory + "uploads/ads/";
            if (!Directory.Exists(imgPath))
                Directory.CreateDirectory(imgPath);
            //hasFile
            if (Request.Files.Count > 0)
            {
                // The limit is 300 * 1024 = 307200 bytes, so a 307201-byte file is rejected before
                // anything is written.
                if (Request.Files[0].ContentLength > 300 * 1024)
                {
                    ModelState.AddModelError("ImageUrl", "上传图片大小不能超过300K。");
                    return View("EditAds", ads);
                }

                string type = Request.Files[0].ContentType;
                // Any other content type is skipped without an error: the ad is still saved and
                // keeps whatever ImageUrl was bound.
                if (type == "image/bmp" || type == "image/gif" || type == "image/pjpeg" || type == "image/jpeg" || type == "image/png")
                {
                    // The extension comes from the accepted image type, never from the file name.
                    string fileExtension = "." + type.Substring(6).Replace("pjpeg", "jpeg");
                    // For example, "image/pjpeg" gives Substring(6) = "pjpeg", which becomes
                    // ".jpeg", while "image/png" gives ".png". The GUID name keeps uploads from
                    // overwriting each other.
                    string fileName = Guid.NewGuid().ToString();
                    string fileFullName = fileName + fileExtension;
                    Request.Files[0].SaveAs(Path.Combine(imgPath, fileFullName));

                    // The path is stored relative and without a leading slash; EditAds and
                    // DeleteAds add "/" before MapPath to resolve it.
                    ads.ImageUrl = "uploads/ads/" + fileFullName;
                }
            }
            ads.AddDate = Convert.ToDateTime(ads.AddDate);
            ads.EndDate = Convert.ToDateTime(ads.EndDate);
            _adsRepository.Add(ads);
            _adsRepository.SaveChanges();
            return RedirectToAction("ManageAds");
        }

        public ActionResult EditAds(int id)
        {
            var ad = _adsRepository.Find(id);
            ViewData["Select"] = GetCacheAdP();
            return View(ad);
        }

        [ValidateInput(false)]
        [HttpPost]
        public ActionResult EditAds(Ads ads)
        {
            // Uses the same validation, size and type rules as AddAds, but AdsId is bound here
            // because Update uses it to pick the row.
            var brokenRules = DataAnnotationsValidationRunner.GetErrors(ads);
            if (brokenRules.Any())
            {
                new RulesException(brokenRules).AddModelStateErrors(ModelState, "ads");
                return View("EditAds", ads);
            }

            string imgPath = AppDomain.CurrentDomain.BaseDirectory + "uploads/ads/";
            if (!Directory.Exists(imgPath))
                Directory.CreateDirectory(imgPath);

            //如果选择了新文件上传，则拷贝替换服务器的旧文件，hasFile
            if (Request.Files.Count > 0)
            {
                if (Request.Files[0].ContentLength > 300 * 1024)
                {
                    ModelState.AddModelError("ImageUrl", "上传图片大小不能超过300K。");
                    return View("EditAds", ads);
                }

                string type = Request.Files[0].ContentType;
                if (type == "image/bmp" || type == "image/gif" || type == "image/pjpeg" || type == "image/jpeg" || type == "image/png")
                {
                    // The extension comes from the accepted image type, never from the file name.
                    string fileExtension = "." + type.Substring(6).Replace("pjpeg", "jpeg");
                    string fileName = Guid.NewGuid().ToString();
                    string fileFullName = fileName + fileExtension;
                    // The new file is saved before the old one is deleted, so a failing save
                    // leaves the previous image in place.
                    Request.Files[0].SaveAs(Path.Combine(imgPath, fileFullName));

                    string oldImgPath;
                    // At this point ImageUrl still holds the posted value, which is the ad's
                    // previous image path.
                    if (ads.ImageUrl != null)
                    {
                        //替换原图片url：只删除广告图片目录中的文件
                        oldImgPath = Path.GetFullPath(Server.MapPath("/" + ads.ImageUrl));

                        // A file is deleted only when its full path lies inside the ads upload
                        // folder. For example, "uploads/ads/x.png" resolves inside it and is
                        // removed, while "content/logo.png" resolves elsewhere and is kept.
                        if (oldImgPath.StartsWith(Path.GetFullPath(imgPath)) && System.IO.File.Exists(oldImgPath))
                        {
                            FileInfo file = new FileInfo(oldImgPath);
                            file.Delete();
                        }
                    }
                    ads.ImageUrl = "uploads/ads/" + fileFullName;
                }
            }
            ads.AddDate = Convert.ToDateTime(ads.AddDate);
            ads.EndDate = Convert.ToDateTime(ads.EndDate);
            // The row to change is picked by the posted AdsId, not by a route value.
            _adsRepository.Update(ads.AdsId, ads);
            _adsRepository.SaveChanges();
            return RedirectToAction("ManageAds");
        }

        public ActionResult HandleAds(int id)
        {
            var model = _adsRepository.Find(id);
            // Flips IsUsed, so each call switches the ad between on and off.
            model.IsUsed = model.IsUsed ? false : true;
            _adsRepository.Update(id, model);
            _adsRepository.SaveChanges();
            return RedirectToAction("ManageAds");
        }

        public ActionResult DeleteAds(int id)
        {
            var ads = _adsRepository.Find(id);

            // Uses the same containment check as EditAds, with the folder path rebuilt inline; the
            // image file goes before the row does.
            if (ads.ImageUrl != null)
            {
                string oldImgPath = Path.GetFullPath(Server.MapPath("/" + ads.ImageUrl));
                if (oldImgPath.StartsWith(Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "uploads/ads/")) && System.IO.File.Exists(oldImgPath))
                {
                    FileInfo file = new FileInfo(oldImgPath);
                    file.Delete();
                }
            }

            _adsRepository.Del(ads);
            _adsRepository.SaveChanges();
            return RedirectToAction("ManageAds");
        }

        #region AdPosition
        public ActionResult AdPList()
        {
            var adPList = _adPRepository.FindAll();
            //广告类型
            var adTypeList = Enum.GetValues(typeof(AdType)).Cast<AdType>().Select(adT => new
            {
                Value = adT.ToString(),
                Text = adT.ToString()
            });

            ViewData["adTypeList"] = new SelectList(adTypeList, "Value", "Text");
            return View(adPList);
        }

        /// <summary>
        /// 添加广告位 xVal.ServerSide
        /// </summary>
        /// <param name="adP"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AddAdP([Bind(Exclude = "AdPositionId")]AdPosition adP, int Redirect)
        {
            // Validation failures come back as a JSON status rather than a redisplayed form, so no
            // ModelState errors are set.
            var brokenRules = DataAnnotationsValidationRunner.GetErrors(adP);
            if (brokenRules.Any())
            {
                return Json(new { Status = "添加失败。请仔细检查您的输入，然后再试一次。" });
            }
            // A true result from CheckAdMark for the posted Mark stops the add, which keeps Mark
            // unique among positions.
            if (_adPRepository.CheckAdMark(adP.Mark))
            {
                return Json(new { Status = "添加失败。该广告位已经存在。" });
            }

            _adPRepository.Add(adP);
            _adPRepository.SaveChanges();
            // The cached dropdown is dropped so the next ad form lists the new position.
            _msCache.Remove("AdPList");
            // With Redirect equal to 0 the browser goes back to the list; any other value gets a
            // JSON reply instead.
            if (Redirect == 0)
            {
                return RedirectToAction("AdPList");
            }

            EqualCriteria equal = new EqualCriteria("Mark", adP.Mark);
            // The position is read back by Mark to return the stored row, since the bound object
            // had its AdPositionId excluded.
            AdPosition addressAdP = _adPRepository.Find(equal).FirstOrDefault();

            return Json(new { Status = "添加成功。", Result = "true", AdPosition = addressAdP });
        }


        [HttpPost]
        public ActionResult EditAdP(AdPosition adP)
        {
            var brokenRules = DataAnnotationsValidationRunner.GetErrors(adP);

            if (brokenRules.Any())
            {
                return Json(new { Status = "修改失败。请仔细检查您的输入，然后再试一次。" });
            }

            _adPRepository.Update(adP.AdPositionId, adP);
            _adPRepository.SaveChanges();
            _msCache.Remove("AdPList");

            return Json(new { Status = "修改成功。", Result = "true" });
        }

        public ActionResult DeleteAdP(int id)
        {
            var adP = _adPRepository.Find(id);
            // Ads whose Mark matches this position are deleted first, by criteria, and then the
            // position row is deleted.
            _adsRepository.Del(new EqualCriteria("Mark", adP.Mark));

            _adPRepository.Del(adP);
            _adPRepository.SaveChanges();
            _msCache.Remove("AdPList");

            // AllowGet is needed because this action is reached by GET and still answers with
            // JSON.
            return Json(new { Status = "删除成功。" }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 广告位缓存
        /// </summary>
        /// <returns></returns>
        public SelectList GetCacheAdP()
        {
            SelectList cacheObj;
            // On a miss all positions are loaded and cached for 30 minutes; add, edit and delete
            // of a position also clear the entry.
            if (!_msCache.TryGet("AdPList", out cacheObj))
            {
                var adPList = _adPRepository.FindAll();
                cacheObj = new SelectList(adPList, "Mark", "Description");

                var absoluteExpiration = DateTime.Now.AddMinutes(30);
                _msCache.Set("AdPList", cacheObj, absoluteExpiration);
            }

            return cacheObj;
        }
        #endregion
    }
}
