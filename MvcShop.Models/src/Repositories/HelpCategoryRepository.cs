/*
 * Repository for HelpCategory entities, naming the HelpCategories set itself.
 */
namespace MvcShop.Models.Repositories
{
    public class HelpCategoryRepository : BaseRepositoryBase<HelpCategory>, IHelpCategoryRepository<HelpCategory>
    {
        public HelpCategoryRepository()
        {
            EntitiesSetName = "HelpCategories";
        }
    }
}
