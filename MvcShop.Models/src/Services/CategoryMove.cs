/*
 * Declares a category-move service with parameterless UpOne and DownOne methods.
 */
namespace MvcShop.Models.Services
{
    public class CategoryMove
    {
        public void UpOne()
        {
        }

        public void DownOne()
        {
        }
    }
}
