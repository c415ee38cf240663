/*
 * Builds a LIKE test by writing the value into a quoted pattern, with % added on the left, the
 * right, both sides or neither according to the chosen wildcard. The value is escaped only by
 * doubling single quotes, so any % or _ it already holds still acts as a wildcard. No parameters
 * are created, and the two-argument constructor matches on both sides.
 */
using System;

namespace MvcShop.Models.Repositories
{
    /// <summary>
    /// 模糊的查询条件
    /// </summary>
    public class LikeCriteria : BaseCriteria
    {
        /// <summary>
        /// 模糊匹配的通配符
        /// </summary>
        public enum LikeCriteriaType
        {
            /// <summary>
            /// 无
            /// </summary>
            NoneWildcard,
            /// <summary>
            /// 左通配符
            /// </summary>
            LeftWildcard,
            /// <summary>
            /// 右通配符
            /// </summary>
            RightWildcard,
            /// <summary>
            /// 两侧通配符
            /// </summary>
            BothWildcard
        }

        #region Fields
        protected string field;
        protected object value;
        /// <summary>
        /// Sets where % goes; every constructor overwrites this initial value.
        /// </summary>
        private LikeCriteriaType wildcard = LikeCriteriaType.NoneWildcard;
        #endregion

        #region Constructors
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="field">查询条件中字段的名称</param>
        /// <param name="value">查询条件中的值</param>
        /// <param name="wildcard">模糊匹配的通配符</param>
        public LikeCriteria(string field, object value, LikeCriteriaType wildcard)
        {
            this.field = field;
            this.value = value;
            this.wildcard = wildcard;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="field">查询条件中字段的名称</param>
        /// <param name="value">查询条件中的值</param>
        public LikeCriteria(string field, object value)
            : this(field, value, LikeCriteriaType.BothWildcard)
        {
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
                // Convert.ToString turns a null value into an empty string, so null becomes an
                // empty pattern here instead of throwing as the comparison criteria do.
                string escaped = Convert.ToString(value).Replace("'", "''");
                switch (wildcard)
                {
                    case LikeCriteriaType.NoneWildcard:
                        return string.Format("{2}{0} like '{1}'", field, escaped, FieldPrefix);
                    case LikeCriteriaType.LeftWildcard:
                        return string.Format("{2}{0} like '%{1}'", field, escaped, FieldPrefix);
                    case LikeCriteriaType.RightWildcard:
                        return string.Format("{2}{0} like '{1}%'", field, escaped, FieldPrefix);
                    case LikeCriteriaType.BothWildcard:
                        // Value shoe on field Name gives it.Name like '%shoe%'.
                        return string.Format("{2}{0} like '%{1}%'", field, escaped, FieldPrefix);
                    // Reached only by a LikeCriteriaType value outside the four named ones, such
                    // as one cast from an int.
                    default:
                        return string.Empty;
                }
            }
        }
        #endregion
    }
}
