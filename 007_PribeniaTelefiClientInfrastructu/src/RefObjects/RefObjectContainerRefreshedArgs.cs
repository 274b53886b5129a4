/*
 * Tells Refreshed subscribers which ref object types were just reloaded, as a read-only snapshot
 * copied from the sequence passed in, and lets each subscriber test whether any type it depends on
 * is among them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
    /// <summary>
    /// Event args to be sent to all event subscribers
    /// </summary>
    public class RefObjectContainerRefreshedArgs : EventArgs
    {
        public readonly IList<Type> RefObjectTypeRefreshed;

        public RefObjectContainerRefreshedArgs(IEnumerable<Type> refObjectTypeRefreshed)
        {
            if (refObjectTypeRefreshed == null) { throw new ArgumentNullException("refObjectTypeRefreshed"); }
            this.RefObjectTypeRefreshed = new List<Type>(refObjectTypeRefreshed).AsReadOnly();
        }

        /// <summary>
        /// Returns true on the first given type found in the refreshed list; for example, [A, B]
        /// checked against a refreshed list [B] returns true at B. Null input or an empty list
        /// returns false.
        /// </summary>
        public bool NeedToRefresh(IEnumerable<Type> types)
        {
            if (types == null || this.RefObjectTypeRefreshed == null || this.RefObjectTypeRefreshed.Count == 0) { return false; }

            foreach (var type in types)
            {
                if (this.RefObjectTypeRefreshed.Contains(type))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
