using System.Configuration;

namespace MvcShop.Core.Architecture.Configuration
{
    /// <summary>
    /// IConfigurationManager over System.Configuration; inside a web application this reads Web.config.
    /// </summary>
    public class ConfigurationManagerWrapper : IConfigurationManager
    {
        public T GetSection<T>(string sectionName)
        {
            return (T)ConfigurationManager.GetSection(sectionName);
        }
    }
}
