/*
 * Coordinates panel refreshes for one page, with one instance per page kept in Page.Items and
 * panels registering during init. A full page load gets a script mapping each UpdateAreaID to its
 * wrapper element. A request carrying the available-panels header instead gets a JSON object of
 * inner markup for the requested panels only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.Script.Serialization;
using System.IO;

namespace MvcAjax
{
    internal class PageRequestManager
    {
        private PageRequestManager(Page page) 
        {
            m_page = page;
            m_page.InitComplete += (sender, args) => PageInitCompleted = true;

            // The mode is fixed here, when the first control on the page asks for the manager.
            if (IsAjaxRequest(m_page.Request))
            {
                // This replaces the page's normal child rendering, so the body holds only the JSON
                // written by RenderPageCallback.
                m_page.SetRenderMethodDelegate(new RenderMethod(RenderPageCallback));
            }
            else
            {
                m_page.PreRender += OnPagePreRender;
            }
        }

        private const string PageRequestManagerKey = "MvcAjax_PageRequestManager";
        private Page m_page;

        internal static PageRequestManager GetCurrent(Page page)
        {
            if (page == null) throw new ArgumentNullException("page");
            if (!page.Items.Contains(PageRequestManagerKey))
            {
                page.Items[PageRequestManagerKey] = new PageRequestManager(page);
            }
            return (PageRequestManager)page.Items[PageRequestManagerKey];
        }

        internal static bool IsAjaxRequest(HttpRequest request)
        {
            // Only the header's presence matters: an empty value still counts as AJAX, and then no
            // panel matches.
            return AvailablePanelsHeader(request) != null;
        }

        // FastCGI hosts carry header names as CGI variables and hand "MvcAjax_AvailablePanels" on
        // as "MvcAjax-AvailablePanels".
        private static string AvailablePanelsHeader(HttpRequest request)
        {
            return request.Headers["MvcAjax_AvailablePanels"] ?? request.Headers["MvcAjax-AvailablePanels"];
        }

        private static string[] GetAvailablePanels(HttpRequest request)
        {
            // For example, "a;b" yields {"a","b"}. This is called only on the AJAX path, where the
            // header is present.
            return AvailablePanelsHeader(request).Split(';');
        }

        private Dictionary<string, MvcAjaxPanel> m_mvcAjaxPanels;

        private Dictionary<string, MvcAjaxPanel> MvcAjaxPanels 
        { 
            get 
            {
                if (m_mvcAjaxPanels == null)
                {
                    m_mvcAjaxPanels = new Dictionary<string, MvcAjaxPanel>();
                }
                return m_mvcAjaxPanels;
            } 
        }

        internal void RegisterAjaxPanel(MvcAjaxPanel panel)
        {
            // Panels must register before InitComplete and need a non-empty, unique UpdateAreaID,
            // which is the key the client header names.
            if (PageInitCompleted) 
                throw new InvalidOperationException("Could not add MvcAjaxPanel after page initializing.");
            if (string.IsNullOrEmpty(panel.UpdateAreaID))
                throw new InvalidOperationException("MvcAjaxPanel's UpdateAreaID could not be null or empty.");
            if (MvcAjaxPanels.ContainsKey(panel.UpdateAreaID))
                throw new InvalidOperationException(string.Format("There's already an UpdateAreaID of value '{0}' in the page.", panel.UpdateAreaID));
            MvcAjaxPanels.Add(panel.UpdateAreaID, panel);
        }

        internal bool PageInitCompleted { get; private set; }

        private void OnPagePreRender(object sender, EventArgs args) 
        {
            // The same URL returns either a full page or JSON depending on a header, so neither
            // response is cached.
            m_page.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            var mvcScript = m_page.ClientScript.GetWebResourceUrl(typeof(PageRequestManager), "MvcAjax.MvcAjax.js");
            var serializer = new JavaScriptSerializer();
            var svrPanelIdsSb = new StringBuilder("window.mvcAjax.panels = {", 1000);

            int i = 0;
            foreach (var val in MvcAjaxPanels)
            {
                // With panels x and y this builds window.mvcAjax.panels =
                // {"x":document.getElementById("c1"),"y":document.getElementById("c2")}; and only
                // the last entry closes the object.
                svrPanelIdsSb
                    .Append(serializer.Serialize(val.Key))
                    .Append(":")
                    .Append("document.getElementById(")
                    .Append(serializer.Serialize(val.Value.ClientID))
                    .Append((++i) == MvcAjaxPanels.Count ? ")};" : "),");
            }
            var scriptFormat = "<script type='text/javascript' language='javascript' src='{0}'></script><script type='text/javascript' language='javascript'>{1}</script>";
            // Because the literal is added at PreRender, it renders after the page's existing
            // controls, so the panel wrappers come before the script.
            m_page.Controls.Add(new LiteralControl(string.Format(scriptFormat, mvcScript, svrPanelIdsSb.ToString())));
        }

        private void RenderPageCallback(HtmlTextWriter writer, Control control) 
        {
            m_page.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            var availablePanels = new HashSet<string>(GetAvailablePanels(m_page.Request));

            Dictionary<string, string> ajaxUpdatePanels = new Dictionary<string, string>();
            foreach (var panel in MvcAjaxPanels.Values) 
            {
                if (availablePanels.Contains(panel.UpdateAreaID)) 
                {
                    var outWriter = new StringWriter();
                    // IsAjaxRequest is true here, so the panel writes its children without the div
                    // or span wrapper.
                    panel.RenderControl(new HtmlTextWriter(outWriter));
                    ajaxUpdatePanels.Add(panel.UpdateAreaID, outWriter.ToString());
                }
            }
            var serializer = new JavaScriptSerializer();
            // For header "a" with panels a and b registered, the body is {"a":"<inner markup of
            // a>"}.
            writer.Write(serializer.Serialize(ajaxUpdatePanels));
        }
    }
}
