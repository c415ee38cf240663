/*
 * Models for the view-management pages, where each derives from a base carrying the current path.
 */
using System.Collections.Generic;

namespace MvcShop.Models.ViewManage
{
  public class ViewManageViewModelBase
  {
    public string Path { get; set; }
  }

  public class ViewManageIndexViewModel : ViewManageViewModelBase
  {
    public List<string> Dict { get; set; }
    public List<string> Files { get; set; }
  }
}
