/*
 * Repository over the ControllerActions entity set that adds a bulk delete by id to the shared
 * base repository.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MvcShop.Models.Repositories
{
    public class ControllerActionRepository : BaseRepositoryBase<ControllerAction>, IControllerActionRepository<ControllerAction>
    {
        public ControllerActionRepository()
        {
            EntitiesSetName = "ControllerActions";
        }

        public void Del(IEnumerable<int> values)
        {
            // The matching rows are materialized with ToList before any DeleteObject call, so the
            // query has finished before the context changes; all deletions are committed together
            // by one SaveChanges.
            var entities = EntitySet.Where(ContainsCriteria.ContainsExpression<ControllerAction, int>(c => c.ControllerActionId, values)).ToList();

            foreach (var entity in entities)
            {
                dataContext.DeleteObject(entity);
            }
            SaveChanges();
        }
    }
}
