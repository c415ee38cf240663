/*
 * Holds the resources configuration entries, keyed by each ResourcesElement's Name. The
 * configuration system calls CreateNewElement for each entry it reads and GetElementKey to index
 * it. The string indexer and Add both work on that same key.
 */
using System.Configuration;
using System.Diagnostics;

namespace MvcShop.MVC.Handlers.Resources
{
    public class ResourcesElementCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// Returns null when no element has that name, since BaseGet then yields null and the
        /// as-cast keeps it.
        /// </summary>
        new public ResourcesElement this[string name]
        {
            [DebuggerStepThrough]
            get { return BaseGet(name) as ResourcesElement; }
        }

        public void Add(ResourcesElement element)
        {
            this.BaseAdd(element);
        }

        protected override ConfigurationElement CreateNewElement()
        {

            return new ResourcesElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // Name is required on every element, so each loaded entry has a key.
            return (element as ResourcesElement).Name;
        }
            
    }
}
