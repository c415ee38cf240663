/*
 * Guards method arguments. Each check throws ArgumentException or ArgumentOutOfRangeException
 * naming the argument when a string is blank, a time lies in the past or a span is not positive.
 */
using System;

namespace MvcShop.Core.Architecture
{
    /// <summary>
    /// 参数检查.
    /// </summary>
    public static class Check
    {
        public static class Argument
        {
            public static void IsNotEmpty(string argument, string argumentName)
            {
                // Null and whitespace-only strings count as blank, so " " fails the same way as
                // "".
                if (string.IsNullOrEmpty((argument ?? string.Empty).Trim()))
                {
                    throw new ArgumentException(string.Format("\"{0}\" cannot be blank.", argumentName), argumentName);
                }
            }

            public static void IsNotInPast(DateTime argument, string argumentName)
            {
                // The time is compared with Helper.SystemTime.Now(). A time equal to now passes,
                // and only an earlier time throws.
                if (argument < Helper.SystemTime.Now())
                {
                    throw new ArgumentOutOfRangeException(argumentName);
                }
            }

            public static void IsNotNegativeOrZero(TimeSpan argument, string argumentName)
            {
                // A zero span fails as well as a negative one.
                if (argument <= TimeSpan.Zero)
                {
                    throw new ArgumentOutOfRangeException(argumentName);
                }
            }
        }
    }
}
