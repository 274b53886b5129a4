/*
 * Captures a property path from a lambda such as x => x.A.B and reads or writes the value at its
 * end by walking the path one name at a time through reflection. The constructor stores the path
 * text, the type of the final property and the PropertyInfo list the expression names. GetValue
 * and SetValue split the text on dots and resolve each name on the runtime type of the current
 * object, falling back to the declared property at the same position, then to interface
 * properties. Equality and hashing use only the path text, so lambdas over different parameter
 * types with the same path compare equal.
 */
using Pribenia.Telefi.Client.Infrastructure.Extensions;

using System;
using System.Collections.Generic;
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
            // Built from the body so the list is in root-first order, one slot per path segment,
            // which GetProperty indexes by position.
            Proprietes = ProprietesDuChemin(propertyPath.Body);
        }

        #endregion

        #region Propriétés

        public String Path { get; private set; }

        public LambdaExpression PropertyPath { get; private set; }

        public Type PropertyType { get; private set; }

        /// <summary>Les propriétés que l'expression nomme, dans l'ordre du chemin.</summary>
        private List<PropertyInfo> Proprietes { get; set; }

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
            int i = 0;
            foreach (String name in GetNames())
            {
                // Checked before each step: a null source returns null, and for A.B with A null, B
                // is never looked up.
                if (current == null) return null;
                // The counter pairs each name with its position so GetProperty can consult the
                // matching declared property.
                current = GetProperty(current, name, i++).GetValue(current, null);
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
            // Walks every name except the last, stopping early as soon as a link is null.
            for (int i = 0; i < names.Length - 1 && current != null; i++)
                current = GetProperty(current, names[i], i).GetValue(current, null);

            if (current == null || names.Length == 0) return;

            // The last name is set on the object the walk reached, for x.A.B the B property of the
            // current A.
            GetProperty(current, names[names.Length - 1], names.Length - 1).SetValue(current, value, null);
        }

        private String[] GetNames()
        {
            // Both GetValue and SetValue fail here, instead of returning silently, when the
            // expression produced no path text.
            if (String.IsNullOrEmpty(Path)) throw new InvalidOperationException("Expression sans chemin de propriété : " + PropertyPath);

            return Path.Split('.');
        }

        private PropertyInfo GetProperty(Object owner, String name, int index)
        {
            // A property implemented explicitly for an interface is found on the interface the expression names
            // (ICoContractant.EstActive and ICaution.EstActive are two properties of the same object).
            PropertyInfo declaree = index < Proprietes.Count ? Proprietes[index] : null;
            // Lookup order is the runtime type, then the declared property if its name matches and
            // the owner implements its declaring type, then the first interface declaring that
            // name; explicit interface implementations carry qualified names, so the first lookup
            // misses them.
            PropertyInfo property = owner.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                                    ?? (declaree != null && declaree.Name == name && declaree.DeclaringType.IsInstanceOfType(owner) ? declaree : null)
                                    ?? owner.GetType().GetInterfaces().Select(i => i.GetProperty(name)).FirstOrDefault(p => p != null);
            if (property == null) throw new InvalidOperationException(String.Format("Propriété {0} introuvable sur {1}", name, owner.GetType()));
            return property;
        }

        private static List<PropertyInfo> ProprietesDuChemin(Expression expression)
        {
            // A conversion such as x => (object)x.Age is unwrapped once; recursion runs down to
            // the parameter, which returns an empty list, so x.A.B yields [A, B], and a field
            // member adds a null slot.
            var membre = (expression as UnaryExpression)?.Operand as MemberExpression ?? expression as MemberExpression;
            if (membre == null) return new List<PropertyInfo>();

            List<PropertyInfo> proprietes = ProprietesDuChemin(membre.Expression);
            proprietes.Add(membre.Member as PropertyInfo);
            return proprietes;
        }

        public Boolean Equals(PropertyPathInfo other)
        {
            // Ordinal comparison: paths differing only in case are different.
            return !ReferenceEquals(other, null) && String.Equals(Path, other.Path, StringComparison.Ordinal);
        }

        public override Boolean Equals(Object obj)
        {
            return Equals(obj as PropertyPathInfo);
        }

        public override Int32 GetHashCode()
        {
            // Consistent with Equals: equal path text gives an equal hash.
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
