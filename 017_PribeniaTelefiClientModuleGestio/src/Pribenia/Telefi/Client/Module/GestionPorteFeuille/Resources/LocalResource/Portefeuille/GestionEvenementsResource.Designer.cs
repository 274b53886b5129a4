namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.Resources.LocalResource.Portefeuille {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Written for the strings that the portfolio code reads (French, neutral culture), in the form
    // that the StronglyTypedResourceBuilder gives; the strings are in GestionEvenementsResource.resx beside this file.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class GestionEvenementsResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GestionEvenementsResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.GestionPorteFeuille.Resources.LocalResource.Portefeuille.GestionEvenementsResource", typeof(GestionEvenementsResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string EmailClientKo {
            get {
                return ResourceManager.GetString("EmailClientKo", resourceCulture);
            }
        }
        
        internal static string EmailGestionnaireKo {
            get {
                return ResourceManager.GetString("EmailGestionnaireKo", resourceCulture);
            }
        }
        
        internal static string EmailInterlocuteurKo {
            get {
                return ResourceManager.GetString("EmailInterlocuteurKo", resourceCulture);
            }
        }
        
        internal static string EmailSaisieKo {
            get {
                return ResourceManager.GetString("EmailSaisieKo", resourceCulture);
            }
        }
        
        internal static string EnvoiMailKo {
            get {
                return ResourceManager.GetString("EnvoiMailKo", resourceCulture);
            }
        }
        
        internal static string EnvoiMailOk {
            get {
                return ResourceManager.GetString("EnvoiMailOk", resourceCulture);
            }
        }
    }
}
