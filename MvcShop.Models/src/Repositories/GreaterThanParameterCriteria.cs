/*
 * Tests field > value with the value carried as a parameter rather than in the text. The instance
 * is marked Parameter and holds one parameter.
 */
namespace MvcShop.Models.Repositories
{
    /// <summary>
    /// 大于的查询条件，使用了参数
    /// </summary>
    public class GreaterThanParameterCriteria : BaseCriteria
    {
        #region Fields
        private CriteriaParameter cp;
        #endregion

        #region Constructors
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="field">查询条件中字段的名称</param>
        /// <param name="value">查询条件中的值</param>
        public GreaterThanParameterCriteria(string field, object value)
        {
            this.CriteriaType = CriteriaType.Parameter;

            cp = new CriteriaParameter(ParameterNameFormat(field), value, field);
            parameters.Add(cp);
        }
        #endregion

        #region Properties
        /// <summary>
        /// 查询条件表达式
        /// </summary>
        public override string Expression
        {
            // Field Order.Price gives it.Order.Price>@Order_Price; the dot becomes an underscore
            // only in the parameter name.
            get { return string.Format("{2}{0}>{3}{1}", cp.Field, cp.Name, FieldPrefix, NamePrefix); }
        }
        #endregion
    }
}
