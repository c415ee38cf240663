/*
 * Decides whether a role may run a controller action by using access rules stored in the database.
 * The ControllerActions and ControllerActionRoles tables are each read in full and kept in the
 * shared IMsCache for 30 minutes. After that, checks run in memory until the entries expire.
 * IsAllowed finds the rule row that applies to the request and hands it to isAllowed, which weighs
 * the row's flags and its per-role entries. A null role means a caller with no role.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvcShop.Core.Architecture.Cache;
using MvcShop.Models;
using MvcShop.Models.Repositories;
namespace MvcShop.MVC.Services
{
    public static class AccountService
    {
        /// <summary>
        /// Every read of this property creates a new data context, and it is used only when a cache
        /// entry is missing.
        /// </summary>
        private static LorviZaEntities1 Service
        {
            get { return BaseRepository.CreateDataContext(); }
        }

        /// <summary>
        /// The cache is resolved from the application container by the key "msCache" on every
        /// access.
        /// </summary>
        private static IMsCache MsCache
        {
            get { return MvcApplication.Container.Resolve<IMsCache>("msCache"); }
        }

        public static bool IsAllowed(Role role, string controllerName, string actionName)
        {
            IEnumerable<ControllerAction> controlerActions;
            if (!MsCache.TryGet("ControllerActions", out controlerActions))
            {
                try
                {
                    controlerActions = Service.ControllerActions.ToList();
                    var absoluteTime = DateTime.Now.AddMinutes(30);
                    // The absolute expiry means changes to the rules table show up within at most
                    // 30 minutes.
                    MsCache.Set("ControllerActions", controlerActions, absoluteTime);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            // Controller rows and action rows share the same table. IsControler tells them apart,
            // and action rows name their controller in ControlerName.
            var controller = controlerActions.Where(c => c.Name == controllerName).Where(c => c.IsControler).FirstOrDefault();
            if (controller != null)
            {
                var ca = controlerActions.Where(c => c.Name == actionName).Where(c => c.IsControler == false).Where(c => c.ControlerName == controllerName).FirstOrDefault();
                // A matching action row takes precedence. Without one, the controller row's rules
                // apply to every action of that controller.
                return ca == null ? isAllowed(role, controller) : isAllowed(role, ca);
            }
            // Controllers with no rule row are open to everyone.
            return true;
        }

        /// <summary>
        /// The checks run in order and the first one that decides wins. IsAllowedNoneRoles admits
        /// anyone, even a null role. IsAllowedAllRoles admits any non-null role. Otherwise the
        /// per-role rows for this action are used.
        /// </summary>
        public static bool isAllowed(Role role, ControllerAction controllerAction)
        {
            IEnumerable<ControllerActionRole> cacheControllerActionRoles;
            var cacheKey = "ControllerActionRoles";
            if (!MsCache.TryGet(cacheKey, out cacheControllerActionRoles))
            {
                try
                {
                    cacheControllerActionRoles = Service.ControllerActionRoles.ToList();
                    var absoluteTime = DateTime.Now.AddMinutes(30);
                    MsCache.Set(cacheKey, cacheControllerActionRoles, absoluteTime);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            if (controllerAction.IsAllowedNoneRoles)
            {
                return true;
            }
            if (controllerAction.IsAllowedAllRoles)
            {
                if (role == null)
                {
                    return false;
                }
                return true;
            }
            var controllerActionRole =
                cacheControllerActionRoles
                .Where(c => c.ControlerActionId == controllerAction.ControllerActionId)
                .ToList();
            // When an action has no per-role rows at all, everyone is allowed.
            if (controllerActionRole.Count == 0)
            {
                return true;
            }
            // Example: there are rows for role 1 with IsAllowed true and role 2 with IsAllowed
            // false. Role 1 gives true, role 2 gives false, role 3 has no row and gives false, and
            // a null role gives false.
            var finalControllerActionRole = role == null ? null : controllerActionRole.Find(c => c.RoleId == role.RoleId);
            if (finalControllerActionRole == null)
            {
                return false;
            }
            if (finalControllerActionRole.IsAllowed)
            {
                return true;
            }
            return false;
        }
    }
}
