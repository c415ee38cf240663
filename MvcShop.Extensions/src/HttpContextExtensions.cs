/*
 * Helpers for the response. One wraps the output filter to compress the body in an encoding the
 * client accepts; the other sets public cache headers for a given duration.
 */
using System;
using System.IO.Compression;
using System.Web;

namespace MvcShop.Extensions
{
    public static class HttpContextExtensions
    {
        /// <summary>
        /// Compresses the response with gzip or deflate, whichever the client accepts (gzip first).
        /// </summary>
        public static void CompressResponse(this HttpContextBase context)
        {
            // A missing header reads as empty, which means no compression. Lower-casing makes the
            // substring test case-insensitive.
            var acceptEncoding = (context.Request.Headers["Accept-Encoding"] ?? string.Empty).ToLowerInvariant();
            var response = context.Response;
            if (acceptEncoding.Contains("gzip"))
            {
                // The compressing stream wraps the current Filter, so the compressed bytes still
                // pass through that filter.
                response.Filter = new GZipStream(response.Filter, CompressionMode.Compress);
                response.AppendHeader("Content-Encoding", "gzip");
            }
            else if (acceptEncoding.Contains("deflate"))
            {
                response.Filter = new DeflateStream(response.Filter, CompressionMode.Compress);
                response.AppendHeader("Content-Encoding", "deflate");
            }
            else
            {
                return;
            }
            // Vary tells shared caches that the body depends on Accept-Encoding. It is added only
            // when compression was applied.
            response.AppendHeader("Vary", "Accept-Encoding");
        }

        /// <summary>
        /// Lets clients and proxies cache the response for the given time.
        /// </summary>
        public static void CacheResponseFor(this HttpContextBase context, TimeSpan duration)
        {
            var cache = context.Response.Cache;
            cache.SetCacheability(HttpCacheability.Public);
            // Expires is computed from local time, and max-age is the same duration expressed in
            // seconds.
            cache.SetExpires(DateTime.Now.Add(duration));
            cache.SetMaxAge(duration);
        }
    }
}
