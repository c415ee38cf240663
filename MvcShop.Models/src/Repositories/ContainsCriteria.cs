/*
 * Builds a LINQ predicate expression that is true when the member picked by valueSelector equals
 * any value in the given collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MvcShop.Models.Repositories
{
	/// <summary>
	/// ContainsCriteria的扩展方法类
	/// </summary>
	public class ContainsCriteria
	{
		/// <summary>
		/// 生成“字段值在集合中”的条件表达式
		/// </summary>
		/// <typeparam name="TElement">操作范围泛型</typeparam>
		/// <typeparam name="TValue">Select泛型</typeparam>
		/// <param name="valueSelector">Select表达式(Expression<Func<TElement, TValue>> selector)</param>
		/// <param name="values">集合</param>
		/// <returns></returns>
		public static Expression<Func<TElement, bool>> ContainsExpression<TElement, TValue>(
	Expression<Func<TElement, TValue>> valueSelector, IEnumerable<TValue> values)
		{
			if (null == valueSelector)
			{
				throw new ArgumentNullException("valueSelector");
			}

			if (null == values)
			{
				throw new ArgumentNullException("values");
			}

			// valueSelector : Expression<Func<TElement, TValue>> selector = c => c.FieldName;
			ParameterExpression p = valueSelector.Parameters.Single();

			// 如果条件为空时候返回一个恒等式（false）
			if (!values.Any())
			{
				// With no values, the predicate is the constant false and matches nothing, so its
				// fresh parameter goes unused.
				ParameterExpression ex = Expression.Parameter(typeof(TElement), "e");
				return Expression.Lambda<Func<TElement, bool>>(Expression.Constant(false, typeof(bool)), ex);
			}

			// Each value becomes selector body == constant, and these are folded left with Or:
			// values 1, 2, 3 give ((body == 1) Or (body == 2)) Or (body == 3).
			IEnumerable<Expression> equals = values.Select(value => (Expression)Expression.Equal(valueSelector.Body, Expression.Constant(value, typeof(TValue))));

			// 递归拼接Or
			Expression body = equals.Aggregate<Expression>((accumulate, equal) => Expression.Or(accumulate, equal));

			// The selector's own parameter is reused because the equality body refers to it.
			return Expression.Lambda<Func<TElement, bool>>(body, p);
		}
	}
}
