namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Views.Resources.LocalResources.PertePecuniere {
    /// <summary>
    ///   Une classe de ressource fortement typée pour la recherche de chaînes localisées, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class PertePecuniereResource {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PertePecuniereResource() {
        }

        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Views.Resources.LocalResources.Pe" +
                            "rtePecuniere.PertePecuniereResource", typeof(PertePecuniereResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string Apport {
            get {
                return ResourceManager.GetString("Apport", resourceCulture);
            }
        }

        public static string Devise {
            get {
                return ResourceManager.GetString("Devise", resourceCulture);
            }
        }

        public static string Duree {
            get {
                return ResourceManager.GetString("Duree", resourceCulture);
            }
        }

        public static string Etape1 {
            get {
                return ResourceManager.GetString("Etape1", resourceCulture);
            }
        }

        public static string Etape2 {
            get {
                return ResourceManager.GetString("Etape2", resourceCulture);
            }
        }

        public static string Etape3 {
            get {
                return ResourceManager.GetString("Etape3", resourceCulture);
            }
        }

        public static string Etape4 {
            get {
                return ResourceManager.GetString("Etape4", resourceCulture);
            }
        }

        public static string Etape5 {
            get {
                return ResourceManager.GetString("Etape5", resourceCulture);
            }
        }

        public static string Etape6 {
            get {
                return ResourceManager.GetString("Etape6", resourceCulture);
            }
        }

        public static string EvenementApres {
            get {
                return ResourceManager.GetString("EvenementApres", resourceCulture);
            }
        }

        public static string Franchise {
            get {
                return ResourceManager.GetString("Franchise", resourceCulture);
            }
        }

        public static string Periodicite {
            get {
                return ResourceManager.GetString("Periodicite", resourceCulture);
            }
        }

        public static string PlageDuree {
            get {
                return ResourceManager.GetString("PlageDuree", resourceCulture);
            }
        }

        public static string PrixAchat {
            get {
                return ResourceManager.GetString("PrixAchat", resourceCulture);
            }
        }

        public static string Titre {
            get {
                return ResourceManager.GetString("Titre", resourceCulture);
            }
        }
    }
}
