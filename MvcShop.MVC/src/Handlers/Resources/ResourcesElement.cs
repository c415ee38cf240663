/*
 * Maps one entry of a resources configuration collection to typed properties. Name (the key),
 * contentType, directory and files are required. Compress, generateETag and cacheDurationInDays
 * fall back to constants on ResourcesSettingsSection when the attribute is missing, and version is
 * optional. Each property reads and writes the ConfigurationElement value bag under its attribute
 * name, so the attribute strings here must match the config file exactly.
 */
using System;
using System.Configuration;
using System.Diagnostics;

namespace MvcShop.MVC.Handlers.Resources
{
    public class ResourcesElement : ConfigurationElement
    {
        /// <summary>
        /// IsKey makes name the element's identity; ResourcesElementCollection uses it as the
        /// lookup key.
        /// </summary>
        [ConfigurationProperty("name", IsRequired = true, IsKey = true)]
        public string Name
        {
            [DebuggerStepThrough]
            get { return (string)base["name"]; }
            [DebuggerStepThrough]
            set { base["name"] = value; }
        }

        /// <summary>
        /// Required, so loading fails if an entry omits contentType.
        /// </summary>
        [ConfigurationProperty("contentType", IsRequired = true)]
        public string ContentType
        {
            [DebuggerStepThrough]
            get { return (string)base["contentType"]; }
            [DebuggerStepThrough]
            set { base["contentType"] = value; }
        }

        /// <summary>
        /// A missing compress attribute yields ResourcesSettingsSection.DefaultCompress.
        /// </summary>
        [ConfigurationProperty("compress", DefaultValue = ResourcesSettingsSection.DefaultCompress)]
        public bool Compress
        {
            [DebuggerStepThrough]
            get { return (bool)base["compress"]; }
            [DebuggerStepThrough]
            set { base["compress"] = value; }
        }

        /// <summary>
        /// A missing generateETag attribute yields ResourcesSettingsSection.DefaultGenerateETag.
        /// </summary>
        [ConfigurationProperty("generateETag", DefaultValue = ResourcesSettingsSection.DefaultGenerateETag)]
        public bool GenerateETag
        {
            [DebuggerStepThrough]
            get { return (bool)base["generateETag"]; }
            [DebuggerStepThrough]
            set { base["generateETag"] = value; }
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
        /// Declared as float, so fractional days such as 0.5 are accepted.
        /// </summary>
        [ConfigurationProperty("cacheDurationInDays", DefaultValue = ResourcesSettingsSection.DefaultCacheDurationInDays)]
        public float CacheDurationInDays
        {
            [DebuggerStepThrough]
            get { return (float)base["cacheDurationInDays"]; }
            [DebuggerStepThrough]
            set { base["cacheDurationInDays"] = value; }
        }

        /// <summary>
        /// Required; an entry without a directory attribute fails to load.
        /// </summary>
        [ConfigurationProperty("directory", IsRequired = true)]
        public string Directory
        {
            [DebuggerStepThrough]
            get { return (string)base["directory"]; }
            [DebuggerStepThrough]
            set { base["directory"] = value; }
        }

        /// <summary>
        /// Holds the whole file list as one string; any splitting is left to the code that reads
        /// this element.
        /// </summary>
        [ConfigurationProperty("files", IsRequired = true)]
        public string Files
        {
            [DebuggerStepThrough]
            get { return (string)base["files"]; }
            [DebuggerStepThrough]
            set { base["files"] = value; }
        }
    }
}
