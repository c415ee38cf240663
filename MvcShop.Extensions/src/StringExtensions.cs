using System.Collections.Generic;
using System.Linq;

namespace MvcShop.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// string.Format with the format as the receiver: "{0} - {1}".With(a, b).
        /// </summary>
        public static string With(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        /// <summary>
        /// "1,2,3" → 1, 2, 3; an entry that is not a number gives 0.
        /// </summary>
        public static List<int> ConvertIntList(this string value)
        {
            return value.Split(',').Select(s =>
            {
                int i;
                int.TryParse(s, out i);
                return i;
            }).ToList();
        }
    }
}
