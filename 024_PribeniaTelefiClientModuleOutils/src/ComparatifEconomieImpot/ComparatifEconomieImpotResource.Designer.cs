namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Views.Resources.LocalResources.ComparatifEconomieImpot {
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
    public class ComparatifEconomieImpotResource {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ComparatifEconomieImpotResource() {
        }

        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Views.Resources.LocalResources.Co" +
                            "mparatifEconomieImpot.ComparatifEconomieImpotResource", typeof(ComparatifEconomieImpotResource).Assembly);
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

        public static string Co2 {
            get {
                return ResourceManager.GetString("Co2", resourceCulture);
            }
        }

        public static string Credit {
            get {
                return ResourceManager.GetString("Credit", resourceCulture);
            }
        }

        public static string Devise {
            get {
                return ResourceManager.GetString("Devise", resourceCulture);
            }
        }

        public static string DG {
            get {
                return ResourceManager.GetString("DG", resourceCulture);
            }
        }

        public static string DureeAmortissement {
            get {
                return ResourceManager.GetString("DureeAmortissement", resourceCulture);
            }
        }

        public static string DureeCredit {
            get {
                return ResourceManager.GetString("DureeCredit", resourceCulture);
            }
        }

        public static string DureeLoa {
            get {
                return ResourceManager.GetString("DureeLoa", resourceCulture);
            }
        }

        public static string DureeUtilisation {
            get {
                return ResourceManager.GetString("DureeUtilisation", resourceCulture);
            }
        }

        public static string InformationMontantHT {
            get {
                return ResourceManager.GetString("InformationMontantHT", resourceCulture);
            }
        }

        public static string InformationMontantTTC {
            get {
                return ResourceManager.GetString("InformationMontantTTC", resourceCulture);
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

        public static string Periodicite {
            get {
                return ResourceManager.GetString("Periodicite", resourceCulture);
            }
        }

        public static string PlafondAmortissement {
            get {
                return ResourceManager.GetString("PlafondAmortissement", resourceCulture);
            }
        }

        public static string Pourcentage {
            get {
                return ResourceManager.GetString("Pourcentage", resourceCulture);
            }
        }

        public static string PremierLoyer {
            get {
                return ResourceManager.GetString("PremierLoyer", resourceCulture);
            }
        }

        public static string PrixVente {
            get {
                return ResourceManager.GetString("PrixVente", resourceCulture);
            }
        }

        public static string Reprise {
            get {
                return ResourceManager.GetString("Reprise", resourceCulture);
            }
        }

        public static string TauxCredit {
            get {
                return ResourceManager.GetString("TauxCredit", resourceCulture);
            }
        }

        public static string TauxImposition {
            get {
                return ResourceManager.GetString("TauxImposition", resourceCulture);
            }
        }

        public static string Titre {
            get {
                return ResourceManager.GetString("Titre", resourceCulture);
            }
        }

        public static string TitreColonneCash {
            get {
                return ResourceManager.GetString("TitreColonneCash", resourceCulture);
            }
        }

        public static string TitreColonneCredit {
            get {
                return ResourceManager.GetString("TitreColonneCredit", resourceCulture);
            }
        }

        public static string TitreColonneDescription {
            get {
                return ResourceManager.GetString("TitreColonneDescription", resourceCulture);
            }
        }

        public static string TitreColonneLOA {
            get {
                return ResourceManager.GetString("TitreColonneLOA", resourceCulture);
            }
        }

        public static string TypeVehicule {
            get {
                return ResourceManager.GetString("TypeVehicule", resourceCulture);
            }
        }

        public static string UniteCo2 {
            get {
                return ResourceManager.GetString("UniteCo2", resourceCulture);
            }
        }
    }
}
