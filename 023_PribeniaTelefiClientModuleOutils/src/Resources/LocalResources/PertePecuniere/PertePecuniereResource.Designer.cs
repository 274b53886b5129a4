namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Resources.LocalResources.PertePecuniere {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.OutilsAideVente.Resources.LocalResources.PertePecuniere.PertePecuniereResource", typeof(PertePecuniereResource).Assembly);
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
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Apport
        /// </summary>
        public static string CustomItemLabelApport {
            get {
                return ResourceManager.GetString("CustomItemLabelApport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée amortissement
        /// </summary>
        public static string CustomItemLabelMontantEmprunte {
            get {
                return ResourceManager.GetString("CustomItemLabelMontantEmprunte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix estimé
        /// </summary>
        public static string CustomItemLabelNouveauCredit {
            get {
                return ResourceManager.GetString("CustomItemLabelNouveauCredit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préjudice net estimé
        /// </summary>
        public static string CustomItemLabelPertePecuniaire {
            get {
                return ResourceManager.GetString("CustomItemLabelPertePecuniaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remboursement compagnie d’assurance
        /// </summary>
        public static string CustomItemLabelRemboursementAssurance {
            get {
                return ResourceManager.GetString("CustomItemLabelRemboursementAssurance", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reste
        /// </summary>
        public static string CustomItemLabelReste {
            get {
                return ResourceManager.GetString("CustomItemLabelReste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à VR
        /// </summary>
        public static string CustomItemLabelSoldeCredit {
            get {
                return ResourceManager.GetString("CustomItemLabelSoldeCredit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La valeur de l&apos;apport doit être inférieure au prix d&apos;achat du bien.
        /// </summary>
        public static string ErreurSaisieApportEtPrixAchat {
            get {
                return ResourceManager.GetString("ErreurSaisieApportEtPrixAchat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La durée du financement doit être supérieur ou égal à 1 an.
        /// </summary>
        public static string ErreurSaisieDureeFinancement {
            get {
                return ResourceManager.GetString("ErreurSaisieDureeFinancement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La date de sinistre ne doit pas excéder de la date du jour.
        /// </summary>
        public static string ErreurSaisieSinistre {
            get {
                return ResourceManager.GetString("ErreurSaisieSinistre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Scenario 1
        /// </summary>
        public static string NomSimulation1 {
            get {
                return ResourceManager.GetString("NomSimulation1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Scenario 2
        /// </summary>
        public static string NomSimulation2 {
            get {
                return ResourceManager.GetString("NomSimulation2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Scenario 3
        /// </summary>
        public static string NomSimulation3 {
            get {
                return ResourceManager.GetString("NomSimulation3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Scenario 4
        /// </summary>
        public static string NomSimulation4 {
            get {
                return ResourceManager.GetString("NomSimulation4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dommage Total
        /// </summary>
        public static string SituationEtape1 {
            get {
                return ResourceManager.GetString("SituationEtape1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dommage Partiel
        /// </summary>
        public static string SituationEtape2 {
            get {
                return ResourceManager.GetString("SituationEtape2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 0 Dommage
        /// </summary>
        public static string SituationEtape3 {
            get {
                return ResourceManager.GetString("SituationEtape3", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dommage Total 
        ///            assuré sans dépreciation
        /// </summary>
        public static string SituationEtape4 {
            get {
                return ResourceManager.GetString("SituationEtape4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dommage Total 
        ///            non assuré
        /// </summary>
        public static string SituationEtape5 {
            get {
                return ResourceManager.GetString("SituationEtape5", resourceCulture);
            }
        }
    }
}
