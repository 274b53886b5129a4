/*
 * Reads a property path from a lambda such as p => p.Address.City. ParseExpression does all the
 * work, and each public method returns one of its outputs: AsPropertyInfo gives the last property
 * on the path, and GetPathWithoutParameter gives the dotted path without the parameter. Nested
 * paths rely on GetParameterExpression to find their root.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Pribenia.Telefi.Client.Infrastructure.Extensions
{
    /// <summary>
    /// Some extensions on <see cref="System.Linq.Expressions.LambdaExpression"/> type.
    /// </summary>
    public static class ExtensionsOfLambdaExpression
    {
        public static PropertyInfo AsPropertyInfo(this LambdaExpression expression)
        {
            bool isNestedProp;
            PropertyInfo targetPropInfo;
            LambdaExpression targetExp;
            string targetPropPath, targetPropPathWithParam;

            expression.ParseExpression(out isNestedProp, out targetPropInfo, out targetExp, out targetPropPath, out targetPropPathWithParam);

            return targetPropInfo;
        }

        public static string GetPathWithoutParameter(this LambdaExpression expression)
        {
            bool isNestedProp;
            PropertyInfo targetPropInfo;
            LambdaExpression targetExp;
            string targetPropPath, targetPropPathWithParam;

            expression.ParseExpression(out isNestedProp, out targetPropInfo, out targetExp, out targetPropPath, out targetPropPathWithParam);

            return targetPropPath;
        }

        internal static void ParseExpression(this LambdaExpression propertyPath, out bool isNestedPropertyPath, out PropertyInfo targetPropertyInfo,
                                              out LambdaExpression targetExpression, out string path, out string pathWithParameter)
        {
            // Every output is set first, so a null lambda returns them all as null or false.
            isNestedPropertyPath = false;
            targetPropertyInfo = null;
            targetExpression = null;
            path = null;
            pathWithParameter = null;

            if (propertyPath == null)
                return;

            targetExpression = propertyPath;
            MemberExpression expression = null;
            // A Convert body appears when a value-type member is returned as object, e.g. p =>
            // (object)p.Age, and its operand is unwrapped. Any other body leaves expression null,
            // and every output except targetExpression stays null or false.
            if (propertyPath.Body.NodeType == ExpressionType.MemberAccess)
                expression = (MemberExpression)propertyPath.Body;
            else if (propertyPath.Body.NodeType == ExpressionType.Convert)
                expression = ((UnaryExpression)propertyPath.Body).Operand as MemberExpression;

            if (expression != null)
            {
                // A field access gives a null PropertyInfo here. pathWithParameter is the member
                // expression's text, e.g. "p.Address.City".
                targetPropertyInfo = expression.Member as PropertyInfo;
                pathWithParameter = expression.ToString();
            }

            // A member reached through another member is nested. For p.Address.City the root p is
            // found, targetExpression becomes p => p.Address, and path drops "p." (the parameter
            // name plus the dot) to leave "Address.City". Without a parameter root the path is
            // empty.
            if (expression != null && expression.Expression.NodeType != ExpressionType.Parameter)
            {
                isNestedPropertyPath = true;
                var param = expression.Expression.GetParameterExpression();
                if (param != null)
                {
                    targetExpression = Expression.Lambda(expression.Expression, param);
                    path = pathWithParameter.Substring(param.ToString().Length + 1);
                }
                else
                {
                    path = String.Empty;
                }
            }
            else
            {
                // Direct access such as p => p.Name gives the path "Name"; a field gives null.
                isNestedPropertyPath = false;
                path = targetPropertyInfo != null ? targetPropertyInfo.Name : null;
            }
        }
    }
}
