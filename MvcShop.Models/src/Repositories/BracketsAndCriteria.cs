/*
 * Joins two criteria with AND in the same way as AndCriteria and merges their parameters the same
 * way. It wraps each side in brackets, so an OR inside either side keeps its own grouping.
 */
using System.Collections.Generic;

namespace MvcShop.Models.Repositories
{
    /// <summary>
    /// 逻辑and的查询条件（括号内操作）
    /// </summary>
    public class BracketsAndCriteria : BaseCriteria
    {
        #region Fields
        protected ICriteria c1;
        protected ICriteria c2;
        #endregion

        #region Constructors
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="c1">查询条件1</param>
        /// <param name="c2">查询条件2</param>
        public BracketsAndCriteria(ICriteria c1, ICriteria c2)
        {
            this.c1 = c1;
            this.c2 = c2;
            this.CriteriaType = c1.CriteriaType | c2.CriteriaType;

            c1.UniqueCriteriaParameter(c2);

            if (c1.CriteriaType == CriteriaType.Parameter) parameters.AddRange(c1.Parameters);
            if (c2.CriteriaType == CriteriaType.Parameter) parameters.AddRange(c2.Parameters);
        }
        #endregion

        #region Properties
        /// <summary>
        /// 查询条件表达式
        /// </summary>
        public override string Expression
        {
            // a=1 OR b=2 joined with c=3 gives (a=1 OR b=2) AND (c=3), where AndCriteria would
            // give a=1 OR b=2 AND c=3.
            get { return string.Format("({0}) AND ({1})", c1.Expression, c2.Expression); }
        }
        #endregion
    }
}
