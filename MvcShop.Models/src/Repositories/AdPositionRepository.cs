/*
 * Repository for ad position entities, bound to the AdPositions set by its constructor.
 */
using System;
using System.Linq.Expressions;
using System.Linq;
using MvcShop.Models.ViewDataModels;

namespace MvcShop.Models.Repositories
{
    public class AdPositionRepository: BaseRepositoryBase<AdPosition>, IAdPositionRepository<AdPosition>
    {
        public AdPositionRepository()
        {
            EntitiesSetName = "AdPositions";
        }
         
        /// <summary>
        /// 确认广告位置能添加
        /// </summary>
        /// <returns></returns>
        public bool CheckAdMark(string mark)
        {
            // Counts the rows with an equal Mark, so any count above zero, such as 1, returns
            // true.
            int count = EntitySet.Count(c=>c.Mark == mark);
            return count > 0;
        }
    }
}
