/*
 * Declares empty generic repository interfaces, one per kind of stored data, each only inheriting
 * IRepository<T> with T limited to reference types, so every repository can be implemented and
 * requested under its own name while sharing one set of operations.
 */
namespace MvcShop.Models.Repositories
{
    // Repositories that add nothing to IRepository<T>.
    public interface IUserAmountRepository<T> : IRepository<T> where T : class { }
    public interface IGiftCardRepository<T> : IRepository<T> where T : class { }
    public interface IProduct_propertyRepository<T> : IRepository<T> where T : class { }
    public interface IUserRoleRepository<T> : IRepository<T> where T : class { }
    public interface IRoleRepository<T> : IRepository<T> where T : class { }
    public interface IOrdersInfoRepository<T> : IRepository<T> where T : class { }
    public interface IHelpCategoryRepository<T> : IRepository<T> where T : class { }
    public interface IFavoriteRepository<T> : IRepository<T> where T : class { }
    public interface IDeliverRepository<T> : IRepository<T> where T : class { }
    public interface IControllerActionRoleRepository<T> : IRepository<T> where T : class { }
}
