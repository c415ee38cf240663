/*
 * Builds a strictly-greater test with the value written into the text, so CriteriaType stays
 * Expression and the parameter list stays empty.
 */
using System;

namespace MvcShop.Models.Repositories
{
    /// <summary>
    /// 大于的查询条件
    /// </summary>
    public class GreaterThanCriteria : BaseCriteria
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
        public GreaterThanCriteria(string field, object value)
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
                // int and double are written bare, as in it.Qty>5. Every other type is converted
                // to a string, its single quotes are doubled and it is quoted, as in
                // it.Name>'O''Neil'. A null value throws on GetType.
                if (value.GetType() == typeof(int) || value.GetType() == typeof(double))
                    return string.Format("{2}{0}>{1}", field, value, FieldPrefix);
                else
                    return string.Format("{2}{0}>'{1}'", field, Convert.ToString(value).Replace("'", "''"), FieldPrefix);
            }
        }
        #endregion
    }
}
