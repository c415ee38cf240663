/*
 * Reads the Categories entity set as a two-level navigation tree and reports the highest stored
 * Position. GetCNavigator loads the top-level categories, then runs one more query per top-level
 * category to fill its child list.
 */
using System.Collections.Generic;
using System.Linq;

namespace MvcShop.Models.Repositories
{
    public class CategoryRepository : BaseRepositoryBase<Category>, ICategoryRepository<Category>
    {
        public CategoryRepository()
        {
            EntitiesSetName = "Categories";
        }

        public IEnumerable<CategoryNavigator> GetCNavigator()
        {

            // Top level means ParentId equals 1. Both levels are sorted by Position, ascending.
            var listFirstRecord = from ca in this.EntitySet
                                  where ca.ParentId == 1
                                  orderby ca.Position
                                  select new CategoryNavigator { CategoryId = ca.CategoryId, CategoryName = ca.CategoryName };

            // The list is materialised here so that each item can be given its children inside the
            // loop.
            var categorys = listFirstRecord.ToList();
            foreach (var item in categorys)
            {
                var listSecondRecord = from cat in this.EntitySet
                                       where cat.ParentId == item.CategoryId
                                       orderby cat.Position
                                       select new CNode { CategoryId = cat.CategoryId, CategoryName = cat.CategoryName };

                item.CNode = listSecondRecord.ToList();
            }

            return categorys;
        }

        public int GetMaxPosition()
        {
            // Max over the nullable Position is null when the set is empty or every Position is
            // null. GetValueOrDefault then gives 0.
            var maxPosition = EntitySet.Max(c => c.Position).GetValueOrDefault();

            return maxPosition;
        }
    }
}
