/*
 * Repository for Helper entities over the Helpers set, adding a paged list that projects only id
 * and name.
 */
using System.Collections.Generic;
using System.Linq;
using MvcShop.Models.ViewDataModels;

namespace MvcShop.Models.Repositories
{
  public class HelperRepository : BaseRepositoryBase<Helper>, IHelperRepository<Helper>
  {
    public HelperRepository()
    {
      EntitiesSetName = "Helpers";
    }

    /// <summary>
    /// Orders newest first by HelperId; page is 1-based, so page 2 with pageSize 10 skips 10 rows
    /// and returns up to 10 HelpList items.
    /// </summary>
    public IEnumerable<HelpList> GetHelpList(int page, int pageSize)
    {
      var helperList = from hl in this.EntitySet
                       orderby hl.HelperId descending
                       select new HelpList { HelperId = hl.HelperId, HelperName = hl.HelperName };
      return helperList.Skip((page - 1) * pageSize).Take(pageSize).ToList();
    }
  }
}
