/*
 * Reads a named configuration section as type T.
 */
namespace MvcShop.Core.Architecture.Configuration
{
    /// <summary>
    /// 读取配置节.
    /// </summary>
    public interface IConfigurationManager
    {
        T GetSection<T>(string sectionName);
    }
}
