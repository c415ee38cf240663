using System.Collections.Generic;
using System.Linq;

namespace MvcShop.Models.Repositories
{
    public class RemarkRepository : BaseRepositoryBase<Remark>, IRemarkRepository<Remark>
    {
        public RemarkRepository()
        {
            EntitiesSetName = "Remarks";
        }

        /// <summary>
        /// At most 20 reviews (RemarkType.评论) of the product, in no explicit order.
        /// </summary>
        public IList<Remark> DefaultListRemarks(int productId)
        {
            var query = EntitySet.Where(c => c.ProductId == productId && c.RemarkType == (int)RemarkType.评论).Take(20);
            
            return query.ToList();
        }
    }
}
