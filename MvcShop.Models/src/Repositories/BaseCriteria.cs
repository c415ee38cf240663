/*
 * Shared base for the criteria classes: it holds the parameter list that subclasses fill in their
 * constructors, a CriteriaType that starts as Expression, and the prefixes used in formatted text.
 * And, Or, Not, BracketsAnd and BracketsOr wrap this instance in a new composite node, so calls
 * chain, as in a.And(b).Or(c). Each node's Expression asks its children for theirs. Subclasses
 * supply Expression, and those that bind values switch CriteriaType to Parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MvcShop.Models.Repositories
{
    /// <summary>
    /// 查询条件基类
    /// </summary>
    public abstract class BaseCriteria : ICriteria
    {
        #region Fields
        public const string FieldPrefix = "it.";
        public const string NamePrefix = "@";

        private CriteriaType criteriaType;
        #endregion

        #region Constructors
        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseCriteria()
        {
            this.CriteriaType = CriteriaType.Expression;
        }
        #endregion

        #region Methods
        /// <summary>
        /// 逻辑and操作
        /// </summary>
        /// <param name="other">另一个查询条件</param>
        /// <returns>逻辑and后查询条件</returns>
        public ICriteria And(ICriteria other)
        {
            return new AndCriteria(this, other);
        }

        /// <summary>
        /// 逻辑or操作
        /// </summary>
        /// <param name="other">另一个查询条件</param>
        /// <returns>逻辑or后查询条件</returns>
        public ICriteria Or(ICriteria other)
        {
            return new OrCriteria(this, other);
        }

        /// <summary>
        /// 逻辑not操作
        /// </summary>
        /// <returns>逻辑not后查询条件</returns>
        public ICriteria Not()
        {
            return new NotCriteria(this);
        }

        /// <summary>
        /// 逻辑and操作（括号内操作）
        /// </summary>
        /// <param name="other">另一个查询条件</param>
        /// <returns>逻辑and后查询条件</returns>
        public ICriteria BracketsAnd(ICriteria other)
        {
            return new BracketsAndCriteria(this, other);
        }

        /// <summary>
        /// 逻辑or操作（括号内操作）
        /// </summary>
        /// <param name="other">另一个查询条件</param>
        /// <returns>逻辑or后查询条件</returns>
        public ICriteria BracketsOr(ICriteria other)
        {
            return new BracketsOrCriteria(this, other);
        }
        #endregion

        #region Properties
        /// <summary>
        /// 参数
        /// </summary>
        protected List<CriteriaParameter> parameters = new List<CriteriaParameter>();

        /// <summary>
        /// 参数
        /// </summary>
        public CriteriaParameter[] Parameters
        {
            get
            {
                // Builds a new array on each read, so callers cannot add to or remove from this
                // instance's list through it.
                return parameters.ToArray();
            }
        }

        /// <summary>
        /// 查询条件类型
        /// </summary>
        public CriteriaType CriteriaType
        {
            get { return criteriaType; }
            protected set { criteriaType = value; }
        }
        #endregion

        public abstract string Expression
        {
            get;
        }

        /// <summary>
        /// 将Field名转化为Name
        /// </summary>
        /// <param name="field">查询条件中字段的名称</param>
        /// <returns>参数中的Name</returns>
        protected static string ParameterNameFormat(string field)
        {
            // Dots become underscores, so the field Order.Price yields the parameter name
            // Order_Price.
            return field.Replace('.', '_');
        }

    }
}
