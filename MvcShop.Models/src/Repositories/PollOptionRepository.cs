/*
 * Repository for poll options in the PollOptions set, with two batch operations keyed by lists of
 * PollOptionId. One deletes the matching options and the other adds one vote to each. Both load
 * the matching rows with a contains filter, change them in memory and then commit once through
 * SaveChanges.
 */
using System.Linq;
using System.Collections.Generic;
using MvcShop.Models.ViewDataModels;
using System.Linq.Expressions;

namespace MvcShop.Models.Repositories
{
    public class PollOptionRepository: BaseRepositoryBase<PollOption>, IPollOptionRepository<PollOption>
    {
        public PollOptionRepository()
        {
            EntitiesSetName = "PollOptions";
        }

        public void Del(IEnumerable<int> values)
        {
            // 通过批量PollOptionId来得到PollOption collections
            IEnumerable<PollOption> polloptions =  EntitySet.Where(ContainsCriteria.ContainsExpression<PollOption, int>(c => c.PollOptionId,values)).ToList();
            foreach (PollOption p in polloptions)
            {
                dataContext.DeleteObject(p);
            }
            SaveChanges();
        }
        
        // 更新具体某项的票数 +1票
        public void UpdataBallots(IEnumerable<int> values)
        {
            // 通过批量PollOptionId来得到PollOption collections
            IEnumerable<PollOption> polloptions = EntitySet.Where(ContainsCriteria.ContainsExpression<PollOption, int>(c => c.PollOptionId, values)).ToList();
            foreach (PollOption p in polloptions)
            {
                // Ids with no match are skipped, and a duplicated id still adds one vote, because
                // each matching row is loaded only once.
                p.Ballots = p.Ballots + 1;
                Update(p.PollOptionId, p);
            }
            SaveChanges();
        }
    }
}
