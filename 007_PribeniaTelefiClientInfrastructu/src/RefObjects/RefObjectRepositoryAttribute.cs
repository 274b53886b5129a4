/*
 * A marker attribute with no data, allowed once per class and inherited by derived classes.
 */
using System;

namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class RefObjectRepositoryAttribute : Attribute
    {
        #region Constructors

        public RefObjectRepositoryAttribute()
        {
        }

        #endregion Constructors
    }
}
