/*
 * Binds the Product_property repository to the entity set named Product_properties. It adds no
 * members beyond its base.
 */
namespace MvcShop.Models.Repositories
{
    public class Product_propertyRepository : BaseRepositoryBase<Product_property>, IProduct_propertyRepository<Product_property>
    {
        public Product_propertyRepository()
        {
            EntitiesSetName = "Product_properties";
        }
    }
}
