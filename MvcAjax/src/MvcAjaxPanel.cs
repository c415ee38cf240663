/*
 * Marks a page region that can be refreshed on its own. During init it registers under its
 * UpdateAreaID. On full loads it renders inside an identifiable wrapper, and for AJAX responses it
 * renders only its inner markup.
 */
using System;
using System.Web.UI;

namespace MvcAjax
{
    public class MvcAjaxPanel : MvcAjaxControl
    {
        public MvcAjaxPanel() : base() { }

        public MvcAjaxPanelRenderMode RenderMode { get; set; }

        public string UpdateAreaID { get; set; }

        protected override void RenderChildren(HtmlTextWriter writer)
        {
            if (!IsAjaxRequest)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
                // Block is the default, because it is the enum's zero value.
                if (RenderMode == MvcAjaxPanelRenderMode.Block)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Div);
                }
                else
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Span);
                }
                base.RenderChildren(writer);
                writer.RenderEndTag();
            }
            else
            {
                base.RenderChildren(writer);
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // UpdateAreaID must already be set by this point, or registration throws.
            PageRequestManager.RegisterAjaxPanel(this);
        }
    }
}
