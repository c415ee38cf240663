/*
 * Adds GetDefault, which returns one OnlinePoll, to the generic repository.
 */
namespace MvcShop.Models.Repositories
{
    public interface IOnlinePollRepository<T> : IRepository<T> where T :class
    {
        OnlinePoll GetDefault();
    }
}
