// Stand-in for Caliburn 1.x (Caliburn.Core), written from the project's callers.
using System;
using System.Linq.Expressions;

namespace Caliburn.Core
{
    /// <summary>Reads the name of the member that a lambda such as x => x.P or () => P selects.</summary>
    internal static class ExpressionNames
    {
        public static string MemberName(LambdaExpression expression)
        {
            if (expression == null) throw new ArgumentNullException("expression");

            Expression body = expression.Body;
            // A value-type member read as object is wrapped in a conversion.
            while (body is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
                body = unary.Operand;

            if (body is MemberExpression member)
                return member.Member.Name;

            throw new ArgumentException(string.Format("'{0}' does not select a property.", expression), "expression");
        }
    }
}
