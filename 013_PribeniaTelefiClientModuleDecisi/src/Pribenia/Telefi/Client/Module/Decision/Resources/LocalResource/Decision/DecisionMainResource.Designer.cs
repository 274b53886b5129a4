namespace Pribenia.Telefi.Client.Module.Decision.Resources.LocalResource.Decision {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class DecisionMainResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DecisionMainResource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.Decision.Resources.LocalResource.Decision.DecisionMainRes" +
                            "ource", typeof(DecisionMainResource).Assembly);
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
        
        public static string AffaireDematerialisee {
            get {
                return ResourceManager.GetString("AffaireDematerialisee", resourceCulture);
            }
        }
        
        public static string Answer_Cancel_Content {
            get {
                return ResourceManager.GetString("Answer_Cancel_Content", resourceCulture);
            }
        }
        
        public static string Answer_Cancel_Tooltip {
            get {
                return ResourceManager.GetString("Answer_Cancel_Tooltip", resourceCulture);
            }
        }
        
        public static string Answer_No_Content {
            get {
                return ResourceManager.GetString("Answer_No_Content", resourceCulture);
            }
        }
        
        public static string Answer_No_Tooltip {
            get {
                return ResourceManager.GetString("Answer_No_Tooltip", resourceCulture);
            }
        }
        
        public static string Answer_Ok_Content {
            get {
                return ResourceManager.GetString("Answer_Ok_Content", resourceCulture);
            }
        }
        
        public static string Answer_Ok_Tooltip {
            get {
                return ResourceManager.GetString("Answer_Ok_Tooltip", resourceCulture);
            }
        }
        
        public static string Answer_Yes_Content {
            get {
                return ResourceManager.GetString("Answer_Yes_Content", resourceCulture);
            }
        }
        
        public static string Answer_Yes_Tooltip {
            get {
                return ResourceManager.GetString("Answer_Yes_Tooltip", resourceCulture);
            }
        }
        
        public static string AuMoinsUne {
            get {
                return ResourceManager.GetString("AuMoinsUne", resourceCulture);
            }
        }
        
        public static string Gage {
            get {
                return ResourceManager.GetString("Gage", resourceCulture);
            }
        }
        
        public static string Garantie {
            get {
                return ResourceManager.GetString("Garantie", resourceCulture);
            }
        }
        
        public static string Identifiant {
            get {
                return ResourceManager.GetString("Identifiant", resourceCulture);
            }
        }
        
        public static string MontantDecouvert {
            get {
                return ResourceManager.GetString("MontantDecouvert", resourceCulture);
            }
        }
        
        public static string NomTiers {
            get {
                return ResourceManager.GetString("NomTiers", resourceCulture);
            }
        }
        
        public static string Payeur {
            get {
                return ResourceManager.GetString("Payeur", resourceCulture);
            }
        }
        
        public static string PrecoInfo {
            get {
                return ResourceManager.GetString("PrecoInfo", resourceCulture);
            }
        }
        
        public static string ScorePreco {
            get {
                return ResourceManager.GetString("ScorePreco", resourceCulture);
            }
        }
        
        public static string StatutAffaire {
            get {
                return ResourceManager.GetString("StatutAffaire", resourceCulture);
            }
        }
        
        public static string TauxEndettement {
            get {
                return ResourceManager.GetString("TauxEndettement", resourceCulture);
            }
        }
        
        public static string TauxVRSaisiePreco {
            get {
                return ResourceManager.GetString("TauxVRSaisiePreco", resourceCulture);
            }
        }
        
        public static string TransfertAutomatique {
            get {
                return ResourceManager.GetString("TransfertAutomatique", resourceCulture);
            }
        }
        
        public static string Tx {
            get {
                return ResourceManager.GetString("Tx", resourceCulture);
            }
        }
        
        public static string ValeurPretee {
            get {
                return ResourceManager.GetString("ValeurPretee", resourceCulture);
            }
        }
        
        public static string ValeurPreter {
            get {
                return ResourceManager.GetString("ValeurPreter", resourceCulture);
            }
        }
        
        public static string ValeurSaisie {
            get {
                return ResourceManager.GetString("ValeurSaisie", resourceCulture);
            }
        }
    }
}
