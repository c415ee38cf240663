/*
 * Repository for ad entities, bound to the Adses entity set, with a projected list of every ad for
 * display.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using MvcShop.Models.ViewDataModels;


namespace MvcShop.Models.Repositories
{
    public class AdsRepository : BaseRepositoryBase<Ads>, IAdsRepository<Ads>
    {
        public AdsRepository()
        {
            EntitiesSetName = "Adses";
        }

        /// <summary>
        /// 广告列表
        /// </summary>
        /// <returns></returns>
        public IEnumerable<AdList> GetAdList()
        {
            // Projects each ad into an AdList holding only its id, mark, use flag and dates, and
            // ToList runs the query immediately.
            var adList = from ads in EntitySet
                              select new AdList {
                                  AdsId = ads.AdsId,
                                  Mark = ads.Mark,
                                  IsUsed = ads.IsUsed,
                                  AddDate = ads.AddDate,
                                  EndDate = ads.EndDate
                              };

            return adList.ToList();
        }
     
    }
}
