/*
 * Compares types by assembly-qualified name, for both ordering and equality. The private
 * constructor lets only nested classes derive from it, and the shared AssemblyQualifiedName
 * instance is the one exposed.
 */
using System;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Infrastructure.Reflection
{
    public abstract class TypeComparer : IComparer<Type>, IEqualityComparer<Type>
    {
        #region Public static members

        public static readonly TypeComparer AssemblyQualifiedName = new AssemblyQualifiedNameComparer();

        #endregion Public static members

        #region Constructors

        private TypeComparer()
        {
        }

        #endregion Constructors

        #region IEqualityComparer<Type> Members

        public abstract bool Equals(Type x, Type y);

        public abstract int GetHashCode(Type obj);
        #endregion IEqualityComparer<Type> Members

        #region IComparer<Type> Members

        public abstract int Compare(Type x, Type y);
        #endregion IComparer<Type> Members

        #region Private classes

        private class AssemblyQualifiedNameComparer : TypeComparer
        {
            #region IEqualityComparer<Type> Members

            public override bool Equals(Type x, Type y)
            {
                // Identical references, including two nulls, are equal without comparing names.
                if (x == y)
                {
                    return true;
                }

                return Compare(x, y) == 0;
            }

            public override int GetHashCode(Type obj)
            {
                if (obj != null)
                {
                    return obj.GetHashCode();
                }
                return 0;
            }
            #endregion IEqualityComparer<Type> Members

            #region IComparer<Type> Members

            public override int Compare(Type x, Type y)
            {
                if (x == null && y == null)
                {
                    return 0;
                }

                // Null sorts after every type: Compare(null, t) gives 1 and Compare(t, null) gives
                // -1.
                if (x == null)
                {
                    return 1;
                }

                if (y == null)
                {
                    return -1;
                }

                // String.CompareTo uses a comparison that depends on the current culture.
                return x.AssemblyQualifiedName.CompareTo(y.AssemblyQualifiedName);
            }
            #endregion IComparer<Type> Members
        }

        #endregion Private classes
    }
}
