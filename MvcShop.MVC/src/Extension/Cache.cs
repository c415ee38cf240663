/*
 * Gives code without injected dependencies a static entry point to the application cache. Every
 * member resolves the IMsCache registered under the name "msCache" from MvcApplication.Container.
 * It checks its arguments with Check.Argument and then forwards the call. It works only after
 * RegisterIoc has built the container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using MvcShop.Core.Architecture.Cache;
using MvcShop.Core.Extension;
using MvcShop.Core.Architecture;

namespace MvcShop.MVC.Extension
{
    public static class Cache
    {
        /// <summary>
        /// Resolved on every access rather than stored, so each call gets whatever instance the
        /// container registration hands out.
        /// </summary>
        private static IMsCache InternalCache
        {
            [DebuggerStepThrough]
            get { return MvcApplication.Container.Resolve<IMsCache>("msCache"); }
        }

        /// <summary>
        /// 缓存的数量.
        /// </summary>
        public static int Count
        {
            [DebuggerStepThrough]
            get { return InternalCache.Count; }
        }

        /// <summary>
        /// 清除所有缓存.
        /// </summary>
        [DebuggerStepThrough]
        public static void Clear()
        {
            InternalCache.Clear();
        }

        /// <summary>
        /// 判断缓存是否包含指定键的项.
        /// </summary>
        /// <param name="key">缓存的键.</param>
        [DebuggerStepThrough]
        public static bool Contains(string key)
        {
            // An empty key fails the argument check before the cache is touched; every member
            // below does the same.
            Check.Argument.IsNotEmpty(key, "key");

            return InternalCache.Contains(key);
        }

        /// <summary>
        /// 返回一个指定键的缓存项，不存在时为defaultValue.
        /// </summary>
        /// <typeparam name="T">缓存对象类型.</typeparam>
        /// <param name="key">缓存的键.</param>
        [DebuggerStepThrough]
        public static T Get<T>(string key)
        {
            Check.Argument.IsNotEmpty(key, "key");

            // What a missing key returns depends on the IMsCache implementation. TryGet is the way
            // to tell a miss from a stored default value.
            return InternalCache.Get<T>(key);
        }

        /// <summary>
        /// 返回一个指定键的缓存项，存在时返回true, 否则返回false.
        /// </summary>
        /// <typeparam name="T">缓存对象类型.</typeparam>
        /// <param name="key">缓存的键.</param>
        /// <param name="value">缓存的值.</param>
        [DebuggerStepThrough]
        public static bool TryGet<T>(string key, out T value)
        {
            Check.Argument.IsNotEmpty(key, "key");

            return InternalCache.TryGet<T>(key, out value);
        }

        /// <summary>
        /// 设置一个没有失效时间的缓存项，如果缓存项已存在则替换.
        /// </summary>
        /// <typeparam name="T">缓存对象类型.</typeparam>
        /// <param name="key">缓存的键.</param>
        /// <param name="value">缓存的值.</param>
        [DebuggerStepThrough]
        public static void Set<T>(string key, T value)
        {
            Check.Argument.IsNotEmpty(key, "key");

            // Stored with no expiry, so the item stays until Remove or Clear drops it.
            InternalCache.Set<T>(key, value);
        }

        /// <summary>
        /// 设置一个绝对时间过期的缓存项，如果缓存项已存在则替换.
        /// </summary>
        /// <typeparam name="T">缓存对象类型.</typeparam>
        /// <param name="key">缓存的键.</param>
        /// <param name="value">缓存的值.</param>
        /// <param name="absoluteExpiration">绝对时间.</param>
        [DebuggerStepThrough]
        public static void Set<T>(string key, T value, DateTime absoluteExpiration)
        {
            Check.Argument.IsNotEmpty(key, "key");
            // An expiry already in the past is rejected, so callers compute it from the current
            // time, e.g. DateTime.Now.AddDays(1).
            Check.Argument.IsNotInPast(absoluteExpiration, "absoluteExpiration");

            InternalCache.Set<T>(key, value, absoluteExpiration);
        }

        /// <summary>
        /// 设置一个滑动过期的缓存项，如果缓存项已存在则替换.
        /// </summary>
        /// <param name="key">缓存的键.</param>
        /// <param name="value">缓存的值.</param>
        /// <param name="slidingExpiration">滑动时间.</param>
        [DebuggerStepThrough]
        public static void Set<T>(string key, T value, TimeSpan slidingExpiration)
        {
            Check.Argument.IsNotEmpty(key, "key");
            // A zero or negative sliding window is rejected before the cache is touched.
            Check.Argument.IsNotNegativeOrZero(slidingExpiration, "absoluteExpiration");

            InternalCache.Set<T>(key, value, slidingExpiration);
        }

        /// <summary>
        /// 移除指定键的所有项.
        /// </summary>
        /// <param name="key">缓存的键.</param>
        [DebuggerStepThrough]
        public static void Remove(string key)
        {
            Check.Argument.IsNotEmpty(key, "key");

            InternalCache.Remove(key);
        }
    }
}
