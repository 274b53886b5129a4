namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Resources.LocalResources.GarantieValeurAchat {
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
    public class GarantieValeurAchatResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GarantieValeurAchatResource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.OutilsAideVente.Resources.LocalResources.GarantieValeurAchat.GarantieValeurAchatResource", typeof(GarantieValeurAchatResource).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Apport (+)
        /// </summary>
        public static string CustomItemLabelApport {
            get {
                return ResourceManager.GetString("CustomItemLabelApport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Crédit (-)
        /// </summary>
        public static string CustomItemLabelCredit {
            get {
                return ResourceManager.GetString("CustomItemLabelCredit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Décote (-)
        /// </summary>
        public static string CustomItemLabelDecote {
            get {
                return ResourceManager.GetString("CustomItemLabelDecote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouveau crédit (=)
        /// </summary>
        public static string CustomItemLabelNouveauCredit {
            get {
                return ResourceManager.GetString("CustomItemLabelNouveauCredit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouvel apport (=)
        /// </summary>
        public static string CustomItemLabelNouvelApport {
            get {
                return ResourceManager.GetString("CustomItemLabelNouvelApport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remboursement de franchise (+)
        /// </summary>
        public static string CustomItemLabelReboursementFranchise {
            get {
                return ResourceManager.GetString("CustomItemLabelReboursementFranchise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remboursement (+)
        /// </summary>
        public static string CustomItemLabelRemboursement {
            get {
                return ResourceManager.GetString("CustomItemLabelRemboursement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reste (-)
        /// </summary>
        public static string CustomItemLabelReste {
            get {
                return ResourceManager.GetString("CustomItemLabelReste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Scénario crédit (-)
        /// </summary>
        public static string CustomItemLabelScenarioCredit {
            get {
                return ResourceManager.GetString("CustomItemLabelScenarioCredit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Scénario gain (=)
        /// </summary>
        public static string CustomItemLabelScenarioGain {
            get {
                return ResourceManager.GetString("CustomItemLabelScenarioGain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Scénario GVA (-)
        /// </summary>
        public static string CustomItemLabelScenarioGva {
            get {
                return ResourceManager.GetString("CustomItemLabelScenarioGva", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Scénario mensualités payées (+)
        /// </summary>
        public static string CustomItemLabelScenarioMensualitePayees {
            get {
                return ResourceManager.GetString("CustomItemLabelScenarioMensualitePayees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Scénario nouveau crédit (=)
        /// </summary>
        public static string CustomItemLabelScenarioNouveauCredit {
            get {
                return ResourceManager.GetString("CustomItemLabelScenarioNouveauCredit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde crédit (+)
        /// </summary>
        public static string CustomItemLabelSoldeCredit {
            get {
                return ResourceManager.GetString("CustomItemLabelSoldeCredit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} années
        /// </summary>
        public static string DurreAnneeGVAFormat {
            get {
                return ResourceManager.GetString("DurreAnneeGVAFormat", resourceCulture);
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
        ///   Recherche une chaîne localisée semblable à Le prix de vente doit être supérieur ou égal au montant du crédit.
        /// </summary>
        public static string ErreurSaisiePrixVenteEtCredit {
            get {
                return ResourceManager.GetString("ErreurSaisiePrixVenteEtCredit", resourceCulture);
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
        ///   Recherche une chaîne localisée semblable à Scénario avec Assurance
        /// </summary>
        public static string NomScenarioAvecAssurance {
            get {
                return ResourceManager.GetString("NomScenarioAvecAssurance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Scénario sans Assurance
        /// </summary>
        public static string NomScenarioSansAssurance {
            get {
                return ResourceManager.GetString("NomScenarioSansAssurance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Scénario sans incident
        /// </summary>
        public static string NomScenarioSansIncident {
            get {
                return ResourceManager.GetString("NomScenarioSansIncident", resourceCulture);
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
        ///   Recherche une chaîne localisée semblable à Dommage Total 
        ///            assuré sans dépreciation
        /// </summary>
        public static string SituationEtape2 {
            get {
                return ResourceManager.GetString("SituationEtape2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dommage total 
        ///           non assuré
        /// </summary>
        public static string SituationEtape3 {
            get {
                return ResourceManager.GetString("SituationEtape3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dommage Partiel 
        ///            assuré sans dépreciation
        /// </summary>
        public static string SituationEtape4 {
            get {
                return ResourceManager.GetString("SituationEtape4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dommage Partiel 
        ///         non assuré
        /// </summary>
        public static string SituationEtape5 {
            get {
                return ResourceManager.GetString("SituationEtape5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 0 Dommage
        /// </summary>
        public static string SituationEtape6 {
            get {
                return ResourceManager.GetString("SituationEtape6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dommage total 32 mois avant sinistre sans franchise
        /// </summary>
        public static string SituationEtape7 {
            get {
                return ResourceManager.GetString("SituationEtape7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 0 Dommage (- 32 mois avant sinistre)
        /// </summary>
        public static string SituationEtape8 {
            get {
                return ResourceManager.GetString("SituationEtape8", resourceCulture);
            }
        }
    }
}
