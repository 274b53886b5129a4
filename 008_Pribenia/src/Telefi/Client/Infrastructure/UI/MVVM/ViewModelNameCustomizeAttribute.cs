using System;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM
{
    /// <summary>
    /// At most one per class, and not inherited, so a subclass gets its own name unless it is
    /// marked again.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class ViewModelNameCustomizeAttribute : Attribute
    {
        private readonly string _nameCustomize;

        /// <summary>
        /// View Model name customize constructor
        /// </summary>
        /// <param name="nameCustomize">The customized name for a view model</param>
        public ViewModelNameCustomizeAttribute(string nameCustomize)
        {
            // Accepts null or empty without checking.
            _nameCustomize = nameCustomize;
        }

        /// <summary>
        /// NameCustomize property
        /// </summary>
        public string NameCustomize
        {
            get { return _nameCustomize; }
        }
    }
}
