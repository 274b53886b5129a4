namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.Resources.LocalResources.GestionTiers {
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
    public class Tiers08Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Tiers08Resource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.Resources.LocalResources.GestionTiers.Tiers08Re" +
                            "source", typeof(Tiers08Resource).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Depuis.
        /// </summary>
        public static string ACetteBanqueDepuis {
            get {
                return ResourceManager.GetString("ACetteBanqueDepuis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à autres.
        /// </summary>
        public static string Autres {
            get {
                return ResourceManager.GetString("Autres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le tiers payeur n&apos;est pas celui indiqué par le contractant caution.
        /// </summary>
        public static string AutreTiersPayeur {
            get {
                return ResourceManager.GetString("AutreTiersPayeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caution.
        /// </summary>
        public static string Caution {
            get {
                return ResourceManager.GetString("Caution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à BIC.
        /// </summary>
        public static string CautionBIC {
            get {
                return ResourceManager.GetString("CautionBIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IBAN.
        /// </summary>
        public static string CautionIBAN {
            get {
                return ResourceManager.GetString("CautionIBAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant mensuel des charges.
        /// </summary>
        public static string Charges {
            get {
                return ResourceManager.GetString("Charges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clé RIB.
        /// </summary>
        public static string CleRib {
            get {
                return ResourceManager.GetString("CleRib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coordonnées Bancaires indiquées au tiers payeur.
        /// </summary>
        public static string Cocontractant {
            get {
                return ResourceManager.GetString("Cocontractant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à BIC.
        /// </summary>
        public static string CoContractantBIC {
            get {
                return ResourceManager.GetString("CoContractantBIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IBAN.
        /// </summary>
        public static string CoContractantIBAN {
            get {
                return ResourceManager.GetString("CoContractantIBAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Co contractant.
        /// </summary>
        public static string CoContractContract {
            get {
                return ResourceManager.GetString("CoContractContract", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code banque.
        /// </summary>
        public static string CodeBanque {
            get {
                return ResourceManager.GetString("CodeBanque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code guichet.
        /// </summary>
        public static string CodeGuichet {
            get {
                return ResourceManager.GetString("CodeGuichet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conjoint Collaborateur.
        /// </summary>
        public static string Conjoint {
            get {
                return ResourceManager.GetString("Conjoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contractant.
        /// </summary>
        public static string Contractant {
            get {
                return ResourceManager.GetString("Contractant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à BIC.
        /// </summary>
        public static string ContractantBIC {
            get {
                return ResourceManager.GetString("ContractantBIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IBAN.
        /// </summary>
        public static string ContractantIBAN {
            get {
                return ResourceManager.GetString("ContractantIBAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contractant.
        /// </summary>
        public static string ContractCoContract {
            get {
                return ResourceManager.GetString("ContractCoContract", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coordonnées Bancaires.
        /// </summary>
        public static string CoordonneesBancaires {
            get {
                return ResourceManager.GetString("CoordonneesBancaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant mensuel des crédits en cours.
        /// </summary>
        public static string Credit {
            get {
                return ResourceManager.GetString("Credit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        public static string DateInfo {
            get {
                return ResourceManager.GetString("DateInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devise.
        /// </summary>
        public static string Devise {
            get {
                return ResourceManager.GetString("Devise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dirigeants.
        /// </summary>
        public static string Dirigeant {
            get {
                return ResourceManager.GetString("Dirigeant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Immobilières.
        /// </summary>
        public static string Immobilieres {
            get {
                return ResourceManager.GetString("Immobilieres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations budget.
        /// </summary>
        public static string InformationsBudget {
            get {
                return ResourceManager.GetString("InformationsBudget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Justificatifs provenance des revenus .
        /// </summary>
        public static string InfosJustificatifsRevenus {
            get {
                return ResourceManager.GetString("InfosJustificatifsRevenus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le jour de prélèvement doit être entre 5 et 31.
        /// </summary>
        public static string JourPrelevement {
            get {
                return ResourceManager.GetString("JourPrelevement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du dépot autorisé.
        /// </summary>
        public static string MontantAutorise {
            get {
                return ResourceManager.GetString("MontantAutorise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de Compte.
        /// </summary>
        public static string NumeroCompte {
            get {
                return ResourceManager.GetString("NumeroCompte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Permuter.
        /// </summary>
        public static string PermuterTiers {
            get {
                return ResourceManager.GetString("PermuterTiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Revenus mensuels avant impôt moyen perçus au cours des 3 derniers mois.
        /// </summary>
        public static string Revenus {
            get {
                return ResourceManager.GetString("Revenus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Revenus annuels avant impôts.
        /// </summary>
        public static string RevenusAnnuels {
            get {
                return ResourceManager.GetString("RevenusAnnuels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant mensuel de revenus hors activité professionnelle.
        /// </summary>
        public static string RevenusAutres {
            get {
                return ResourceManager.GetString("RevenusAutres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Revenus déclarés avec charges déduites.
        /// </summary>
        public static string RevenusCharges {
            get {
                return ResourceManager.GetString("RevenusCharges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Champ libre 1.
        /// </summary>
        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tiers payeur.
        /// </summary>
        public static string TiersPayeur {
            get {
                return ResourceManager.GetString("TiersPayeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Titulaire.
        /// </summary>
        public static string Titulaire {
            get {
                return ResourceManager.GetString("Titulaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrôle de la validité de l&apos;{0}.
        /// </summary>
        public static string TooltipLancerControlIBAN {
            get {
                return ResourceManager.GetString("TooltipLancerControlIBAN", resourceCulture);
            }
        }
    }
}
