/*
 * Walks a chain of member accesses down to its root and returns the root if it is a lambda
 * parameter, else null. For p.Address.City the walk goes p.Address, then p, and returns p.
 */
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Infrastructure.Extensions
{
    /// <summary>
    /// Some extensions on <see cref="System.Linq.Expressions.Expression"/> type.
    /// </summary>
    public static class ExtensionsOfExpression
    {
        public static ParameterExpression GetParameterExpression(this Expression expression)
        {
            while (expression != null && expression.NodeType == ExpressionType.MemberAccess)
                expression = ((MemberExpression)expression).Expression;

            return expression != null && expression.NodeType == ExpressionType.Parameter
                       ? (ParameterExpression)expression
                       : null;
        }
    }
}
