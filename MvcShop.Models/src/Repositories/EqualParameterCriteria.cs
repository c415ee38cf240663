/*
 * Tests a field for equality against a value bound as a parameter, so the value never enters the
 * text. The instance is marked Parameter and holds exactly one parameter.
 */
namespace MvcShop.Models.Repositories
{
    /// <summary>
    /// 等于的查询条件，使用了参数
    /// </summary>
    public class EqualParameterCriteria : BaseCriteria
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
        public EqualParameterCriteria(string field, object value)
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
            // Field Order.Price gives it.Order.Price=@Order_Price; the name after @ comes from
            // ParameterNameFormat.
            get { return string.Format("{2}{0}={3}{1}", cp.Field, cp.Name, FieldPrefix, NamePrefix); }
        }
        #endregion
    }
}
