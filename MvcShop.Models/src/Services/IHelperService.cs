/*
 * DHelpList entries paged by page number and page size.
 */
using System.Collections.Generic;
using MvcShop.Models.ViewDataModels;
namespace MvcShop.Models.Services
{
    public interface IHelperService
    {
        IEnumerable<DHelpList> GetDHelpList(int page, int pageSize);
    }
}
