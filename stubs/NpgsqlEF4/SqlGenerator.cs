// Stand-in: EF4 provider for PostgreSQL over Npgsql; no served package does this.
// Turns EF4 command trees into PostgreSQL. Each relational node becomes a sub-select whose columns are the
// leaf paths of its element type ("Extent1.ProductId"); sort keys travel up as hidden columns, since a
// sub-select's order is not kept. Values go in as parameters; numbers and booleans as literals.
using System;
using System.Collections.Generic;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Linq;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace NpgsqlEF4
{
    internal sealed class SqlGenerator
    {
        private sealed class Relation
        {
            public string Sql;
            public List<(string Col, bool Desc)> Order = new List<(string, bool)>();
        }

        private readonly NpgsqlCommand command;
        private readonly Dictionary<string, string> vars = new Dictionary<string, string>();
        private int aliases, orderColumns;

        public SqlGenerator(NpgsqlCommand command)
        {
            this.command = command;
        }

        public string Generate(DbCommandTree tree)
        {
            foreach (var p in tree.Parameters)
                command.Parameters.Add(new NpgsqlParameter(p.Key, DbType(p.Value)));
            switch (tree)
            {
                case DbQueryCommandTree q:
                    var r = Rel(q.Query);
                    var a = NewAlias();
                    return "SELECT " + string.Join(", ", Real(a, Element(q.Query)))
                        + " FROM (" + r.Sql + ") AS " + a + OrderBy(a, r.Order);
                case DbInsertCommandTree i:
                    var target = Target(i.Target);
                    var sets = i.SetClauses.Cast<DbSetClause>().ToList();
                    return "INSERT INTO " + target + " (" + string.Join(", ", sets.Select(c => Q(((DbPropertyExpression)c.Property).Property.Name)))
                        + ") VALUES (" + string.Join(", ", sets.Select(c => Scalar(c.Value))) + ")" + Returning(i.Returning);
                case DbUpdateCommandTree u:
                    return "UPDATE " + Target(u.Target) + " SET "
                        + string.Join(", ", u.SetClauses.Cast<DbSetClause>().Select(c => Q(((DbPropertyExpression)c.Property).Property.Name) + " = " + Scalar(c.Value)))
                        + " WHERE " + Scalar(u.Predicate) + Returning(u.Returning);
                case DbDeleteCommandTree d:
                    return "DELETE FROM " + Target(d.Target) + " WHERE " + Scalar(d.Predicate);
            }
            throw new NotSupportedException(tree.GetType().Name);
        }

        private string Target(DbExpressionBinding b)
        {
            var a = NewAlias();
            vars[b.VariableName] = a;
            return Table(((DbScanExpression)b.Expression).Target) + " AS " + a;
        }

        private string Returning(DbExpression returning)
        {
            return returning == null ? "" : " RETURNING " + string.Join(", ", Flatten(returning).Select(c => c.Sql));
        }

        // A relational expression as a complete SELECT.
        private Relation Rel(DbExpression e)
        {
            switch (e)
            {
                case DbScanExpression s:
                    return new Relation { Sql = "SELECT * FROM " + Table(s.Target) };
                case DbFilterExpression f:
                {
                    var i = From(f.Input.Expression, f.Input.VariableName);
                    return Keep(i.Order, "SELECT " + i.A + ".* FROM " + i.From + " WHERE " + Scalar(f.Predicate) + OrderBy(i.A, i.Order));
                }
                case DbProjectExpression p:
                {
                    var i = From(p.Input.Expression, p.Input.VariableName);
                    return Keep(i.Order, "SELECT " + Columns(Flatten(p.Projection)) + Hidden(i.A, i.Order) + " FROM " + i.From + OrderBy(i.A, i.Order));
                }
                case DbSortExpression s:
                    return Sorted(s.Input, s.SortOrder, "");
                case DbSkipExpression s:
                    return Sorted(s.Input, s.SortOrder, " OFFSET " + Scalar(s.Count));
                case DbLimitExpression l:
                {
                    var i = From(l.Argument, null);
                    return Keep(i.Order, "SELECT " + i.A + ".* FROM " + i.From + OrderBy(i.A, i.Order) + " LIMIT " + Scalar(l.Limit));
                }
                case DbDistinctExpression d:
                {
                    var i = From(d.Argument, null);
                    return new Relation { Sql = "SELECT DISTINCT " + string.Join(", ", Real(i.A, Element(d))) + " FROM " + i.From };
                }
                case DbJoinExpression j:
                {
                    var l = From(j.Left.Expression, j.Left.VariableName);
                    var r = From(j.Right.Expression, j.Right.VariableName);
                    var kind = j.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : j.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT JOIN " : " FULL JOIN ";
                    return Keep(l.Order, "SELECT " + Prefixed(j.Left, l.A) + ", " + Prefixed(j.Right, r.A) + Hidden(l.A, l.Order)
                        + " FROM " + l.From + kind + r.From + " ON " + Scalar(j.JoinCondition) + OrderBy(l.A, l.Order));
                }
                case DbCrossJoinExpression c:
                {
                    var inputs = c.Inputs.Select(b => (b, From(b.Expression, b.VariableName))).ToList();
                    return new Relation { Sql = "SELECT " + string.Join(", ", inputs.Select(x => Prefixed(x.b, x.Item2.A)))
                        + " FROM " + string.Join(" CROSS JOIN ", inputs.Select(x => x.Item2.From)) };
                }
                case DbApplyExpression ap:
                {
                    var l = From(ap.Input.Expression, ap.Input.VariableName);
                    var r = From(ap.Apply.Expression, ap.Apply.VariableName, true);
                    return Keep(l.Order, "SELECT " + Prefixed(ap.Input, l.A) + ", " + Prefixed(ap.Apply, r.A) + Hidden(l.A, l.Order) + " FROM " + l.From
                        + (ap.ExpressionKind == DbExpressionKind.CrossApply ? " CROSS JOIN LATERAL " + r.From : " LEFT JOIN LATERAL " + r.From + " ON TRUE")
                        + OrderBy(l.A, l.Order));
                }
                case DbGroupByExpression g:
                {
                    var i = From(g.Input.Expression, g.Input.VariableName);
                    vars[g.Input.GroupVariableName] = i.A;
                    var names = ((RowType)Element(g).EdmType).Properties;
                    var keys = g.Keys.SelectMany((k, n) => Flatten(k).Select(c => (Join(names[n].Name, c.Path), c.Sql))).ToList();
                    var aggregates = g.Aggregates.Cast<DbFunctionAggregate>().Select((x, n) => (names[g.Keys.Count + n].Name, Aggregate(x)));
                    return new Relation { Sql = "SELECT " + Columns(keys.Concat(aggregates)) + " FROM " + i.From
                        + (keys.Count == 0 ? "" : " GROUP BY " + string.Join(", ", keys.Select((k, n) => (n + 1).ToString()))) };
                }
                case DbUnionAllExpression u:
                {
                    var l = From(u.Left, null);
                    var r = From(u.Right, null);
                    var names = Leaves(Element(u)).Select(c => Q(Col(c.Path)));
                    return new Relation { Sql = "SELECT " + string.Join(", ", Real(l.A, Element(u.Left)).Zip(names, (c, n) => c + " AS " + n))
                        + " FROM " + l.From + " UNION ALL SELECT " + string.Join(", ", Real(r.A, Element(u.Right))) + " FROM " + r.From };
                }
                case DbNewInstanceExpression n:
                    return new Relation { Sql = string.Join(" UNION ALL ", n.Arguments.Select(x => "SELECT " + Columns(Flatten(x)))) };
            }
            throw new NotSupportedException("NpgsqlEF4 cannot translate " + e.ExpressionKind);
        }

        private Relation Sorted(DbExpressionBinding input, IList<DbSortClause> sortOrder, string tail)
        {
            var i = From(input.Expression, input.VariableName);
            var keys = sortOrder.Select(s => (Sql: Scalar(s.Expression), Col: "_o" + ++orderColumns, Desc: !s.Ascending)).ToList();
            var rel = new Relation { Order = keys.Select(k => (k.Col, k.Desc)).ToList() };
            rel.Sql = "SELECT " + i.A + ".*" + string.Concat(keys.Select(k => ", " + k.Sql + " AS " + Q(k.Col))) + " FROM " + i.From
                + " ORDER BY " + string.Join(", ", keys.Select(k => Q(k.Col) + (k.Desc ? " DESC" : ""))) + tail;
            return rel;
        }

        private (string A, string From, List<(string Col, bool Desc)> Order) From(DbExpression e, string variable, bool subquery = false)
        {
            var r = e is DbScanExpression s && !subquery ? new Relation { Sql = Table(s.Target) } : Rel(e);
            var from = r.Sql.StartsWith("SELECT ") ? "(" + r.Sql + ")" : r.Sql;
            var a = NewAlias();
            if (variable != null)
                vars[variable] = a;
            return (a, from + " AS " + a, r.Order);
        }

        private static Relation Keep(List<(string, bool)> order, string sql)
        {
            return new Relation { Sql = sql, Order = order };
        }

        private static string OrderBy(string alias, List<(string Col, bool Desc)> order)
        {
            return order.Count == 0 ? "" : " ORDER BY " + string.Join(", ", order.Select(o => alias + "." + Q(o.Col) + (o.Desc ? " DESC" : "")));
        }

        private static string Hidden(string alias, List<(string Col, bool Desc)> order)
        {
            return string.Concat(order.Select(o => ", " + alias + "." + Q(o.Col)));
        }

        private static IEnumerable<string> Real(string alias, TypeUsage element)
        {
            return Leaves(element).Select(l => alias + "." + Q(Col(l.Path)));
        }

        private static string Prefixed(DbExpressionBinding b, string alias)
        {
            return string.Join(", ", Leaves(b.VariableType).Select(l => alias + "." + Q(Col(l.Path)) + " AS " + Q(Col(Join(b.VariableName, l.Path)))));
        }

        private static string Columns(IEnumerable<(string Path, string Sql)> columns)
        {
            return string.Join(", ", columns.Select(c => c.Sql + " AS " + Q(Col(c.Path))));
        }

        // An expression as its leaf columns: one column with path "" for a scalar, one per leaf property for a row.
        private List<(string Path, string Sql)> Flatten(DbExpression e)
        {
            switch (e)
            {
                case DbVariableReferenceExpression v:
                    return Leaves(v.ResultType).Select(l => (l.Path, vars[v.VariableName] + "." + Q(Col(l.Path)))).ToList();
                case DbPropertyExpression p:
                    var name = p.Property.Name;
                    return Flatten(p.Instance).Where(c => c.Path == name || c.Path.StartsWith(name + "."))
                        .Select(c => (c.Path.Substring(Math.Min(name.Length + 1, c.Path.Length)), c.Sql)).ToList();
                case DbNewInstanceExpression n when n.ResultType.EdmType is StructuralType t:
                    return t.Members.OfType<EdmProperty>().Zip(n.Arguments, (m, x) => Flatten(x).Select(c => (Join(m.Name, c.Path), c.Sql)))
                        .SelectMany(c => c).ToList();
                case DbNullExpression n when n.ResultType.EdmType is StructuralType:
                    return Leaves(n.ResultType).Select(l => (l.Path, "CAST(NULL AS " + StoreTypeName(l.Type) + ")")).ToList();
                case DbElementExpression el:
                    // A scalar Element may stand over a collection of one-column rows.
                    var r = Rel(el.Argument);
                    var a = NewAlias();
                    var scalar = !(el.ResultType.EdmType is StructuralType);
                    return Leaves(Element(el.Argument)).Select(l => (scalar ? "" : l.Path, "(SELECT " + a + "." + Q(Col(l.Path)) + " FROM (" + r.Sql + ") AS " + a + ")")).ToList();
            }
            return new List<(string, string)> { ("", Scalar(e)) };
        }

        private string Scalar(DbExpression e)
        {
            switch (e)
            {
                case DbConstantExpression c:
                    return Constant(c.Value, c.ResultType);
                case DbNullExpression _:
                    return "CAST(NULL AS " + StoreTypeName(e.ResultType) + ")";
                case DbParameterReferenceExpression p:
                    return "@" + p.ParameterName;
                case DbComparisonExpression c:
                    return "(" + Scalar(c.Left) + Comparison(c.ExpressionKind) + Scalar(c.Right) + ")";
                case DbAndExpression a:
                    return "(" + Scalar(a.Left) + " AND " + Scalar(a.Right) + ")";
                case DbOrExpression o:
                    return "(" + Scalar(o.Left) + " OR " + Scalar(o.Right) + ")";
                case DbNotExpression n:
                    return "(NOT " + Scalar(n.Argument) + ")";
                case DbIsNullExpression n:
                    return "(" + string.Join(" AND ", Flatten(n.Argument).Select(c => c.Sql + " IS NULL")) + ")";
                case DbLikeExpression l:
                    return "(" + Scalar(l.Argument) + " LIKE " + Scalar(l.Pattern) + " ESCAPE " + (l.Escape is DbNullExpression ? "''" : Scalar(l.Escape)) + ")";
                case DbArithmeticExpression a:
                    return a.ExpressionKind == DbExpressionKind.UnaryMinus ? "(-" + Scalar(a.Arguments[0]) + ")"
                        : "(" + Scalar(a.Arguments[0]) + Arithmetic(a.ExpressionKind) + Scalar(a.Arguments[1]) + ")";
                case DbCaseExpression c:
                    return "CASE" + string.Concat(c.When.Select((w, n) => " WHEN " + Scalar(w) + " THEN " + Scalar(c.Then[n]))) + " ELSE " + Scalar(c.Else) + " END";
                case DbCastExpression c:
                    return "CAST(" + Scalar(c.Argument) + " AS " + StoreTypeName(c.ResultType) + ")";
                case DbFunctionExpression f:
                    return Function(f.Function.Name, f.Arguments.Select(Scalar).ToArray());
                case DbIsEmptyExpression i:
                    return "(NOT EXISTS (" + Rel(i.Argument).Sql + "))";
                case DbVariableReferenceExpression _:
                case DbPropertyExpression _:
                case DbElementExpression _:
                    var columns = Flatten(e);
                    if (columns.Count == 1)
                        return columns[0].Sql;
                    break;
            }
            throw new NotSupportedException("NpgsqlEF4 cannot translate " + e.ExpressionKind);
        }

        private string Constant(object value, TypeUsage type)
        {
            switch (value)
            {
                case bool b:
                    return b ? "TRUE" : "FALSE";
                case int _:
                    return value.ToString();
                case short _:
                case long _:
                    return "CAST(" + value + " AS " + StoreTypeName(type) + ")";
            }
            var p = new NpgsqlParameter("__c" + command.Parameters.Count, DbType(type)) { Value = value };
            command.Parameters.Add(p);
            return "@" + p.ParameterName;
        }

        private static string Comparison(DbExpressionKind kind)
        {
            switch (kind)
            {
                case DbExpressionKind.Equals: return " = ";
                case DbExpressionKind.NotEquals: return " <> ";
                case DbExpressionKind.GreaterThan: return " > ";
                case DbExpressionKind.GreaterThanOrEquals: return " >= ";
                case DbExpressionKind.LessThan: return " < ";
                case DbExpressionKind.LessThanOrEquals: return " <= ";
            }
            throw new NotSupportedException(kind.ToString());
        }

        private static string Arithmetic(DbExpressionKind kind)
        {
            switch (kind)
            {
                case DbExpressionKind.Plus: return " + ";
                case DbExpressionKind.Minus: return " - ";
                case DbExpressionKind.Multiply: return " * ";
                case DbExpressionKind.Divide: return " / ";
                case DbExpressionKind.Modulo: return " % ";
            }
            throw new NotSupportedException(kind.ToString());
        }

        // EF's canonical functions.
        private static string Function(string name, string[] a)
        {
            switch (name)
            {
                case "ToUpper": return "upper(" + a[0] + ")";
                case "ToLower": return "lower(" + a[0] + ")";
                case "Trim": return "btrim(" + a[0] + ")";
                case "LTrim": return "ltrim(" + a[0] + ")";
                case "RTrim": return "rtrim(" + a[0] + ")";
                case "Length": return "char_length(" + a[0] + ")";
                case "Substring": return "substr(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                case "Left": return "left(" + a[0] + ", " + a[1] + ")";
                case "Right": return "right(" + a[0] + ", " + a[1] + ")";
                case "Replace": return "replace(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                case "Concat": return "(" + a[0] + " || " + a[1] + ")";
                case "IndexOf": return "strpos(" + a[1] + ", " + a[0] + ")";
                case "Year":
                case "Month":
                case "Day":
                case "Hour":
                case "Minute":
                case "Second":
                    return "CAST(floor(EXTRACT(" + name.ToUpperInvariant() + " FROM " + a[0] + ")) AS int4)";
                case "CurrentDateTime": return "LOCALTIMESTAMP";
                case "TruncateTime": return "date_trunc('day', " + a[0] + ")";
                case "AddYears":
                case "AddMonths":
                case "AddDays":
                case "AddHours":
                case "AddMinutes":
                case "AddSeconds":
                    return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 " + name.Substring(3, name.Length - 4) + "')";
                case "Abs":
                case "Ceiling":
                case "Floor":
                case "Round":
                    return name.ToLowerInvariant() + "(" + string.Join(", ", a) + ")";
            }
            throw new NotSupportedException("NpgsqlEF4 has no function " + name);
        }

        private string Aggregate(DbFunctionAggregate aggregate)
        {
            var name = aggregate.Function.Name;
            var sql = (name == "Count" || name == "BigCount" ? "count" : name.ToLowerInvariant())
                + "(" + (aggregate.Distinct ? "DISTINCT " : "") + string.Join(", ", aggregate.Arguments.Select(Scalar)) + ")";
            return "CAST(" + sql + " AS " + StoreTypeName(aggregate.ResultType) + ")";
        }

        private string NewAlias()
        {
            return "t" + ++aliases;
        }

        private static string Table(EntitySetBase set)
        {
            MetadataProperty schema, table;
            return (set.MetadataProperties.TryGetValue("Schema", false, out schema) && schema.Value != null ? Q((string)schema.Value) + "." : "")
                + Q(set.MetadataProperties.TryGetValue("Table", false, out table) && table.Value != null ? (string)table.Value : set.Name);
        }

        private static IEnumerable<(string Path, TypeUsage Type)> Leaves(TypeUsage type)
        {
            if (!(type.EdmType is StructuralType t))
                return new[] { ("", type) };
            return t.Members.OfType<EdmProperty>().SelectMany(m => Leaves(m.TypeUsage).Select(l => (Join(m.Name, l.Path), l.Type)));
        }

        private static TypeUsage Element(DbExpression collection)
        {
            return ((CollectionType)collection.ResultType.EdmType).TypeUsage;
        }

        private static string Join(string prefix, string path)
        {
            return path.Length == 0 ? prefix : prefix + "." + path;
        }

        // Column name of a leaf path; PostgreSQL would cut names over 63 bytes.
        private static string Col(string path)
        {
            return path.Length == 0 ? "v" : Encoding.UTF8.GetByteCount(path) <= 63 ? path : "h" + path.GetHashCode().ToString("x8");
        }

        private static string Q(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        internal static string StoreTypeName(TypeUsage type)
        {
            return StoreTypeName(((PrimitiveType)type.EdmType).PrimitiveTypeKind);
        }

        internal static string StoreTypeName(PrimitiveTypeKind kind)
        {
            switch (kind)
            {
                case PrimitiveTypeKind.Boolean: return "bool";
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.Int16: return "int2";
                case PrimitiveTypeKind.Int32: return "int4";
                case PrimitiveTypeKind.Int64: return "int8";
                case PrimitiveTypeKind.Single: return "float4";
                case PrimitiveTypeKind.Double: return "float8";
                case PrimitiveTypeKind.Decimal: return "numeric";
                case PrimitiveTypeKind.String: return "text";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.Binary: return "bytea";
                case PrimitiveTypeKind.Guid: return "uuid";
            }
            throw new NotSupportedException("NpgsqlEF4 has no store type for " + kind);
        }

        private static NpgsqlDbType DbType(TypeUsage type)
        {
            switch (StoreTypeName(type))
            {
                case "bool": return NpgsqlDbType.Boolean;
                case "int2": return NpgsqlDbType.Smallint;
                case "int4": return NpgsqlDbType.Integer;
                case "int8": return NpgsqlDbType.Bigint;
                case "float4": return NpgsqlDbType.Real;
                case "float8": return NpgsqlDbType.Double;
                case "numeric": return NpgsqlDbType.Numeric;
                case "timestamp": return NpgsqlDbType.Timestamp;
                case "bytea": return NpgsqlDbType.Bytea;
                case "uuid": return NpgsqlDbType.Uuid;
            }
            return NpgsqlDbType.Text;
        }
    }
}
