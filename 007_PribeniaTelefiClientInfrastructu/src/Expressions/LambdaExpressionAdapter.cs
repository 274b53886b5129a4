/*
 * Wraps a lambda so it can be compared by shape. Two adapters are equal when they hold the same
 * lambda object, or lambdas of the same runtime type whose GetPathWithoutParameter strings match;
 * hashing uses the same two parts.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Extensions;

namespace Pribenia.Telefi.Client.Infrastructure.Expressions
{
    internal class LambdaExpressionAdapter : IEquatable<LambdaExpressionAdapter>
    {
        public readonly LambdaExpression Expression;
        public string PathWithoutParameter;

        public LambdaExpressionAdapter(LambdaExpression expression)
        {
            Expression = expression;
            // The path is computed once at construction and reused by Equals and GetHashCode.
            PathWithoutParameter = expression.GetPathWithoutParameter();
        }

        public override bool Equals(object other)
        {
            if (this == other)
            {
                return true;
            }
            if (other == null)
            {
                return false;
            }
            if (GetType() != other.GetType())
            {
                return false;
            }
            return Equals((LambdaExpressionAdapter)other);
        }

        public bool Equals(LambdaExpressionAdapter other)
        {
            if (this == other)
            {
                return true;
            }
            if (other == null)
            {
                return false;
            }

            // The same lambda object, or both null, counts as equal without comparing paths.
            if (Expression == other.Expression)
            {
                return true;
            }
            if (Expression == null || other.Expression == null)
            {
                return false;
            }
            if (Expression.GetType() != other.Expression.GetType())
            {
                return false;
            }
            return Equals(PathWithoutParameter, other.PathWithoutParameter);
        }

        public override int GetHashCode()
        {
            if (Expression == null)
            {
                return 0;
            }
            unchecked
            {
                // Multiplying the type hash by 397 before the xor mixes the two parts. Equal
                // adapters share both the type and the path, so they get equal hashes.
                return (Expression.GetType().GetHashCode() * 397)
                    ^ (PathWithoutParameter != null ? PathWithoutParameter.GetHashCode() : 0);
            }
        }
    }
}
