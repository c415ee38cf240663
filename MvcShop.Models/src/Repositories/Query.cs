using System;
using System.Data.Objects;
using System.Linq;

namespace MvcShop.Models.Repositories
{
    /// <summary>
    /// This file defins a framework to query object using expression.
    /// The conception of Critiera borrows from NHibernate.
    /// </summary>
    /// 
    /// We define the type for Critiera as String because 
    /// the current built in OR frameworks are base on String
    /// 
    /// And the Critiera will convert to be a parameterized SQL
    /// 
    public class CriteriaParameter
    {
        public object Value { get; private set; }
        public string Name { get; set; }
        public string Field { get; private set; }

        /// <summary>
        /// Name is the Entity SQL parameter name and Value its bound value; Field records which
        /// property the parameter targets.
        /// </summary>
        public CriteriaParameter(string name, object value, string field)
        {
            Name = name;
            Value = value;
            Field = field;
        }
    }

    public class Order
    {
        public OrderType OrderType { get; set; }
        public string[] Fields { get; set; }

        public Order(OrderType orderType, params string[] fields)
        {
            OrderType = orderType;
            Fields = fields;
        }

        public Order(params string[] fields)
            : this(OrderType.ASC, fields)
        {

        }

        /// <summary>
        /// Builds an Entity SQL ordering list, every field getting the same direction. Example:
        /// fields Name, Price with DESC give "it.Name DESC,it.Price DESC". Fields are pasted in
        /// unescaped, so they must be real property names.
        /// </summary>
        public string Expression
        {
            get
            {
                string expr = string.Empty;
                foreach (var field in Fields)
                {
                    if (expr.Length > 0)
                        expr += ",";
                    expr += string.Format("it.{0} {1}", field, OrderType == OrderType.DESC ? "DESC" : "ASC");
                }
                return expr;
            }
        }

        /// <summary>
        /// order the result using an Entity SQL expression
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="query"></param>
        /// <returns></returns>
        public IQueryable<T> OrderFrom<T>(ObjectQuery<T> query) where T : class
        {
            // Both known directions pass the same Expression, because the ASC or DESC word is
            // already inside it; any other value leaves the query unordered.
            switch (OrderType)
            {
                case OrderType.ASC:
                    return query.OrderBy(Expression);
                case OrderType.DESC:
                    return query.OrderBy(Expression);
                default:
                    return query;
            }
        }
    }
}
