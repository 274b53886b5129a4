/*
 * Returns the member that a lambda such as x => x.Name reads. A unary body, such as the conversion
 * that wraps a value-type member when the lambda returns object, is unwrapped first. A non-lambda
 * expression or any other body throws InvalidCastException.
 */
using System.Linq.Expressions;
using System.Reflection;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Tools
{
    public static class ExtensionMethods
    {
        public static MemberInfo GetMemberInfo(this Expression expression)
        {
            var lambdaExpression = (LambdaExpression)expression;
            MemberExpression memberExpression;
            if (lambdaExpression.Body is UnaryExpression)
            {
                UnaryExpression unaryExpression = (UnaryExpression)(lambdaExpression.Body);
                memberExpression = (MemberExpression)(unaryExpression.Operand);
            }
            else
                memberExpression = (MemberExpression)(lambdaExpression.Body);

            return memberExpression.Member;
        }

    }
}
