/*
 * Identifies a view model by module, domain and view model name, where "*" in the domain or view
 * model slot stands for all of them. The constructor and the CreateViewModelFor factories throw on
 * a null or empty part, while the TryCreateViewModelPath overloads return false instead; each
 * shorter overload fills the missing parts with the wildcard and calls the next. Equality and
 * hashing use all three names, so equal paths can serve as dictionary keys. ToString gives a
 * bracketed form, which the base view model uses as DisplayName, and ToSlashString gives a
 * slash-separated one.
 */
using System;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM
{
    /// <summary>
    /// Defines a path for finding view model.
    /// </summary>
    public class ViewModelPath : IEquatable<ViewModelPath>
    {
        #region Constantes

        /// <summary>
        /// All three wildcards are "*", so whether a "*" means all domains or all view models
        /// depends only on its position.
        /// </summary>
        private const string ALL_DOMAINS = "*";
        private const string ALL_MODULES = "*";
        private const string ALL_VIEW_MODELS = "*";

        #endregion

        #region Membres & propriétés

        private readonly string _moduleName;

        /// <summary>
        /// The domain name of the view model path.
        /// </summary>
        public string DomainName { get { return _domainName; } }
        private readonly string _domainName;

        /// <summary>
        /// True if any part is "*"; e.g. a path from CreateViewModelForModule("Sales") is a
        /// wildcard on both domain and view model.
        /// </summary>
        public bool IsWilcardPath { get { return IsWilcardPathOnModuleName || IsWilcardPathOnDomainName || IsWilcardPathOnViewModelName; } }

        public bool IsWilcardPathOnDomainName
        {
            get { return String.Compare(DomainName, ALL_DOMAINS) == 0; }
        }

        public bool IsWilcardPathOnModuleName
        {
            get { return String.Compare(ModuleName, ALL_MODULES) == 0; }
        }

        public bool IsWilcardPathOnViewModelName
        {
            get { return String.Compare(ViewModelName, ALL_VIEW_MODELS) == 0; }
        }

        /// <summary>
        /// The module name of the view model path.
        /// </summary>
        public string ModuleName { get { return _moduleName; } }

        /// <summary>
        /// The view model name of the view model path.
        /// </summary>
        public string ViewModelName { get { return _viewModelName; } }
        private readonly string _viewModelName;
        #endregion

        #region Constructeurs

        /// <summary>
        /// Outside the assembly, only subclasses can call this. An empty string throws
        /// ArgumentNullException just like null.
        /// </summary>
        protected internal ViewModelPath(string moduleName, string domainName, string viewModelName)
        {
            if (String.IsNullOrEmpty(moduleName))
            {
                throw new ArgumentNullException("moduleName");
            }

            if (String.IsNullOrEmpty(domainName))
            {
                throw new ArgumentNullException("domainName");
            }

            if (String.IsNullOrEmpty(viewModelName))
            {
                throw new ArgumentNullException("viewModelName");
            }

            _moduleName = moduleName;
            _domainName = domainName;
            _viewModelName = viewModelName;
        }

        #endregion

        #region Méthodes statiques

        /// <summary>
        /// E.g. ("Sales", "Orders") gives ['Sales' / 'Orders' / '*'].
        /// </summary>
        internal static ViewModelPath CreateViewModelForDomain(string moduleName, string domainName)
        {
            return new ViewModelPath(moduleName, domainName, ALL_VIEW_MODELS);
        }

        /// <summary>
        /// E.g. "Sales" gives ['Sales' / '*' / '*'].
        /// </summary>
        internal static ViewModelPath CreateViewModelForModule(string moduleName)
        {
            return new ViewModelPath(moduleName, ALL_DOMAINS, ALL_VIEW_MODELS);
        }
        /// <summary>
        /// Passes straight to the constructor, so empty parts throw here too.
        /// </summary>
        internal static ViewModelPath CreateViewModelForViewModel(string moduleName, string domainName, string viewModelName)
        {
            return new ViewModelPath(moduleName, domainName, viewModelName);
        }

        /// <summary>
        /// Never throws for an empty module; path stays null whenever the result is false.
        /// </summary>
        internal static bool TryCreateViewModelPath(string moduleName, out ViewModelPath path)
        {
            path = null;

            if (String.IsNullOrEmpty(moduleName))
            {
                return false;
            }

            return TryCreateViewModelPath(moduleName, ALL_DOMAINS, out path);
        }

        internal static bool TryCreateViewModelPath(string moduleName, string domainName, out ViewModelPath path)
        {
            path = null;

            if (String.IsNullOrEmpty(moduleName))
            {
                return false;
            }

            if (String.IsNullOrEmpty(domainName))
            {
                return false;
            }

            return TryCreateViewModelPath(moduleName, domainName, ALL_VIEW_MODELS, out path);
        }

        /// <summary>
        /// All three parts are checked before construction, so the constructor's exceptions cannot
        /// occur here.
        /// </summary>
        internal static bool TryCreateViewModelPath(string moduleName, string domainName, string viewModelName, out ViewModelPath path)
        {
            path = null;

            if (String.IsNullOrEmpty(moduleName))
            {
                return false;
            }

            if (String.IsNullOrEmpty(domainName))
            {
                return false;
            }

            if (String.IsNullOrEmpty(viewModelName))
            {
                return false;
            }

            path = new ViewModelPath(moduleName, domainName, viewModelName);

            return true;
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Object.Equals on strings is ordinal and case-sensitive, so "sales" and "Sales" differ.
        /// </summary>
        public bool Equals(ViewModelPath other)
        {
            if (ReferenceEquals(other, this))
            {
                return true;
            }

            // ViewModelPath has no == overload, so this is a reference check.
            if (other == null)
            {
                return false;
            }

            if (!Object.Equals(ModuleName, other.ModuleName))
            {
                return false;
            }

            if (!Object.Equals(DomainName, other.DomainName))
            {
                return false;
            }

            if (!Object.Equals(ViewModelName, other.ViewModelName))
            {
                return false;
            }

            return true;
        }

        public override bool Equals(object other)
        {
            if (ReferenceEquals(other, this))
            {
                return true;
            }

            if (other == null)
            {
                return false;
            }

            // Requires the exact runtime type, so through this overload a subclass instance never
            // equals a base instance.
            if (GetType() != other.GetType())
            {
                return false;
            }

            return Equals((ViewModelPath)other);
        }

        /// <summary>
        /// Worked through: 7, then 217 + hM, then 6727 + 31hM + hD, then 208537 + 961hM + 31hD +
        /// hV, where h is each part's hash; overflow wraps in the default unchecked context, and a
        /// null part hashes as 0.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 7;
            hash = 31 * hash + (ModuleName == null ? 0 : ModuleName.GetHashCode());
            hash = 31 * hash + (DomainName == null ? 0 : DomainName.GetHashCode());
            hash = 31 * hash + (ViewModelName == null ? 0 : ViewModelName.GetHashCode());
            return hash;
        }

        public override string ToString()
        {
            // Null parts print as <null>; e.g. ['Sales' / 'Orders' / '*'].
            return "['" + (ModuleName ?? "<null>") + "' / '" + (DomainName ?? "<null>") + "' / '" + (ViewModelName ?? "<null>") + "']";
        }

        public string ToSlashString()
        {
            return ModuleName + "/" + DomainName + "/" + ViewModelName;
        }

        #endregion
    }
}
