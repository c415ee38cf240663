namespace MvcShop.Models.Repositories
{
    /// <summary>
    /// 始终为True的查询条件
    /// </summary>
    public class TrueCriteria : BaseCriteria
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public TrueCriteria()
        {
        }

        /// <summary>
        /// 查询条件表达式
        /// </summary>
        public override string Expression
        {
            // Always true, which makes a neutral starting point to chain And onto.
            get { return "(1=1)"; }
        }
    }
}
