using System.Text;
using System.Web.Mvc;

namespace MvcShop.Models.ViewManage
{
    /// <summary>
    /// Holds a file's name, its text content and the Encoding that goes with that content. IsEdit
    /// marks edit mode.
    /// </summary>
    public class ViewManageFileEditViewModel : ViewManageViewModelBase
    {
        /// <summary>
        /// 路径
        /// </summary>

        public string Filename { get; set; }

        /// <summary>
        /// 编码形式
        /// </summary>
        public Encoding Encoding { get; set; }

        /// <summary>
        /// 是否编辑
        /// </summary>
        public bool IsEdit { get; set; }

        /// <summary>
        /// 文件内容
        /// </summary>
        public string Content { get; set; }

    }
}
