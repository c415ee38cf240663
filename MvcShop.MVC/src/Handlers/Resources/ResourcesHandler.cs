/*
 * HTTP handler that serves a named bundle of text files, chosen by the "name" query string value.
 * The name is looked up in the resources configuration section, and the element's settings are
 * merged with section-wide values. The listed files are then read, joined, and cached under a key
 * built from the name. The text is written with the configured content type, optional compression
 * and cache headers, while a matching If-None-Match gets a 304 with no body. Unknown names or
 * bundles with no content produce an empty response.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using MvcShop.Core.Architecture.Configuration;
using MvcShop.Extensions;
using MvcShop.MVC.Extension;

namespace MvcShop.MVC.Handlers.Resources
{
    public class ResourcesHandler : BaseHandler
    {
        //注入配置。
        public IConfigurationManager configuration { get; set; }
         //创建样式表处理程序。
        public ResourcesHandler() 
        {
            // The parameterless constructor resolves the configuration manager registered as
            // "core" in MvcApplication.Container; the other constructor takes it directly.
            configuration = MvcApplication.Container.Resolve<IConfigurationManager>("core");
        }
        
        public ResourcesHandler(IConfigurationManager configurationManager)
        {
            configuration = configurationManager;
        }
        public override void ProcessRequest(HttpContextBase context)
        {
            var resourceName = context.Request.QueryString["name"];
            // A missing name, an unknown name or a null cache item all fall through, and nothing
            // is written.
            if (!string.IsNullOrEmpty(resourceName))
            {
                var setting = GetSetting(configuration, resourceName);
                if (setting != null)
                {
                    var cacheItem = GetResources(context, setting);
                    if (cacheItem != null)
                    {
                        //内容未变时返回304,让浏览器加载缓存
                        if (setting.CacheDurationInDays > 0 && setting.GenerateETag && context.Request.Headers["If-None-Match"] == cacheItem.ETag)
                        {
                            // This branch runs only when caching and ETags are both enabled and
                            // the request header equals cacheItem.ETag exactly. The ETag and cache
                            // lifetime are sent again with the 304.
                            context.Response.StatusCode = 304;
                            context.Response.StatusDescription = "Not Modified";
                            context.Response.Cache.SetETag(cacheItem.ETag);
                            context.CacheResponseFor(TimeSpan.FromDays(setting.CacheDurationInDays));
                            return;
                        }
                        //将内容写回到响应。
                        var response = context.Response;
                        response.ContentType = setting.ContentType;
        
                        if (setting.Compress)
                        {
                            // Compression is switched on before any content is written to the
                            // output stream.
                            context.CompressResponse();
                        }

                        // Disposing the writer flushes the text to the response output stream.
                        using (var writer = new StreamWriter(response.OutputStream))
                        {
                            writer.Write(cacheItem.Content);
                        }
                                              
                        // With CacheDurationInDays at zero or below, no ETag or cache lifetime is
                        // set.
                        if (setting.CacheDurationInDays > 0)
                        {
                            if (setting.GenerateETag)
                            {
                                response.Cache.SetETag(cacheItem.ETag);
                            }
                            
                            context.CacheResponseFor(TimeSpan.FromDays(setting.CacheDurationInDays));
                        }
                    }
                }
            }
        }
                
        //获取设定
        private static ResourcesElement GetSetting(IConfigurationManager configuration, string resourcesName)
        {
            // The configuration section is read again on every call.
            var settingsSection = configuration.GetSection<ResourcesSettingsSection>(ResourcesSettingsSection.SectionName);
            var matchedSetting = settingsSection.Resourcess[resourcesName];
                
            ResourcesElement setting = null;
            
            if (matchedSetting != null)
            {
                // The element is copied into a new ResourcesElement so the overrides below change
                // only this copy, not the configured element.
                setting = new ResourcesElement
                {
                    Name = matchedSetting.Name,
                    ContentType = matchedSetting.ContentType,
                    Compress = matchedSetting.Compress,
                    GenerateETag = matchedSetting.GenerateETag,
                    Version = matchedSetting.Version,
                    CacheDurationInDays = matchedSetting.CacheDurationInDays,
                    Directory = matchedSetting.Directory,
                    Files = matchedSetting.Files,
                };
                
                 // The section can only turn compression off. If the element says true and the
                 // section says false, the result is false; if the element says false, it stays
                 // false.
                 if (setting.Compress && !settingsSection.Compress)
                {
                    setting.Compress = settingsSection.Compress;
                }
                // An element left at the default duration takes the section's duration. For
                // example, if the section sets 7, the element gets 7, while an element with any
                // other explicit value keeps its own.
                if (setting.CacheDurationInDays == ResourcesSettingsSection.DefaultCacheDurationInDays && settingsSection.CacheDurationInDays != ResourcesSettingsSection.DefaultCacheDurationInDays)
                {
                    setting.CacheDurationInDays = settingsSection.CacheDurationInDays;
                }
                // An empty Version falls back to the section's Version.
                if (string.IsNullOrEmpty(setting.Version))
                {
                    setting.Version = settingsSection.Version;
                }
            }
            return setting;
        }

        //获取形式
        private HandlerCacheItem GetResources(HttpContextBase context, ResourcesElement setting)
        {
            // The cache key depends only on the setting name, so every request for one name shares
            // one entry.
            var cacheKey = $"cache:{setting.Name}";
            HandlerCacheItem cacheItem;
            Cache.TryGet(cacheKey, out cacheItem);
       
            if (cacheItem == null)
            {
                // The Files list is split on semicolons with empty entries dropped, so
                // "a.css;;b.css" gives two files. Each one is combined with Directory and mapped
                // to a server path.
                var files = setting.Files.Split(new[] {';'}, StringSplitOptions.RemoveEmptyEntries);
                if (files.Length > 0)
                {
                    var sb = new StringBuilder();
                    for (var i = 0; i < files.Length; i++)
                    {
                        var file = context.Server.MapPath(Path.Combine(setting.Directory, files[i]));
                        var content = File.ReadAllText(file);
                        // Empty files are skipped, and each non-empty file is followed by a line
                        // break plus a blank line.
                        if (!string.IsNullOrEmpty(content))
                        {
                            sb.AppendLine(content);
                            sb.AppendLine();
                        }
                    }
                       
                    var text = sb.ToString();
                    // If every file is empty, no item is created and null is returned.
                    if (!string.IsNullOrEmpty(text))
                    {
                        cacheItem = new HandlerCacheItem { Content = text };
                            
                        //添加到缓存
                        if (setting.CacheDurationInDays > 0 && !Cache.Contains(cacheKey))
                        {
                            Cache.Set(cacheKey, cacheItem, Core.Helper.SystemTime.Now().AddDays(setting.CacheDurationInDays));
                        }
                    }
                }
            }
            return cacheItem;
        }
    }
}
