/*
 * An action filter for conditional GET caching. If the browser's If-Modified-Since date lies
 * within Duration seconds of the current time, the filter answers 304 and the action never runs.
 * Otherwise it tags the response with an ETag and marks it cacheable for Duration.
 */
using System;
using System.Web.Mvc;
using MvcShop.Extensions;
namespace MvcShop.MVC.Filters
{
    public class ShopCacheAttribute : ActionFilterAttribute
    {
        private TimeSpan _cacheDuration;
        public int Duration { get; set; }

        /// <summary>
        /// C# sets named attribute arguments only after the constructor has run, so Duration is
        /// always 0 here. The 1800-second default is applied and then overwritten when an argument
        /// such as Duration = 60 is given.
        /// </summary>
        public ShopCacheAttribute()
        {
            if (Duration == 0)
            {
                Duration = 1800;
            }
            _cacheDuration = TimeSpan.FromSeconds(Duration);
        }
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // The time span is rebuilt on every request so that a Duration set after construction
            // takes effect. A Duration of 0 or less turns the filter off.
            if (Duration > 0)
            {
                _cacheDuration = TimeSpan.FromSeconds(Duration);
                var request = filterContext.HttpContext.Request;
                var response = filterContext.HttpContext.Response;

                //返回304,让浏览器加载缓存
                var modifiedSinceHeader = request.Headers["If-Modified-Since"];
                //判断客户端更换过来的时间：缓存时间之内的返回304，不再执行动作
                if (modifiedSinceHeader != null && TimeSpan.FromTicks(DateTime.Now.Ticks - DateTime.Parse(modifiedSinceHeader).Ticks) < _cacheDuration)
                {
                    // Example: with Duration 1800 and a header 600 seconds old, 600 < 1800, so a
                    // 304 is sent. Setting an EmptyResult stops the action from running.
                    response.StatusCode = 304;
                    response.StatusDescription = "Not Modified";
                    filterContext.Result = new EmptyResult();
                }
                else
                {
                    // The ETag is the current tick count, so each full response gets a new tag.
                    response.Cache.SetETag(DateTime.Now.Ticks.ToString());
                    filterContext.HttpContext.CacheResponseFor(_cacheDuration);
                }
            }
        }
    }
}
