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
        /// At most 20 remarks of RemarkType 1 for the product, in no explicit order.
        /// </summary>
        public IList<Remark> DefaultListRemarks(int productId)
        {
            var query = EntitySet.Where(c => c.ProductId == productId && c.RemarkType == 1).Take(20);
            
            return query.ToList();
        }
    }
}
