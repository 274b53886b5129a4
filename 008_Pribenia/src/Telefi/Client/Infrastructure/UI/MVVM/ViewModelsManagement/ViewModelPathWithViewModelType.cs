using System;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement
{
    /// <summary>
    /// Un type de <see cref="IViewModel">ViewModel</see> avec un <see cref="ViewModelPath" />associé.
    /// </summary>
    public class ViewModelPathWithViewModelType
    {
        private readonly ViewModelPath _path;
        private readonly Type _viewModelType;

        public ViewModelPathWithViewModelType(ViewModelPath path)
            :this(path, null)
        {
        }

        public ViewModelPathWithViewModelType(ViewModelPath path, Type viewModelType)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }

            // A type may be omitted only for wildcard paths, such as the module-level path.
            if (viewModelType == null && !path.IsWilcardPath)
            {
                throw new ArgumentNullException("viewModelType");
            }

            // When a type is supplied, it must implement IViewModel, checked by assignability, so
            // derived types are accepted.
            if (viewModelType != null && !typeof(IViewModel).IsAssignableFrom(viewModelType))
            {
                throw new ArgumentException("viewModelType");
            }

            _path = path;
            _viewModelType = viewModelType;
        }

        /// <summary>
        /// Obtient si le <see cref="ViewModelType"/> est défini pour le <see cref="Path"/>.
        /// </summary>
        public bool IsViewModelTypeDefined
        {
            // This is false only for wildcard paths built without a type.
            get { return this.ViewModelType != null; }
        }

		/// <summary>
		/// Gets follow path module.
		/// </summary>
		/// <value>The follow path module.</value>
	    public ViewModelPath Path
	    {
		    get { return _path; }
	    }

		/// <summary>
		/// Gets the type of the follow path module.
		/// </summary>
		/// <value>The type of the follow path module.</value>
	    public Type ViewModelType
	    {
		    get { return _viewModelType; }
	    }
    }
}
