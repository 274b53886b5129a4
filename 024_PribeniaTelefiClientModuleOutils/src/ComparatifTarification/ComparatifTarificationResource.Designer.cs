namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Views.Resources.LocalResources.ComparatifTarification {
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
    public class ComparatifTarificationResource {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ComparatifTarificationResource() {
        }

        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Views.Resources.LocalResources.Co" +
                            "mparatifTarification.ComparatifTarificationResource", typeof(ComparatifTarificationResource).Assembly);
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

        public static string DureeLibelle {
            get {
                return ResourceManager.GetString("DureeLibelle", resourceCulture);
            }
        }

        public static string IncluantPrestations {
            get {
                return ResourceManager.GetString("IncluantPrestations", resourceCulture);
            }
        }

        public static string Loyers {
            get {
                return ResourceManager.GetString("Loyers", resourceCulture);
            }
        }

        public static string Mensualite {
            get {
                return ResourceManager.GetString("Mensualite", resourceCulture);
            }
        }

        public static string Montant {
            get {
                return ResourceManager.GetString("Montant", resourceCulture);
            }
        }

        public static string MontantApportTTCLibelle {
            get {
                return ResourceManager.GetString("MontantApportTTCLibelle", resourceCulture);
            }
        }

        public static string MontantDepotGarantieTTCLibelle {
            get {
                return ResourceManager.GetString("MontantDepotGarantieTTCLibelle", resourceCulture);
            }
        }

        public static string MontantMensualiteOuLoyer {
            get {
                return ResourceManager.GetString("MontantMensualiteOuLoyer", resourceCulture);
            }
        }

        public static string MontantOptionAchatTTCLibelle {
            get {
                return ResourceManager.GetString("MontantOptionAchatTTCLibelle", resourceCulture);
            }
        }

        public static string MontantPrixAchatTTCLibelle {
            get {
                return ResourceManager.GetString("MontantPrixAchatTTCLibelle", resourceCulture);
            }
        }

        public static string MontantRepriseTTCLibelle {
            get {
                return ResourceManager.GetString("MontantRepriseTTCLibelle", resourceCulture);
            }
        }

        public static string RechargerTarification {
            get {
                return ResourceManager.GetString("RechargerTarification", resourceCulture);
            }
        }

        public static string Titre {
            get {
                return ResourceManager.GetString("Titre", resourceCulture);
            }
        }

        public static string TotalAvecAssuranceLibelle {
            get {
                return ResourceManager.GetString("TotalAvecAssuranceLibelle", resourceCulture);
            }
        }
    }
}
