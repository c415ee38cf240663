/*
 * Adds a decimal orders total looked up by user name.
 */
namespace MvcShop.Models.Repositories
{
    public interface IOrderRepository<T> : IRepository<T> where T : class
    {
        decimal GetOrdersTotal(string userName);
    }
}
