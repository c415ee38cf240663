/*
 * Negates one criteria by wrapping its expression as NOT(...). It keeps the inner criteria's
 * parameters, so they still travel with the negated form.
 */
using System.Collections.Generic;

namespace MvcShop.Models.Repositories
{
    /// <summary>
    /// 逻辑not的查询条件
    /// </summary>
    public class NotCriteria : BaseCriteria
    {
        #region Fields
        protected ICriteria c1;
        #endregion

        #region Constructors
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="c1">查询条件1</param>
        public NotCriteria(ICriteria c1)
        {
            this.c1 = c1;
            // Takes over the inner parameters and the Parameter type only when the inner type
            // equals Parameter exactly. Otherwise the type stays Expression, as set by the base
            // constructor.
            if (c1.CriteriaType == CriteriaType.Parameter)
            {
                parameters.AddRange(c1.Parameters);
                this.CriteriaType = CriteriaType.Parameter;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// 查询条件表达式
        /// </summary>
        public override string Expression
        {
            get { return string.Format("NOT({0})", c1.Expression); }
        }
        #endregion
    }
}
