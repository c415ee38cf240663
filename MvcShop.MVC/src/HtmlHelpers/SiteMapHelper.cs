/*
 * Renders a site map, by default starting from SiteMap.RootNode, as nested ul/li links. Each
 * SiteMap overload forwards to the full one, which opens the outer list and lets WriteNode recurse
 * through the child nodes.
 */
namespace MvcShop.MVC.HtmlHelpers
{
    using System.IO;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.UI;
    using MvcShop.Models.ViewDataModels;

    /// <summary>
    /// The site map as nested lists of links; nodes shown only in the site map path are left out.
    /// </summary>
    public static class SiteMapHelper
    {
        public static string SiteMap(this HtmlHelper helper)
        {
            return SiteMap(helper, System.Web.SiteMap.RootNode, null);
        }

        public static string SiteMap(this HtmlHelper helper, SiteMapNode rootNode)
        {
            return SiteMap(helper, rootNode, null);
        }

        public static string SiteMap(this HtmlHelper helper, string cssClass)
        {
            return SiteMap(helper, System.Web.SiteMap.RootNode, cssClass);
        }

        public static string SiteMap(this HtmlHelper helper, SiteMapNode rootNode, string cssClass)
        {
            var writer = new HtmlTextWriter(new StringWriter());
            // The class goes only on the outer ul, since AddAttribute applies to the next tag that
            // is begun.
            if (!string.IsNullOrEmpty(cssClass)) writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            // With no root node, the result is an empty list.
            if (rootNode != null) WriteNode(writer, rootNode);
            writer.RenderEndTag();
            return writer.InnerWriter.ToString();
        }

        private static void WriteNode(HtmlTextWriter writer, SiteMapNode node)
        {
            var mvcNode = node as MvcSiteMapNode;
            // A node shown only in the site map path is skipped together with all of its children.
            if (mvcNode != null && mvcNode.Visibility == MvcSiteMapNodeVisibility.InSiteMapPathOnly) return;
            writer.RenderBeginTag(HtmlTextWriterTag.Li);
            // The href is queued before the a tag begins, so it lands on the link and not on the
            // li.
            writer.AddAttribute(HtmlTextWriterAttribute.Href, node.Url);
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            // The title is encoded, so markup in a title shows as text.
            writer.WriteEncodedText(node.Title);
            writer.RenderEndTag();
            // If every child is hidden, an empty nested ul is still written.
            if (node.HasChildNodes)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Ul);
                foreach (SiteMapNode child in node.ChildNodes) WriteNode(writer, child);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }
}
