/*
 * Simple actions that run an IUserRepository<User> against fixed data: fetching one record, adding
 * a hard-coded user, removing a fixed set of ids, and checking whether a user name exists. The
 * repository is supplied through the constructor, so it comes from whatever resolver builds
 * controllers.
 */
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using xVal.ServerSide;
namespace MvcShop.MVC.Controllers
{
    public class TestUserController : Controller
    {
        //
        // GET: /TestUser/
        public IUserRepository<User> _userRepository;
        public TestUserController(IUserRepository<User> userRepository)
        {
            _userRepository = userRepository;
        }
        public ActionResult Index()
        {
            // The record with id 6 is always the one shown.
            User user = _userRepository.Find(6);
            return View(user);
        }
        [Authorize]
        public ActionResult CreateUser()
        {
            var user = new User();
            user.UserName = "sampleuser";
            user.Password = "123456";
            user.Email = "sampleuser@mail.example";
            user.LastLoginIP = "192.168.0.220";
            user.LastLoginTime = System.DateTime.Now;
            user.LoginTimes = 1;
            // ReSharper disable PossibleMultipleEnumeration
            var errors = DataAnnotationsValidationRunner.GetErrors(user);
            if (errors.Any())
            {
                // The errors are copied into ModelState under the "user" prefix, so the Index view
                // can show them next to the fields of user.
                new RulesException(errors).AddModelStateErrors(ModelState, "user");
                return View("Index", user);
            }
            // The user is only saved when SaveChanges is called after Add.
            _userRepository.Add(user);
            _userRepository.SaveChanges();
            return RedirectToAction("Index");
        }
        [Authorize]
        public ActionResult DelAllUser()
        {
            int[] userid = new int[] { 2, 3, 4, 5 };
            // The ids 2 to 5 are passed to Del together in one call.
            _userRepository.Del(userid);
            return RedirectToAction("Index");
        }
        public ContentResult FindUser()
        {
            if (_userRepository.FindUserByName("demouser"))
            {
                return Content("demouser 存在");
            }
            else
            {
                return Content("demouser 不存在");
            }
        }
    }
}
