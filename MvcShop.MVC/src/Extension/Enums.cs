/*
 * Extension that yields every declared value of an enum type T; the instance it is called on only
 * selects T, and its value is ignored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace MvcShop.MVC.Extension
{
    public static class Enums
    {
        /// <summary>
        /// Return the enumerator result.
        /// </summary>
        public static IEnumerable<T> Values<T>(this T en) where T : struct
        {
                // Because this is an iterator, a non-enum T throws on first enumeration, not at
                // the call.
                if (!typeof(T).IsEnum)
                {
                    throw new InvalidOperationException();
                }
                foreach (var item in Enum.GetValues(typeof(T)).Cast<T>())
                {
                    yield return item;
                }
        }
    }
        
}
