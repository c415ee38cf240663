/*
 * Repository over the OnlinePolls set. GetDefault returns the poll with the largest OnlinePollId,
 * taken to be the newest one.
 */
using System.Linq;

namespace MvcShop.Models.Repositories
{
    public class OnlinePollRepository : BaseRepositoryBase<OnlinePoll>, IOnlinePollRepository<OnlinePoll>
    {
        public OnlinePollRepository()
        {
            EntitiesSetName = "OnlinePolls";
        }

        public OnlinePoll GetDefault()
        {
            var queryFirst = from c in EntitySet
                             orderby c.OnlinePollId descending
                             select c;

            // FirstOrDefault gives null when no poll exists.
            return queryFirst.FirstOrDefault();
        }
    }
}
