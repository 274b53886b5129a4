namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.Resources.LocalResource.Portefeuille {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Written for the strings that the portfolio code reads (French, neutral culture), in the form
    // that the StronglyTypedResourceBuilder gives; the strings are in PortefeuilleResource.resx beside this file.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PortefeuilleResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PortefeuilleResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.GestionPorteFeuille.Resources.LocalResource.Portefeuille.PortefeuilleResource", typeof(PortefeuilleResource).Assembly);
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
        
        internal static string AnnulerSansSuiteSucces {
            get {
                return ResourceManager.GetString("AnnulerSansSuiteSucces", resourceCulture);
            }
        }
        
        internal static string Bouton_Annuler_Contenu {
            get {
                return ResourceManager.GetString("Bouton_Annuler_Contenu", resourceCulture);
            }
        }
        
        internal static string Bouton_Annuler_Tooltip {
            get {
                return ResourceManager.GetString("Bouton_Annuler_Tooltip", resourceCulture);
            }
        }
        
        internal static string Bouton_Continuer_Contenu {
            get {
                return ResourceManager.GetString("Bouton_Continuer_Contenu", resourceCulture);
            }
        }
        
        internal static string Bouton_Continuer_Tooltip {
            get {
                return ResourceManager.GetString("Bouton_Continuer_Tooltip", resourceCulture);
            }
        }
        
        internal static string DialogTitre {
            get {
                return ResourceManager.GetString("DialogTitre", resourceCulture);
            }
        }
        
        internal static string QuestionText {
            get {
                return ResourceManager.GetString("QuestionText", resourceCulture);
            }
        }
    }
}
