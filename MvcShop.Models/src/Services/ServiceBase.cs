using MvcShop.Models;
using MvcShop.Models.Repositories;

namespace MvcShop.Models.Services
{
    /// <summary>
    /// 服务基类
    /// </summary>
    public class ServiceBase
    {
        /// <summary>
        /// 数据上下文
        /// </summary>
        protected LorviZaEntities1 dataContext;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ServiceBase()
        {
            // Each service instance gets its own data context, so the transactions in derived
            // services apply only to that context's connection.
            dataContext = BaseRepository.CreateDataContext();
        }
    }
}
