/*
 * Flat view model for one controller action, its description and whether it is allowed.
 */
namespace MvcShop.Models.ViewDataModels
{
    public class FControllerAction
    {
        public int ControllerActionId { get; set; }
        public string Name { get; set; }
        public string ControlerName { get; set; }
        public string ActionDescription { get; set; }
        public bool IsAllowed { get; set; }
    }
}
