/*
 * Carries a refresh request to the container subscribers and collects, for each container type,
 * whether its refresh succeeded or failed. The refresher uses it to publish the successful types
 * and to build one error message from the failures. A null target type asks every container to
 * refresh, and a non-null one names a single container. Both collections are locked on add, so
 * concurrent workers can record results into one shared instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Pribenia.Telefi.Client.Infrastructure.Reflection;

namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
    /// <summary>
    /// Event args to be sent to all event subscribers to know who is in charged of doing the refresh.
    /// It's also used to know the result of the operation of refresh for each RefObjectContainer.
    /// </summary>
    public class RefObjectContainerRefreshArgs : EventArgs
    {
        public readonly Type RefObjectContainerType;
        /// <summary>
        /// Used as a set, because the key and the value are the same type; it is ordered by the
        /// TypeComparer.AssemblyQualifiedName comparer.
        /// </summary>
        private readonly SortedList<Type, Type> TypeRefreshed = new SortedList<Type, Type>(TypeComparer.AssemblyQualifiedName);
        private readonly SortedDictionary<Type, Exception> TypeRefreshInError = new SortedDictionary<Type, Exception>(TypeComparer.AssemblyQualifiedName);

        public RefObjectContainerRefreshArgs()
        {
            this.RefObjectContainerType = null; // All of them
        }

        public RefObjectContainerRefreshArgs(Type refObjectContainerType)
        {
            if (refObjectContainerType == null) { throw new ArgumentNullException("refObjectContainerType"); }
            this.RefObjectContainerType = refObjectContainerType;
        }

        internal bool HasRefreshTypeInError
        {
            get
            {
                return this.TypeRefreshInError.Count > 0;
            }
        }

        internal IEnumerable<Type> RefreshedRefObjects
        {
            get
            {
                return this.TypeRefreshed.Select(kvp => kvp.Value);
            }
        }
        /// <summary>
        /// A type added twice is kept once; the lock lets refresh workers on several threads report
        /// into the same args.
        /// </summary>
        internal void AddRefreshDone(Type type)
        {
            lock (this.TypeRefreshed)
            {
                if (!this.TypeRefreshed.ContainsKey(type))
                {
                    this.TypeRefreshed.Add(type, type);
                }
            }
        }

        /// <summary>
        /// Only the first exception recorded for a type is kept; later ones for the same type are
        /// dropped.
        /// </summary>
        internal void AddRefreshInError(Type type, Exception exception)
        {
            lock (this.TypeRefreshInError)
            {
                if (!this.TypeRefreshInError.ContainsKey(type))
                {
                    this.TypeRefreshInError.Add(type, exception);
                }
            }
        }

        /// <summary>
        /// Each failed type yields a line with its full name, then a tab-indented line with the
        /// exception's type name and message, then a tab-indented stack trace and a blank line;
        /// with no failures the result is an empty string.
        /// </summary>
        internal string GetRefreshErrorMessage()
        {
            var stringBuilder = new StringBuilder();

            foreach (var kvp in this.TypeRefreshInError)
            {
                stringBuilder.Append("- '").Append(kvp.Key.FullName).Append("' couldn't be refreshed because: ").AppendLine()
                .Append("\t[").Append(kvp.Value.GetType().FullName).Append("] - ").Append(kvp.Value.Message).AppendLine()
                .Append("\t").Append(kvp.Value.StackTrace).AppendLine().AppendLine();
            }

            return stringBuilder.ToString();
        }
    }
}
