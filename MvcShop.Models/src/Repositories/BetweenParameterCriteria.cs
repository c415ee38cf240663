/*
 * Builds a BETWEEN test whose two bounds are bound as parameters rather than written into the
 * text. The result is marked Parameter and carries both values, lower bound first.
 */
using System.Linq;

namespace MvcShop.Models.Repositories
{
    /// <summary>
    /// 区间查询条件，使用了参数
    /// </summary>
    public class BetweenParameterCriteria : BaseCriteria
    {
        #region Fields
        private CriteriaParameter cp1;
        private CriteriaParameter cp2;
        #endregion

        #region Constructors
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="field">查询条件中字段的名称</param>
        /// <param name="begin_expression">较小的查询条件表达式</param>
        /// <param name="end_expression">较大的查询条件表达式</param>
        public BetweenParameterCriteria(string field, object begin_expression, object end_expression)
        {
            // The suffixes 1 and 2 keep the two parameter names apart: field Order.Price gives
            // Order_Price1 and Order_Price2.
            string from = string.Format("{0}1", field);
            string end = string.Format("{0}2", field);

            cp1 = new CriteriaParameter(ParameterNameFormat(from), begin_expression, field);
            parameters.Add(cp1);
            cp2 = new CriteriaParameter(ParameterNameFormat(end), end_expression, field);
            parameters.Add(cp2);

            this.CriteriaType = CriteriaType.Parameter;
        }
        #endregion

        #region Properties
        /// <summary>
        /// 查询条件表达式
        /// </summary>
        public override string Expression
        {
            // Uses cp1.Field for the column, so Order.Price gives it.Order.Price BETWEEN
            // @Order_Price1 AND @Order_Price2.
            get { return string.Format("{3}{0} BETWEEN {4}{1} AND {4}{2}", cp1.Field, cp1.Name, cp2.Name, FieldPrefix, NamePrefix); }
        }
        #endregion
    }
}
