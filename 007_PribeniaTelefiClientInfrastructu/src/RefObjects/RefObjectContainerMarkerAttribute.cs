using System;


namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
    /// <summary>
    /// The RefObject Container Marker attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class RefObjectContainerMarkerAttribute : Attribute
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RefObjectContainerMarkerAttribute"/> class.
        /// </summary>
        public RefObjectContainerMarkerAttribute()
            : base()
        {
        }

        #endregion
    }
}
