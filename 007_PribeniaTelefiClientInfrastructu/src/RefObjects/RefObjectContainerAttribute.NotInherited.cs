using System;


namespace Pribenia.Telefi.Client.Infrastructure.RefObjects 
{
    /// <summary>
    /// The RefObject Container attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class RefObjectContainerAttribute : Attribute
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RefObjectContainerAttribute"/> class.
        /// </summary>
        public RefObjectContainerAttribute()
            : base()
        {
        }

        #endregion
    }
}
