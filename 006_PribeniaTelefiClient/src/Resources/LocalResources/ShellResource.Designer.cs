namespace Pribenia.Telefi.Client.Resources.LocalResources {
    using System;
    
    
    /// <summary>
    ///   Classe de ressource fortement typée, destinée, entre autres, à permettre la recherche de chaînes
    ///   localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ShellResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ShellResource() {
        }
        
        /// <summary>
        ///   Retourne l'instance de ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Resources.LocalResources.ShellResource", typeof(ShellResource).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Abandonner.
        /// </summary>
        public static string Abandonner {
            get {
                return ResourceManager.GetString("Abandonner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Information de version et de date :.
        /// </summary>
        public static string InformationVersionEtDate {
            get {
                return ResourceManager.GetString("InformationVersionEtDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Précédent.
        /// </summary>
        public static string Precedent {
            get {
                return ResourceManager.GetString("Precedent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarder.
        /// </summary>
        public static string Sauvegarder {
            get {
                return ResourceManager.GetString("Sauvegarder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version de l&apos;application.
        /// </summary>
        public static string Shell_ApplicationVersion {
            get {
                return ResourceManager.GetString("Shell_ApplicationVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Assistance.
        /// </summary>
        public static string Shell_Assistance {
            get {
                return ResourceManager.GetString("Shell_Assistance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quelle énergie ?.
        /// </summary>
        public static string Shell_Bien_Energie {
            get {
                return ResourceManager.GetString("Shell_Bien_Energie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix d&apos;achat T.T.C.
        /// </summary>
        public static string Shell_Bien_PrixAchatTTC {
            get {
                return ResourceManager.GetString("Shell_Bien_PrixAchatTTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La devise est €.
        /// </summary>
        public static string Shell_Devise {
            get {
                return ResourceManager.GetString("Shell_Devise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° fax agence.
        /// </summary>
        public static string Shell_FaxAgence {
            get {
                return ResourceManager.GetString("Shell_FaxAgence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accueil.
        /// </summary>
        public static string Shell_MenuAccueil {
            get {
                return ResourceManager.GetString("Shell_MenuAccueil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aide à la vente.
        /// </summary>
        public static string Shell_MenuAideVente {
            get {
                return ResourceManager.GetString("Shell_MenuAideVente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Configurateur.
        /// </summary>
        public static string Shell_MenuConfigurateur {
            get {
                return ResourceManager.GetString("Shell_MenuConfigurateur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Documents.
        /// </summary>
        public static string Shell_MenuDocuments {
            get {
                return ResourceManager.GetString("Shell_MenuDocuments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montage de financement.
        /// </summary>
        public static string Shell_MenuMontage {
            get {
                return ResourceManager.GetString("Shell_MenuMontage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Porte-feuille.
        /// </summary>
        public static string Shell_MenuPorteFeuille {
            get {
                return ResourceManager.GetString("Shell_MenuPorteFeuille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LLD ou Crédit.
        /// </summary>
        public static string Shell_MenuProfessionFM {
            get {
                return ResourceManager.GetString("Shell_MenuProfessionFM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rapports.
        /// </summary>
        public static string Shell_MenuReportFM {
            get {
                return ResourceManager.GetString("Shell_MenuReportFM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Précédent.
        /// </summary>
        public static string Shell_Precedent {
            get {
                return ResourceManager.GetString("Shell_Precedent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sécurité internet.
        /// </summary>
        public static string Shell_SecuriteInternet {
            get {
                return ResourceManager.GetString("Shell_SecuriteInternet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suivant.
        /// </summary>
        public static string Shell_Suivant {
            get {
                return ResourceManager.GetString("Shell_Suivant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° tél. Agence.
        /// </summary>
        public static string Shell_TelAgence {
            get {
                return ResourceManager.GetString("Shell_TelAgence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suivant.
        /// </summary>
        public static string Suivant {
            get {
                return ResourceManager.GetString("Suivant", resourceCulture);
            }
        }
    }
}
