/*
 * Implements IMsCache on the single application-wide HttpRuntime.Cache, so every MsCache instance
 * reads and writes the same store. Get builds on TryGet, and the three Set overloads map onto
 * Cache.Insert with no expiry, an absolute expiry or a sliding expiry.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;

namespace MvcShop.Core.Architecture.Cache
{
    /// <summary>
    /// IMsCache over the ASP.NET cache (HttpRuntime.Cache).
    /// </summary>
    public class MsCache : IMsCache
    {
        private static System.Web.Caching.Cache InnerCache
        {
            get { return HttpRuntime.Cache; }
        }

        public int Count
        {
            get { return InnerCache.Count; }
        }

        public void Clear()
        {
            // The keys are copied into a list first so that the cache is not changed while it is
            // being enumerated.
            foreach (var key in InnerCache.Cast<DictionaryEntry>().Select(e => (string)e.Key).ToList())
            {
                InnerCache.Remove(key);
            }
        }

        public bool Contains(string key)
        {
            return InnerCache.Get(key) != null;
        }

        public T Get<T>(string key)
        {
            T value;
            TryGet(key, out value);
            return value;
        }

        public bool TryGet<T>(string key, out T value)
        {
            var item = InnerCache.Get(key);
            // No conversion is done here. A boxed int stored under the key and read as long gives
            // false and 0, and a missing key gives false and default(T).
            value = item is T ? (T)item : default(T);
            return item is T;
        }

        public void Set<T>(string key, T value)
        {
            // Insert replaces any value already stored under the same key.
            InnerCache.Insert(key, value);
        }

        public void Set<T>(string key, T value, DateTime absoluteExpiration)
        {
            InnerCache.Insert(key, value, null, absoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration);
        }

        public void Set<T>(string key, T value, TimeSpan slidingExpiration)
        {
            InnerCache.Insert(key, value, null, System.Web.Caching.Cache.NoAbsoluteExpiration, slidingExpiration);
        }

        public void Remove(string key)
        {
            InnerCache.Remove(key);
        }
    }
}
