namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.Resources.LocalResources.GestionTarification {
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
    public class Tarification01Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Tarification01Resource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.Resources.LocalResources.GestionTari" +
                            "fication.Tarification01Resource", typeof(Tarification01Resource).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Somme versée au vendeur comptant ou d&apos;avance.
        /// </summary>
        public static string Apport {
            get {
                return ResourceManager.GetString("Apport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Budget maximum.
        /// </summary>
        public static string Budget {
            get {
                return ResourceManager.GetString("Budget", resourceCulture);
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
        ///   Recherche une chaîne localisée semblable à Cylindrée du véhicule.
        /// </summary>
        public static string Cylindree {
            get {
                return ResourceManager.GetString("Cylindree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à cm3.
        /// </summary>
        public static string CylindreeUnitee {
            get {
                return ResourceManager.GetString("CylindreeUnitee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du premier enregistrement.
        /// </summary>
        public static string DatePremierImmatriculation {
            get {
                return ResourceManager.GetString("DatePremierImmatriculation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépôt de garantie (2/3 du 1er loyer).
        /// </summary>
        public static string Depot {
            get {
                return ResourceManager.GetString("Depot", resourceCulture);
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
        ///   Recherche une chaîne localisée semblable à Durée du contrat.
        /// </summary>
        public static string Duree {
            get {
                return ResourceManager.GetString("Duree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Eco taxe.
        /// </summary>
        public static string EcoTaxe {
            get {
                return ResourceManager.GetString("EcoTaxe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à +_##/####.
        /// </summary>
        public static string FormatDate {
            get {
                return ResourceManager.GetString("FormatDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FPourcent3N2?.
        /// </summary>
        public static string FormatPourcent {
            get {
                return ResourceManager.GetString("FormatPourcent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frais non taxés.
        /// </summary>
        public static string FraisNonTaxes {
            get {
                return ResourceManager.GetString("FraisNonTaxes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La part incluse dans le prix d&apos;achat de la contribution d&apos;eco-taxe.
        /// </summary>
        public static string InfoBulleEcoTaxe {
            get {
                return ResourceManager.GetString("InfoBulleEcoTaxe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les informations complémentaires du client pour la dématérialisation ont est déjà renseignés, si vous souhaitez les modifier merci de rechargez les informations du client..
        /// </summary>
        public static string InfosDematClient {
            get {
                return ResourceManager.GetString("InfosDematClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Kilométrage annuel estimé :.
        /// </summary>
        public static string Kilometrage {
            get {
                return ResourceManager.GetString("Kilometrage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à _##/####.
        /// </summary>
        public static string MaskDate {
            get {
                return ResourceManager.GetString("MaskDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à mois.
        /// </summary>
        public static string Mois {
            get {
                return ResourceManager.GetString("Mois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Option d&apos;achat.
        /// </summary>
        public static string OptionAchat {
            get {
                return ResourceManager.GetString("OptionAchat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Origine de l&apos;apport.
        /// </summary>
        public static string OrigineApport {
            get {
                return ResourceManager.GetString("OrigineApport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du premier loyer.
        /// </summary>
        public static string PremierLoyer {
            get {
                return ResourceManager.GetString("PremierLoyer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prime à la casse.
        /// </summary>
        public static string PrimeCasse {
            get {
                return ResourceManager.GetString("PrimeCasse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non.
        /// </summary>
        public static string PrimeCasseNon {
            get {
                return ResourceManager.GetString("PrimeCasseNon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Oui.
        /// </summary>
        public static string PrimeCasseOui {
            get {
                return ResourceManager.GetString("PrimeCasseOui", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix d&apos;achat TTC prévu.
        /// </summary>
        public static string PrixTTC {
            get {
                return ResourceManager.GetString("PrixTTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bonus majoré D342-11.
        /// </summary>
        public static string SuperBonus {
            get {
                return ResourceManager.GetString("SuperBonus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unité du kilométrage annuel estimé :.
        /// </summary>
        public static string UniteKilometrage {
            get {
                return ResourceManager.GetString("UniteKilometrage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur résiduelle actuelle.
        /// </summary>
        public static string ValeurResiduelle {
            get {
                return ResourceManager.GetString("ValeurResiduelle", resourceCulture);
            }
        }
    }
}
