/*
 * Cache entry whose ETag is a hash of its content, worked out the first time it is read.
 */
using MvcShop.Core.Extension;

namespace MvcShop.MVC.Handlers
{
    internal class HandlerCacheItem
    {
        private string _etag;
        public string Content { get; set; }
        public string ETag
        {
            get
            {
                // The hash is kept once set, so later changes to Content do not change ETag; empty
                // content gives no ETag.
                if (string.IsNullOrEmpty(_etag) && !string.IsNullOrEmpty(Content))
                {
                    _etag = Content.Hash();
                }
                return _etag;
            }
        }
    }
}
