using System;

namespace MvcShop.Models.Repositories
{
    /// <summary>
    /// 等于的查询条件
    /// </summary>
    public class EqualCriteria : BaseCriteria
    {
        #region Fields
        protected string field;
        protected object value;
        #endregion

        #region Constructors
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="field">查询条件中字段的名称</param>
        /// <param name="value">查询条件中的值</param>
        public EqualCriteria(string field, object value)
        {
            this.field = field;
            this.value = value;
            // decimal, long, float and dates go in as a parameter of their own type.
            if (value is decimal || value is long || value is float || value is DateTime)
            {
                this.CriteriaType = CriteriaType.Parameter;
                parameters.Add(new CriteriaParameter(ParameterNameFormat(field), value, field));
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// 查询条件表达式
        /// </summary>
        public override string Expression
        {
            get
            {
                // int, double and bool are written without quotes; decimal, long, float and dates
                // name their parameter. Any other type is quoted, and its single quotes are
                // doubled. A null value throws here.
                if (CriteriaType == CriteriaType.Parameter)
                    return string.Format("{2}{0}={3}{1}", field, parameters[0].Name, FieldPrefix, NamePrefix);
                if (value.GetType() == typeof(int) || value.GetType() == typeof(double) || value.GetType() == typeof(bool))
                    return string.Format("{2}{0}={1}", field, value, FieldPrefix);
                else
                    return string.Format("{2}{0}='{1}'", field, Convert.ToString(value).Replace("'", "''"), FieldPrefix);

            }
        }
        #endregion
    }
}
