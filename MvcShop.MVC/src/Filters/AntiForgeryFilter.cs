/*
 * Action filter that rejects a posted form when its encrypted tick value is missing, cannot be
 * read, or is older than the allowed number of minutes. The parameterless constructor uses
 * AntiForgeryFilterStandard.Default as the limit.
 */
using System;
using System.Web.Mvc;
using MvcShop.Extensions.Encryption;

namespace MvcShop.MVC.Filters
{
    public class AntiForgeryFilter : ActionFilterAttribute
    {
        private int _minutes;
        private long _ticks;

        AntiForgeryToken aft = new AntiForgeryToken();
        public AntiForgeryFilter()
            : this(Extensions.AntiForgeryFilterStandard.Default)
        {
        }
        public AntiForgeryFilter(int minutes)
        {
            _minutes = minutes;
        }
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var encryTicks = filterContext.HttpContext.Request.Form[AntiForgeryToken.TicksName];
            string dencryTicks;
            // A local, since the attribute instance is shared by concurrent requests.
            long ticks;
            try
            {
                // Errors from decryption are thrown again as new exceptions of the same type that
                // carry only the original message.
                dencryTicks = aft.DecrypTick(encryTicks);
            }
            catch (ArgumentException ae)
            {
                throw new ArgumentException(ae.Message);
            }
            catch (System.Security.Cryptography.CryptographicException ce)
            {
                throw new System.Security.Cryptography.CryptographicException(ce.Message);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            // A form value that is empty, or that decrypts to something that is not a number, is
            // refused as a bad token.
            if (!long.TryParse(dencryTicks, out ticks) || string.IsNullOrEmpty(encryTicks))
            {
                throw new HttpAntiForgeryException("Bad Anti-Forgery Token");
            }
            // The token's age is the current tick value minus the posted one. With _minutes = 20,
            // a 25-minute-old token gives TotalMinutes 25 > 20 and is refused, while one exactly
            // 20 minutes old passes.
            var span = new TimeSpan(aft.generateTicks() - ticks);
            if (span.TotalMinutes > _minutes)
            {
                throw new HttpAntiForgeryException("页面超时~!请刷新页面重试!");
            }
        }
    }
}
