namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Views.Resources.LocalResources.ValeurRachat {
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
    public class ValeurRachatResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ValeurRachatResource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Views.Resources.LocalResources.Va" +
                            "leurRachat.ValeurRachatResource", typeof(ValeurRachatResource).Assembly);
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
        
        public static string AnnulationModification {
            get {
                return ResourceManager.GetString("AnnulationModification", resourceCulture);
            }
        }
        
        public static string Argus {
            get {
                return ResourceManager.GetString("Argus", resourceCulture);
            }
        }
        
        public static string BorneValeur {
            get {
                return ResourceManager.GetString("BorneValeur", resourceCulture);
            }
        }
        
        public static string ConservationDuree {
            get {
                return ResourceManager.GetString("ConservationDuree", resourceCulture);
            }
        }
        
        public static string ConservationMensualite {
            get {
                return ResourceManager.GetString("ConservationMensualite", resourceCulture);
            }
        }
        
        public static string DateColonne {
            get {
                return ResourceManager.GetString("DateColonne", resourceCulture);
            }
        }
        
        public static string DateInfo {
            get {
                return ResourceManager.GetString("DateInfo", resourceCulture);
            }
        }
        
        public static string Devise {
            get {
                return ResourceManager.GetString("Devise", resourceCulture);
            }
        }
        
        public static string Echeance {
            get {
                return ResourceManager.GetString("Echeance", resourceCulture);
            }
        }
        
        public static string EcheanceColonne {
            get {
                return ResourceManager.GetString("EcheanceColonne", resourceCulture);
            }
        }
        
        public static string Echeancier {
            get {
                return ResourceManager.GetString("Echeancier", resourceCulture);
            }
        }
        
        public static string Fermer {
            get {
                return ResourceManager.GetString("Fermer", resourceCulture);
            }
        }
        
        public static string FormatEntier {
            get {
                return ResourceManager.GetString("FormatEntier", resourceCulture);
            }
        }
        
        public static string GainAgios {
            get {
                return ResourceManager.GetString("GainAgios", resourceCulture);
            }
        }
        
        public static string GainAgiosAvecDuree {
            get {
                return ResourceManager.GetString("GainAgiosAvecDuree", resourceCulture);
            }
        }
        
        public static string GainDuree {
            get {
                return ResourceManager.GetString("GainDuree", resourceCulture);
            }
        }
        
        public static string Gomme {
            get {
                return ResourceManager.GetString("Gomme", resourceCulture);
            }
        }
        
        public static string Graphique {
            get {
                return ResourceManager.GetString("Graphique", resourceCulture);
            }
        }
        
        public static string InfoTEGEquivalent {
            get {
                return ResourceManager.GetString("InfoTEGEquivalent", resourceCulture);
            }
        }
        
        public static string ModificationAPartirDu {
            get {
                return ResourceManager.GetString("ModificationAPartirDu", resourceCulture);
            }
        }
        
        public static string ModificationColonne {
            get {
                return ResourceManager.GetString("ModificationColonne", resourceCulture);
            }
        }
        
        public static string ModificationEcheance {
            get {
                return ResourceManager.GetString("ModificationEcheance", resourceCulture);
            }
        }
        
        public static string ModificationPlanFinancement {
            get {
                return ResourceManager.GetString("ModificationPlanFinancement", resourceCulture);
            }
        }
        
        public static string RemboursementCapital {
            get {
                return ResourceManager.GetString("RemboursementCapital", resourceCulture);
            }
        }
        
        public static string Tableau {
            get {
                return ResourceManager.GetString("Tableau", resourceCulture);
            }
        }
        
        public static string Titre {
            get {
                return ResourceManager.GetString("Titre", resourceCulture);
            }
        }
        
        public static string ValidationModification {
            get {
                return ResourceManager.GetString("ValidationModification", resourceCulture);
            }
        }
    }
}
