/*
 * Runs pages of MvcAjaxPanel controls through the ASP.NET pipeline in-process and checks the
 * captured response text. Render builds a SimpleWorkerRequest that writes into a StringWriter,
 * adds the MvcAjax_AvailablePanels header only when a panel list is given, and processes a
 * PanelPage. The tests expect a JSON object for a partial request, wrapped panels plus a script
 * map for a full render, and a failure when update area ids repeat or are empty.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcAjax;

namespace MvcAjax.Tests
{
    [TestClass]
    public class PartialUpdateTest
    {
        // A page with two panels, as a site's page declares them.
        class PanelPage : Page
        {
            readonly string[] ids;
            public PanelPage(params string[] ids) { this.ids = ids; }
            protected override void FrameworkInitialize()
            {
                base.FrameworkInitialize();
                foreach (var id in ids)
                {
                    // Each id gives a panel whose ID is the id plus "Panel" and whose content is
                    // "content " plus the id, so "a" yields aPanel containing "content a".
                    var panel = new MvcAjaxPanel { ID = id + "Panel", UpdateAreaID = id };
                    panel.Controls.Add(new LiteralControl("content " + id));
                    Controls.Add(panel);
                }
            }
        }

        class Request : SimpleWorkerRequest
        {
            readonly string panels;
            public Request(TextWriter output, string panels) : base("/", Environment.CurrentDirectory, "Default.aspx", "", output) { this.panels = panels; }
            public override string[][] GetUnknownRequestHeaders()
            {
                // A null list sends no header at all, which the tests treat as a full page
                // request.
                return panels == null ? new string[0][] : new[] { new[] { "MvcAjax_AvailablePanels", panels } };
            }
        }

        static string Render(string panels, params string[] ids)
        {
            var output = new StringWriter();
            var context = new HttpContext(new Request(output, panels));
            // Calling with no ids falls back to the two panels "a" and "b".
            new PanelPage(ids.Length == 0 ? new[] { "a", "b" } : ids).ProcessRequest(context);
            // The response is buffered, so without this flush the StringWriter could still be
            // empty when it is read.
            context.Response.Flush();
            return output.ToString();
        }

        [TestMethod]
        public void PartialRequestAnswersTheNamedPanelsAsJson()
        {
            // Asking for "b;unknown" must return only b: the unknown name is skipped and a is left
            // out.
            Assert.AreEqual("{\"b\":\"content b\"}", Render("b;unknown"));
        }

        [TestMethod]
        public void FullRenderWrapsPanelsAndMapsThemForTheScript()
        {
            var html = Render(null);
            StringAssert.Matches(html, new System.Text.RegularExpressions.Regex("<div id=\"aPanel\">\\s*content a\\s*</div>"));
            StringAssert.Contains(html, "WebResource.axd");
            StringAssert.Contains(html, "window.mvcAjax.panels = {\"a\":document.getElementById(\"aPanel\"),\"b\":document.getElementById(\"bPanel\")};");
        }

        [TestMethod]
        public void PanelsNeedUniqueUpdateAreaIds()
        {
            foreach (var ids in new[] { new[] { "a", "a" }, new[] { "" } })
            {
                // ProcessRequest wraps an exception thrown during the page's life in
                // HttpUnhandledException, so the InvalidOperationException is checked as the inner
                // one.
                var error = Assert.ThrowsExactly<HttpUnhandledException>(() => Render(null, ids));
                Assert.IsInstanceOfType(error.InnerException, typeof(InvalidOperationException));
            }
        }
    }
}
