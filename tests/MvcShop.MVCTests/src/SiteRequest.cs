using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Web;
using System.Web.Hosting;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace MvcShop.MVC.Tests
{
    /// <summary>
    /// A GET request to the site (its web root, see Site) with the given request headers; keeps the
    /// status, headers and body that the application answers.
    /// </summary>
    public class SiteRequest : SimpleWorkerRequest
    {
        private readonly Dictionary<string, string> _requestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly MemoryStream _body = new MemoryStream();

        public SiteRequest(string page, string query, params string[] headers)
            : base(page, query, TextWriter.Null)
        {
            for (var i = 0; i < headers.Length; i += 2)
                _requestHeaders[headers[i]] = headers[i + 1];
            Context = new HttpContext(this);
        }

        public HttpContext Context { get; private set; }
        public int Status { get; private set; }
        public readonly Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Ends the response as the server does at the end of a request; returns the body as text, gunzipped when it was sent gzip-encoded.</summary>
        public string End()
        {
            new PrivateObject(Context.Response).Invoke("Flush", new[] { typeof(bool) }, new object[] { true });
            var body = new MemoryStream(_body.ToArray());
            var reader = Headers.ContainsKey("Content-Encoding") && Headers["Content-Encoding"] == "gzip"
                ? new StreamReader(new GZipStream(body, CompressionMode.Decompress)) : new StreamReader(body);
            return reader.ReadToEnd();
        }

        public override string GetKnownRequestHeader(int index)
        {
            return GetUnknownRequestHeader(GetKnownRequestHeaderName(index));
        }

        public override string GetUnknownRequestHeader(string name)
        {
            string value;
            return _requestHeaders.TryGetValue(name, out value) ? value : null;
        }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            Status = statusCode;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            Headers[GetKnownResponseHeaderName(index)] = value;
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            Headers[name] = value;
        }

        public override void SendResponseFromMemory(byte[] data, int length)
        {
            _body.Write(data, 0, length);
        }
    }
}
