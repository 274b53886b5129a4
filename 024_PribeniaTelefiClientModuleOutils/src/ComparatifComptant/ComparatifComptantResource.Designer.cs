namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Views.Resources.LocalResources.ComparatifComptant {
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
    public class ComparatifComptantResource {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ComparatifComptantResource() {
        }

        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Views.Resources.LocalResources.Co" +
                            "mparatifComptant.ComparatifComptantResource", typeof(ComparatifComptantResource).Assembly);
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

        public static string Agios {
            get {
                return ResourceManager.GetString("Agios", resourceCulture);
            }
        }

        public static string Calculette {
            get {
                return ResourceManager.GetString("Calculette", resourceCulture);
            }
        }

        public static string DetailComptantTitre {
            get {
                return ResourceManager.GetString("DetailComptantTitre", resourceCulture);
            }
        }

        public static string DetailPlacementTitre {
            get {
                return ResourceManager.GetString("DetailPlacementTitre", resourceCulture);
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

        public static string Ecart {
            get {
                return ResourceManager.GetString("Ecart", resourceCulture);
            }
        }

        public static string Gomme {
            get {
                return ResourceManager.GetString("Gomme", resourceCulture);
            }
        }

        public static string Interet {
            get {
                return ResourceManager.GetString("Interet", resourceCulture);
            }
        }

        public static string Montant {
            get {
                return ResourceManager.GetString("Montant", resourceCulture);
            }
        }

        public static string MontantEmprunte {
            get {
                return ResourceManager.GetString("MontantEmprunte", resourceCulture);
            }
        }

        public static string Periodicite {
            get {
                return ResourceManager.GetString("Periodicite", resourceCulture);
            }
        }

        public static string PlacementEgalCredit {
            get {
                return ResourceManager.GetString("PlacementEgalCredit", resourceCulture);
            }
        }

        public static string PlacementGagnant {
            get {
                return ResourceManager.GetString("PlacementGagnant", resourceCulture);
            }
        }

        public static string Pourcentage {
            get {
                return ResourceManager.GetString("Pourcentage", resourceCulture);
            }
        }

        public static string SimulationAgioAn {
            get {
                return ResourceManager.GetString("SimulationAgioAn", resourceCulture);
            }
        }

        public static string SimulationInteretAn {
            get {
                return ResourceManager.GetString("SimulationInteretAn", resourceCulture);
            }
        }

        public static string SimulationMontant {
            get {
                return ResourceManager.GetString("SimulationMontant", resourceCulture);
            }
        }

        public static string SimulationTotal {
            get {
                return ResourceManager.GetString("SimulationTotal", resourceCulture);
            }
        }

        public static string Taux {
            get {
                return ResourceManager.GetString("Taux", resourceCulture);
            }
        }

        public static string Titre {
            get {
                return ResourceManager.GetString("Titre", resourceCulture);
            }
        }

        public static string Total {
            get {
                return ResourceManager.GetString("Total", resourceCulture);
            }
        }
    }
}
