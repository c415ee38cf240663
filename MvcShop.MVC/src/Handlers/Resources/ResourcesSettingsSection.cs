/*
 * Reads the "resourcesSettings" configuration section: compression and ETag flags, a cache
 * duration in days, a version string and a child collection of resources. Each property reads and
 * writes the base element's value by attribute name. The Default constants give the values used
 * when an attribute is absent.
 */
using System.Configuration;
using System.Diagnostics;

namespace MvcShop.MVC.Handlers.Resources
{
    /// <summary>
    /// The "resourcesSettings" section: defaults for all resources plus the list of resources
    /// (&lt;resources&gt;&lt;add name=… /&gt;&lt;/resources&gt;).
    /// </summary>
    public class ResourcesSettingsSection : ConfigurationSection
    {
        public const string SectionName = "resourcesSettings";
        public const bool DefaultCompress = true;
        public const bool DefaultGenerateETag = true;
        /// <summary>
        /// The default is 365 days, stored as a float so a fraction of a day can be configured.
        /// </summary>
        public const float DefaultCacheDurationInDays = 365f;

        [ConfigurationProperty("compress", DefaultValue = DefaultCompress)]
        public bool Compress
        {
            // DebuggerStepThrough keeps the debugger from stepping into these one-line accessors.
            [DebuggerStepThrough]
            get { return (bool)base["compress"]; }
            [DebuggerStepThrough]
            set { base["compress"] = value; }
        }

        [ConfigurationProperty("generateETag", DefaultValue = DefaultGenerateETag)]
        public bool GenerateETag
        {
            [DebuggerStepThrough]
            get { return (bool)base["generateETag"]; }
            [DebuggerStepThrough]
            set { base["generateETag"] = value; }
        }

        [ConfigurationProperty("cacheDurationInDays", DefaultValue = DefaultCacheDurationInDays)]
        public float CacheDurationInDays
        {
            [DebuggerStepThrough]
            get { return (float)base["cacheDurationInDays"]; }
            [DebuggerStepThrough]
            set { base["cacheDurationInDays"] = value; }
        }

        [ConfigurationProperty("version")]
        public string Version
        {
            [DebuggerStepThrough]
            get { return (string)base["version"]; }
            [DebuggerStepThrough]
            set { base["version"] = value; }
        }

        /// <summary>
        /// Getter only; the collection's entries are loaded from the resources child element.
        /// </summary>
        [ConfigurationProperty("resources")]
        public ResourcesElementCollection Resourcess
        {
            [DebuggerStepThrough]
            get { return (ResourcesElementCollection)base["resources"]; }
        }
    }
}
