/*
 * Turns a predicate lambda over one entity into SQL text plus a Dapper parameter set. GetClause
 * passes the body to Build, which recurses on AndAlso and OrElse and turns every other node into
 * "left operator right". Operand maps a member read from the lambda's parameter to a bare column
 * name and evaluates any other operand to a value, which becomes a numbered parameter, or the NULL
 * marker when it is null. One DynamicParameters object is shared by the whole walk, so names run
 * @p0, @p1, ... from left to right.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Dapper;

namespace DAL
{
    /// <summary>
    /// Turns a predicate over an entity's properties into a WHERE clause with named parameters.
    /// </summary>
    internal sealed class WhereClauseBuilder
    {
        internal sealed class WhereClause
        {
            public string Clause { get; set; }
            public DynamicParameters Parameters { get; set; }
        }

        // A value that is null: compared with = or <> it becomes IS NULL or IS NOT NULL; elsewhere it is the NULL literal.
        private const string Null = "NULL";

        public WhereClause GetClause<TEntity>(Expression<Func<TEntity, bool>> predicate)
        {
            var parameters = new DynamicParameters();
            var clause = "WHERE " + Build(predicate.Body, predicate.Parameters[0], parameters);
            return new WhereClause { Clause = clause, Parameters = parameters };
        }

        private string Build(Expression expression, ParameterExpression entity, DynamicParameters parameters)
        {
            var binary = expression as BinaryExpression;
            if (binary == null)
                throw new NotSupportedException("Unsupported predicate: " + expression);

            switch (binary.NodeType)
            {
                case ExpressionType.AndAlso:
                    // Each AND and OR group is put in brackets, so a && (b || c) comes out as (a
                    // AND (b OR c)) and the tree's grouping is kept without any
                    // operator-precedence rules.
                    return "(" + Build(binary.Left, entity, parameters) + " AND " + Build(binary.Right, entity, parameters) + ")";
                case ExpressionType.OrElse:
                    return "(" + Build(binary.Left, entity, parameters) + " OR " + Build(binary.Right, entity, parameters) + ")";
            }

            var left = Operand(binary.Left, entity, parameters);
            var right = Operand(binary.Right, entity, parameters);
            if (binary.NodeType == ExpressionType.Equal || binary.NodeType == ExpressionType.NotEqual)
            {
                var nullTest = binary.NodeType == ExpressionType.Equal ? " IS NULL" : " IS NOT NULL";
                // ReferenceEquals matches the Null constant that Operand returns for a null value,
                // so p => p.Name == null gives "Name IS NULL" and null != p.Name gives "Name IS
                // NOT NULL".
                if (ReferenceEquals(right, Null))
                    return left + nullTest;
                if (ReferenceEquals(left, Null))
                    return right + nullTest;
            }

            return left + " " + GetOperator(binary.NodeType) + " " + right;
        }

        private string Operand(Expression expression, ParameterExpression entity, DynamicParameters parameters)
        {
            // Strips casts, such as the one C# adds around an enum or nullable operand, so p =>
            // p.Status == Status.Open still reaches the member p.Status.
            while (expression.NodeType == ExpressionType.Convert)
                expression = ((UnaryExpression)expression).Operand;

            var member = expression as MemberExpression;
            if (member != null && member.Expression == entity)
                return member.Member.Name;

            // Any other operand (a constant, a captured variable, a method call) is compiled and
            // run here, so the parameter holds its value at the moment GetClause is called.
            var value = Expression.Lambda(expression).Compile().DynamicInvoke();
            if (value == null)
                return Null;

            // The name comes from the number of parameters already added: the first value is @p0,
            // the next @p1.
            var name = "@p" + parameters.ParameterNames.Count();
            parameters.Add(name, value);
            return name;
        }

        private string GetOperator(ExpressionType nodeType)
        {
            switch (nodeType)
            {
                case ExpressionType.Equal: return "=";
                case ExpressionType.NotEqual: return "<>";
                case ExpressionType.LessThan: return "<";
                case ExpressionType.LessThanOrEqual: return "<=";
                case ExpressionType.GreaterThan: return ">";
                case ExpressionType.GreaterThanOrEqual: return ">=";
                default: throw new NotSupportedException("Unsupported operator: " + nodeType);
            }
        }
    }
}
