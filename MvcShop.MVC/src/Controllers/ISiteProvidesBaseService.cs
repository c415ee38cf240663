/*
 * Lets a controller expose a settable IBaseControllerService for site settings.
 */
using MvcShop.MVC.Services;

namespace MvcShop.MVC.Controllers
{
    public interface ISiteProvidesBaseService
    {
        IBaseControllerService BaseControllerService { get; set; }
    }
}
