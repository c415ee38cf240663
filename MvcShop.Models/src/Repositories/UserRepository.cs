/*
 * Repository over the Users entity set with lookups by id list, email and user name, a bulk
 * delete, and paged listing. Each query runs against the base class's EntitySet, while Del marks
 * rows on dataContext and commits once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MvcShop.Models.Repositories
{
    public class UserRepository : BaseRepositoryBase<User>, IUserRepository<User>
    {
        public UserRepository()
        {
            EntitiesSetName = "Users";
        }

        public IEnumerable<User> Find(IEnumerable<int> values)
        {
            var entities = EntitySet.Where(ContainsCriteria.ContainsExpression<User, int>(c => c.UserId, values)).ToList();
            return entities;
        }

        public void Del(IEnumerable<int> values)
        {
            var entities = EntitySet.Where(ContainsCriteria.ContainsExpression<User, int>(c => c.UserId, values)).ToList();

            foreach (var entity in entities)
            {
                dataContext.DeleteObject(entity);
            }
            SaveChanges();
        }

        /// <summary>
        /// True when at least one user has exactly this email, since any nonzero count counts as
        /// found.
        /// </summary>
        public bool FindUserByEmail(string email)
        {
            var count = EntitySet.Count(c => c.Email == email);

            return count != 0;
        }

        /// <summary>
        /// Returns the first user with this email, or null when none match.
        /// </summary>
        public User GetUserByEmail(string email)
        {
            var user = EntitySet.FirstOrDefault(c => c.Email == email);

            return user;
        }

        public bool FindUserByName(string name)
        {
            var count = EntitySet.Count(c => c.UserName == name);

            return count != 0;
        }

        public User GetUserByName(string name)
        {
            var user = EntitySet.FirstOrDefault(c => c.UserName == name);

            return user;
        }

        /// <summary>
        /// Returns 0 when no user has this name, because FirstOrDefault on an int sequence yields
        /// the default.
        /// </summary>
        public int GetUserIdByName(string name)
        {
            int userId = EntitySet.Where(c => c.UserName == name).Select(c => c.UserId).FirstOrDefault();

            return userId;
        }

        /// <summary>
        /// Pages are 1-based after orderExpr sorts the set: page 3 with pageSize 10 skips 20 rows
        /// and takes the next 10.
        /// </summary>
        public IList<User> FindAll(int page, int pageSize, Order orderExpr)
        {
            return ToList(orderExpr.OrderFrom(EntitySet).Skip((page - 1) * pageSize).Take(pageSize));
        }
    }
}
