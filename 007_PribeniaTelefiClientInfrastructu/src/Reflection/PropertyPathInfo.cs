using Pribenia.Telefi.Client.Infrastructure.Extensions;

using System;
using System.Linq.Expressions;
using System.Linq;
using System.Reflection;

namespace Pribenia.Telefi.Client.Infrastructure.Reflection
{
    /// <summary>
    /// Chemin d'accès à une propriété (x =&gt; x.A.B donne A.B), lu depuis une expression lambda.
    /// Deux chemins sont égaux quand leurs textes le sont.
    /// </summary>
    public sealed class PropertyPathInfo : IEquatable<PropertyPathInfo>
    {
        #region Ctors

        private PropertyPathInfo(LambdaExpression propertyPath)
        {
            PropertyPath = propertyPath;
            Path = propertyPath.GetPathWithoutParameter();
            PropertyInfo property = propertyPath.AsPropertyInfo();
            PropertyType = property != null ? property.PropertyType : null;
        }

        #endregion

        #region Propriétés

        public String Path { get; private set; }

        public LambdaExpression PropertyPath { get; private set; }

        public Type PropertyType { get; private set; }

        #endregion

        #region Méthodes

        public static PropertyPathInfo Create(LambdaExpression propertyPath)
        {
            if (propertyPath == null) throw new ArgumentNullException("propertyPath");

            return new PropertyPathInfo(propertyPath);
        }

        /// <summary>
        /// Valeur de la propriété au bout du chemin ; null dès qu'un maillon est null.
        /// </summary>
        public Object GetValue(Object source)
        {
            Object current = source;
            foreach (String name in GetNames())
            {
                if (current == null) return null;
                current = GetProperty(current, name).GetValue(current, null);
            }
            return current;
        }

        /// <summary>
        /// Affecte la propriété au bout du chemin ; sans effet si un maillon intermédiaire est null.
        /// </summary>
        public void SetValue(Object target, Object value)
        {
            String[] names = GetNames();
            Object current = target;
            for (int i = 0; i < names.Length - 1 && current != null; i++)
                current = GetProperty(current, names[i]).GetValue(current, null);

            if (current == null || names.Length == 0) return;

            GetProperty(current, names[names.Length - 1]).SetValue(current, value, null);
        }

        private String[] GetNames()
        {
            if (String.IsNullOrEmpty(Path)) throw new InvalidOperationException("Expression sans chemin de propriété : " + PropertyPath);

            return Path.Split('.');
        }

        private static PropertyInfo GetProperty(Object owner, String name)
        {
            // A property implemented explicitly for an interface (ICoContractant.EstEnCoupleAvecContractant) is found on that interface.
            PropertyInfo property = owner.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                                    ?? owner.GetType().GetInterfaces().Select(i => i.GetProperty(name)).FirstOrDefault(p => p != null);
            if (property == null) throw new InvalidOperationException(String.Format("Propriété {0} introuvable sur {1}", name, owner.GetType()));
            return property;
        }

        public Boolean Equals(PropertyPathInfo other)
        {
            return !ReferenceEquals(other, null) && String.Equals(Path, other.Path, StringComparison.Ordinal);
        }

        public override Boolean Equals(Object obj)
        {
            return Equals(obj as PropertyPathInfo);
        }

        public override Int32 GetHashCode()
        {
            return Path != null ? Path.GetHashCode() : 0;
        }

        public static Boolean operator ==(PropertyPathInfo left, PropertyPathInfo right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static Boolean operator !=(PropertyPathInfo left, PropertyPathInfo right)
        {
            return !(left == right);
        }

        public override String ToString()
        {
            return Path;
        }

        #endregion
    }
}
