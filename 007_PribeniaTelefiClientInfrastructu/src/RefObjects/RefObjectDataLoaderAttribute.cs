using System;

namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
    /// <summary>
    /// Attribute to tag classes to consider as RefObject data loader
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class RefObjectDataLoaderAttribute : Attribute
    {
        /// <summary>
        /// ctor
        /// </summary>
        public RefObjectDataLoaderAttribute()
        {
        }
    }
}
