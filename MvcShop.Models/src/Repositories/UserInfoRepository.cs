/*
 * Repository for the UserInfos entity set that adds a bulk delete keyed on UserId.
 */
using System.Collections.Generic;
using System.Linq;

namespace MvcShop.Models.Repositories
{
    public class UserInfoRepository : BaseRepositoryBase<UserInfo>, IUserInfoRepository<UserInfo>
    {
        public UserInfoRepository()
        {
            EntitiesSetName = "UserInfos";
        }

        public void Del(IEnumerable<int> values)
        {
            // Rows are listed first, then each is marked deleted, and a single SaveChanges commits
            // them together.
            var entities = EntitySet.Where(ContainsCriteria.ContainsExpression<UserInfo, int>(c => c.UserId, values)).ToList();

            foreach (var entity in entities)
            {
                dataContext.DeleteObject(entity);
            }
            SaveChanges();
        }
    }
}
