using System;

namespace MvcShop.Core.Helper
{
    /// <summary>
    /// 当前时间; tests may replace Now.
    /// </summary>
    public static class SystemTime
    {
        public static Func<DateTime> Now = () => DateTime.Now;
    }
}
