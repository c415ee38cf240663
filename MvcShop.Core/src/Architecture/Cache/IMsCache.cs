/*
 * Defines the site cache: string keys with typed reads, where a miss is reported, and writes that
 * either never expire, expire at a fixed time or expire after a sliding idle time.
 */
using System;

namespace MvcShop.Core.Architecture.Cache
{
    /// <summary>
    /// 站点缓存：键为字符串，值为任意对象.
    /// </summary>
    public interface IMsCache
    {
        int Count { get; }
        void Clear();
        bool Contains(string key);
        T Get<T>(string key);
        bool TryGet<T>(string key, out T value);
        void Set<T>(string key, T value);
        void Set<T>(string key, T value, DateTime absoluteExpiration);
        void Set<T>(string key, T value, TimeSpan slidingExpiration);
        void Remove(string key);
    }
}
