/*
 * Joins two criteria into one whose expression is the two sub-expressions separated by AND with no
 * added brackets. It gathers the parameters of both sides, so the combined criteria carries every
 * parameter its text names.
 */
using System.Collections.Generic;

namespace MvcShop.Models.Repositories
{
    /// <summary>
    /// 逻辑and的查询条件
    /// </summary>
    public class AndCriteria : BaseCriteria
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
        public AndCriteria(ICriteria c1, ICriteria c2)
        {
            this.c1 = c1;
            this.c2 = c2;
            this.CriteriaType = c1.CriteriaType | c2.CriteriaType;

            c1.UniqueCriteriaParameter(c2);

            // Parameters are copied only from a side whose type equals Parameter exactly, and only
            // after UniqueCriteriaParameter has run on the pair.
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
            get { return string.Format("{0} AND {1}", c1.Expression, c2.Expression); }
        }
        #endregion
    }
}
