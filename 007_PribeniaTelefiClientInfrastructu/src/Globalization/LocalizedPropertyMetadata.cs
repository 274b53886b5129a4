/*
 * Describes one property of T that carries localized data: a lambda selecting it, its declared
 * type and its name, read once through AsPropertyInfo. Both constructor arguments must be
 * non-null. Equality and hashing rest on the property name alone, so instances with the same name
 * are interchangeable as dictionary or set keys whatever their expression or type.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Extensions;

namespace Pribenia.Telefi.Client.Infrastructure.Globalization
{
    /// <summary>
    /// This class is a description of localized data that can be bound for a class 'T'
    /// </summary>
    /// <typeparam name="T">The class to which the property described by this metadata is associated</typeparam>
    public class LocalizedPropertyMetadata<T>
    {
        private readonly Expression<Func<T, object>> _expression;
        private readonly Type _propertyType;
        private readonly string _propertyName;

        public LocalizedPropertyMetadata(Expression<Func<T, object>> expression, Type propertyType)
        {
            if (expression == null) { throw new ArgumentNullException("expression"); }
            if (propertyType == null) { throw new ArgumentNullException("propertyType"); }
            _expression = expression;
            _propertyType = propertyType;
            // The name is computed once at construction and cached, since Equals and GetHashCode
            // read it on every call.
            _propertyName = InferePropertyName(expression);
        }

        internal static string InferePropertyName(Expression<Func<T, object>> expression)
        {
            return expression.AsPropertyInfo().Name;
        }

        #region PROTECTED ACCESSORS

        public Expression<Func<T, object>> Expression
        {
            get { return _expression; }
        }

        public string PropertyName
        {
            get { return _propertyName; }
        }

        public Type PropertyType
        {
            get { return _propertyType; }
        }

        #endregion PROTECTED ACCESSORS

        public virtual bool Equals(LocalizedPropertyMetadata<T> other)
        {
            // This is a reference comparison, as no == operator is declared for this class.
            if (other == this) { return true; }
            if (other == null) { return false; }

            // Only the property name is compared; Expression and PropertyType are ignored, so
            // metadata for the same name with different types counts as equal.
            if (!Equals(PropertyName, other.PropertyName)) { return false; }

            return true;
        }


        public override bool Equals(Object other)
        {
            if (other == this) { return true; }
            if (other == null) { return false; }
            // The exact runtime type check keeps a subclass instance from equalling a base
            // instance before the typed overload runs.
            if (GetType() != other.GetType()) { return false; }

            return Equals((LocalizedPropertyMetadata<T>)other);
        }

        public override int GetHashCode()
        {
            int hash = 7;
            // Uses the same single field as Equals, so equal objects share a hash; a null name
            // gives 31 * 7 = 217.
            hash = 31 * hash + (null == PropertyName ? 0 : PropertyName.GetHashCode());

            return hash;
        }
    }
}
