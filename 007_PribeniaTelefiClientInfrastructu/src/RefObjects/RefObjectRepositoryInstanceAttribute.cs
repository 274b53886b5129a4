/*
 * A marker attribute with no data, allowed once per property and not inherited by overriding
 * properties.
 */
using System;

namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class RefObjectRepositoryInstanceAttribute : Attribute
    {
        #region Constructors

        public RefObjectRepositoryInstanceAttribute()
        {
        }

        #endregion Constructors
    }
}
