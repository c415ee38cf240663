/*
 * Builds a BETWEEN test whose two bounds are inserted into the text exactly as given, with no
 * quoting, escaping or parameters. CriteriaType therefore stays Expression and the parameter list
 * stays empty. Only the field gets the prefix.
 */
namespace MvcShop.Models.Repositories
{
    /// <summary>
    /// 区间的查询条件
    /// </summary>
    public class BetweenCriteria : BaseCriteria
    {
        #region Fields
        private string begin_expression;
        private string end_expression; 
            private string field;
        #endregion

        #region Constructors
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="field">查询条件中字段的名称</param>
        /// <param name="begin_expression">较小的查询条件表达式</param>
        /// <param name="end_expression">较大的查询条件表达式</param>
        public BetweenCriteria(string field, string begin_expression, string end_expression)
        {
                this.field = field; 
            this.begin_expression = begin_expression;
            this.end_expression = end_expression;
        }
        #endregion

        #region Properties
        /// <summary>
        /// 查询条件表达式
        /// </summary>
        public override string Expression
        {
            // Field Price with bounds 10 and 20 gives it.Price BETWEEN 10 AND 20.
            get { return string.Format("{3}{0} BETWEEN {1} AND {2}", field, begin_expression, end_expression, FieldPrefix); }
        }
        #endregion
    }
}
