/*
 * Extends the generic repository with User lookup and delete by integer sequences, email and name
 * checks returning bool beside lookups returning User or an int id, and a paged, ordered listing.
 */
namespace MvcShop.Models.Repositories
{
    using System.Collections.Generic;

    public interface IUserRepository<T> : IRepository<T> where T : class
    {
        IEnumerable<User> Find(IEnumerable<int> values);

        void Del(IEnumerable<int> values);

        bool FindUserByEmail(string email);

        User GetUserByEmail(string email);

        bool FindUserByName(string name);

        User GetUserByName(string name);

        int GetUserIdByName(string name);

        IList<User> FindAll(int page, int pageSize, Order order);
    }
}
