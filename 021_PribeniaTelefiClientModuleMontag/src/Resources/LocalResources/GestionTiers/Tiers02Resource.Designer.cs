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
    public class Tiers02Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Tiers02Resource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.Resources.LocalResources.GestionTiers.Tiers02Resource", typeof(Tiers02Resource).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Ancienneté :.
        /// </summary>
        public static string AnneesAnciennete {
            get {
                return ResourceManager.GetString("AnneesAnciennete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à + &lt;u&gt;Ajouter&lt;/u&gt; ....
        /// </summary>
        public static string BeneficiairesEffecftifsAjouter {
            get {
                return ResourceManager.GetString("BeneficiairesEffecftifsAjouter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bénéficiaires effectifs.
        /// </summary>
        public static string BeneficiairesEffectifsHeader {
            get {
                return ResourceManager.GetString("BeneficiairesEffectifsHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilité.
        /// </summary>
        public static string Civilite {
            get {
                return ResourceManager.GetString("Civilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilité.
        /// </summary>
        public static string CiviliteCaution {
            get {
                return ResourceManager.GetString("CiviliteCaution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilité.
        /// </summary>
        public static string CiviliteCoContractant {
            get {
                return ResourceManager.GetString("CiviliteCoContractant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilité.
        /// </summary>
        public static string CiviliteDirigeant {
            get {
                return ResourceManager.GetString("CiviliteDirigeant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client.
        /// </summary>
        public static string Client {
            get {
                return ResourceManager.GetString("Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CP.
        /// </summary>
        public static string CodePostalNaissance {
            get {
                return ResourceManager.GetString("CodePostalNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat.
        /// </summary>
        public static string Contrat {
            get {
                return ResourceManager.GetString("Contrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CP.
        /// </summary>
        public static string CP {
            get {
                return ResourceManager.GetString("CP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        public static string DateAdresse {
            get {
                return ResourceManager.GetString("DateAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date séparées par - de format yyyyMMdd.
        /// </summary>
        public static string DateCreationEntreprise {
            get {
                return ResourceManager.GetString("DateCreationEntreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date séparées par - de format yyyyMMdd.
        /// </summary>
        public static string DateDebutActivite {
            get {
                return ResourceManager.GetString("DateDebutActivite", resourceCulture);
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
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        public static string DateNaissance {
            get {
                return ResourceManager.GetString("DateNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        public static string DateSituationPro {
            get {
                return ResourceManager.GetString("DateSituationPro", resourceCulture);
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
        ///   Recherche une chaîne localisée semblable à Dirigeant non caution.
        /// </summary>
        public static string Dirigeant {
            get {
                return ResourceManager.GetString("Dirigeant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur actuel.
        /// </summary>
        public static string EmployeurActuel {
            get {
                return ResourceManager.GetString("EmployeurActuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string InfoCodePostalVille {
            get {
                return ResourceManager.GetString("InfoCodePostalVille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations entreprise.
        /// </summary>
        public static string InformationEntreprise {
            get {
                return ResourceManager.GetString("InformationEntreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville RCS.
        /// </summary>
        public static string InfoVilleRCS {
            get {
                return ResourceManager.GetString("InfoVilleRCS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        public static string LieuNaissance {
            get {
                return ResourceManager.GetString("LieuNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mois.
        /// </summary>
        public static string MoisAnciennete {
            get {
                return ResourceManager.GetString("MoisAnciennete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Capital.
        /// </summary>
        public static string MontantCapital {
            get {
                return ResourceManager.GetString("MontantCapital", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nationalité.
        /// </summary>
        public static string Nationalite {
            get {
                return ResourceManager.GetString("Nationalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb salariés.
        /// </summary>
        public static string NbEmploye {
            get {
                return ResourceManager.GetString("NbEmploye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb enfant(s) à charge.
        /// </summary>
        public static string NbEnfantCharge {
            get {
                return ResourceManager.GetString("NbEnfantCharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays.
        /// </summary>
        public static string PaysNaissance {
            get {
                return ResourceManager.GetString("PaysNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualification.
        /// </summary>
        public static string Qualification {
            get {
                return ResourceManager.GetString("Qualification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison sociale.
        /// </summary>
        public static string RaisonSociale {
            get {
                return ResourceManager.GetString("RaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Secteur.
        /// </summary>
        public static string Secteur {
            get {
                return ResourceManager.GetString("Secteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SIREN.
        /// </summary>
        public static string SIREN {
            get {
                return ResourceManager.GetString("SIREN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Situation familiale.
        /// </summary>
        public static string SitFam {
            get {
                return ResourceManager.GetString("SitFam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Situation immobilière.
        /// </summary>
        public static string SitImmo {
            get {
                return ResourceManager.GetString("SitImmo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Situation professionnelle.
        /// </summary>
        public static string SitPro {
            get {
                return ResourceManager.GetString("SitPro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string Ville {
            get {
                return ResourceManager.GetString("Ville", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string VilleRCS {
            get {
                return ResourceManager.GetString("VilleRCS", resourceCulture);
            }
        }
    }
}
