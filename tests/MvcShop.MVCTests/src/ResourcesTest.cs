/*
 * Runs ResourcesHandler on SiteRequest contexts for resources.axd, where the name query picks an
 * entry from the settings. The first check covers a full answer. The second calls GetResources
 * directly with a hand-made ResourcesElement. The third replays the first answer's ETag and
 * expects a bodiless 304.
 */
using System;
using System.IO;
using System.Web;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.MVC.Handlers.Resources;

namespace MvcShop.MVC.Tests
{
    /// <summary>
    /// resources.axd?name=… as the site's Web.config sets it up: the handler, its "resourcesSettings" section and the files.
    /// </summary>
    [TestClass]
    public class ResourcesTest
    {
        [TestMethod]
        public void CssComesCombinedGzippedWithETagAndCacheHeaders()
        {
            // Both gzip and deflate are offered, and gzip is the one expected back.
            var request = new SiteRequest("resources.axd", "name=css", "Accept-Encoding", "gzip, deflate");
            new ResourcesHandler().ProcessRequest(request.Context);
            var body = request.End();

            Assert.AreEqual(200, request.Status);
            Assert.AreEqual("text/css", request.Headers["Content-Type"]);
            Assert.AreEqual("gzip", request.Headers["Content-Encoding"]);
            // Each file is followed by two newlines in the combined output, so the single file
            // Site.css comes back as its text plus "\n\n". The max-age of 31536000 seconds is 365
            // days.
            Assert.AreEqual(File.ReadAllText(Path.Combine(Site.Root, "Content/Site.css")) + "\n\n", body);
            Assert.IsFalse(string.IsNullOrEmpty(request.Headers["ETag"]));
            StringAssert.Contains(request.Headers["Cache-Control"], "public");
            StringAssert.Contains(request.Headers["Cache-Control"], "max-age=31536000");
        }

        [TestMethod]
        public void FilesOfAResourceAreJoined()
        {
            var request = new SiteRequest("resources.axd", "name=both");
            // Files holds names separated by semicolons. The empty entry between the two
            // semicolons adds nothing, so the result is Site.css twice, each with its trailing
            // newlines.
            var setting = new ResourcesElement { Name = "both", Directory = "~/Content", Files = "Site.css;;Site.css" };
            var css = File.ReadAllText(Path.Combine(Site.Root, "Content/Site.css")) + "\n\n";

            Assert.AreEqual(css + css, new ResourcesHandler_Accessor().GetResources(new HttpContextWrapper(request.Context), setting).Content);
        }

        [TestMethod]
        public void RepeatWithItsETagIsNotModified()
        {
            var first = new SiteRequest("resources.axd", "name=css");
            new ResourcesHandler().ProcessRequest(first.Context);
            first.End();

            // Sending the first answer's ETag as If-None-Match marks this request as a repeat of a
            // copy the client already holds.
            var repeat = new SiteRequest("resources.axd", "name=css", "If-None-Match", first.Headers["ETag"]);
            new ResourcesHandler().ProcessRequest(repeat.Context);

            // The 304 has an empty body but repeats the full answer's Cache-Control header, so the
            // client keeps caching for the same time.
            Assert.AreEqual("", repeat.End());
            Assert.AreEqual(304, repeat.Status);
            Assert.AreEqual(first.Headers["Cache-Control"], repeat.Headers["Cache-Control"]);
        }
    }
}
