/*
 * Renders a category tree into an HTML string. Write picks the top-level categories, then
 * WriteCategories recurses through the flat list, opening one ul per level and one li per
 * category. The display mode decides which link and arrows each entry gets. The whole list is
 * scanned to find each category's children.
 */
namespace MvcShop.MVC.HtmlHelpers
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.UI;
    using MvcShop.Extensions;
    using MvcShop.Extensions.Html;
    using MvcShop.Models;
    using MvcShop.MVC.Areas.Admin.Controllers;

    /// <summary>
    /// Writes the categories as nested lists, children under their parent by Position. View links
    /// each category to its product list; Edit links it to the edit page and adds move arrows.
    /// </summary>
    public class CategoryWriter
    {
        private readonly IEnumerable<Category> _rootCategory;
        private readonly UrlHelper _urlHelper;
        private readonly CategoryDisplay _display;

        public CategoryWriter(IEnumerable<Category> rootCategory, UrlHelper urlHelper, CategoryDisplay display)
        {
            _rootCategory = rootCategory;
            _urlHelper = urlHelper;
            _display = display;
        }

        public string Write()
        {
            var htmlTextWriter = new HtmlTextWriter(new StringWriter());
            // A category is top-level when its ParentId matches no CategoryId in the list. For
            // example, A (id 1, parent 0) and B (id 2, parent 1) give ul, li A, ul, li B.
            WriteCategories(htmlTextWriter, _rootCategory.Where(c => !_rootCategory.Any(p => p.CategoryId == c.ParentId)));
            return htmlTextWriter.InnerWriter.ToString();
        }

        private void WriteCategories(HtmlTextWriter writer, IEnumerable<Category> categories)
        {
            // An empty level writes nothing, so leaf categories get no empty ul.
            if (!categories.Any()) return;
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            foreach (var category in categories.OrderBy(c => c.Position))
            {
                var id = category.CategoryId;
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                writer.Write(WriteCategory(category));
                // Children are written inside the parent's li before that li is closed, which
                // produces the nesting.
                WriteCategories(writer, _rootCategory.Where(c => c.ParentId == id));
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        private string WriteCategory(Category category)
        {
            // Every mode other than View, including Edit, gets the up and down arrow links after
            // the name.
            if (_display == CategoryDisplay.View) return WriteCategoryLink(category);
            return "{0} {1} {2}".With(WriteCategoryLink(category),
                _urlHelper.ToCategoriesUpArrowLink(category.CategoryId),
                _urlHelper.ToCategoriesDownArrowLink(category.CategoryId));
        }

        private string WriteCategoryLink(Category category)
        {
            // Edit mode links to the edit action; any other mode links to the category's product
            // list.
            var url = _display == CategoryDisplay.Edit
                ? _urlHelper.Of<CategoriseManageController>().Action(c => c.Edit, category.CategoryId)
                : _urlHelper.ToListProduct(category.CategoryId);
            // The name is HTML-encoded; the URL is not.
            return "<a href=\"{0}\">{1}</a>".With(url, HttpUtility.HtmlEncode(category.CategoryName));
        }
    }
}
