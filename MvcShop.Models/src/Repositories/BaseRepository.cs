/*
 * Builds Entity Framework contexts for the repositories. The connection string named
 * ApplicationServices is wrapped once into an EntityConnection, and its string then seeds a fresh
 * connection for every new context. The latest context is kept per thread in sse.
 */
using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Configuration;

namespace MvcShop.Models.Repositories
{
    public static class BaseRepository
    {
        //此处定义共有数据上下文使得AttributesRepository、CategoryRepository公共使用一个上下文环境
        //通过这种方式能够使得在组合保存多个数据模型下数据上下文一致，不会出现在不同上下文提交保存的更新错误
        //每个线程各有一个：同时处理的请求不会互相覆盖
        [ThreadStatic]
        public static LorviZaEntities1 sse;
        //数据库连接
        public static System.Data.EntityClient.EntityConnection conn;

        /// <summary>
        /// 获得数据库实体连接
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        public static EntityConnection GetEntityConnection(string connectionString)
        {
            string path = String.Format("res://*/{0}.csdl|res://*/{0}.ssdl|res://*/{0}.msl", "Models.LorviZa");
            EntityConnectionStringBuilder csb = new EntityConnectionStringBuilder
            {
                Metadata = path,
                Provider = ConfigurationManager.ConnectionStrings["ApplicationServices"].ProviderName,
                ProviderConnectionString = connectionString
            };
            return new EntityConnection(csb.ToString());
        }

        /// <summary>
        /// 定义EntityFrmaework数据上线文
        /// </summary>
        public static LorviZaEntities1 CreateDataContext()
        {
            //conn 只提供连接串：每个数据上下文用自己的连接，同时处理的请求不会共用一个连接
            if (conn==null)
            {
                // Built only on the first call; later calls reuse its ConnectionString.
                conn = BaseRepository.GetEntityConnection(ConfigurationManager.ConnectionStrings["ApplicationServices"].ConnectionString);
            }
            // Each call overwrites this thread's sse with the new context.
            sse= new LorviZaEntities1(new EntityConnection(conn.ConnectionString));
            return sse;
        }
    }
}
