/*
 * Builds a not-equal test using != with the value written into the text, so CriteriaType stays
 * Expression and no parameters are added.
 */
using System;

namespace MvcShop.Models.Repositories
{
    /// <summary>
    /// 不等于的查询条件
    /// </summary>
    public class NotEqualCriteria : BaseCriteria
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
        public NotEqualCriteria(string field, object value)
        {
            this.field = field;
            this.value = value;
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
                // int, double and bool are written bare, so true gives it.Active!=True through
                // string.Format. Any other type is converted, has its single quotes doubled and is
                // quoted. A null value throws on GetType.
                if (value.GetType() == typeof(int) || value.GetType() == typeof(double) || value.GetType() == typeof(bool))
                    return string.Format("{2}{0}!={1}", field, value, FieldPrefix);
                else
                    return string.Format("{2}{0}!='{1}'", field, Convert.ToString(value).Replace("'", "''"), FieldPrefix);
            }
        }
        #endregion
    }
}
