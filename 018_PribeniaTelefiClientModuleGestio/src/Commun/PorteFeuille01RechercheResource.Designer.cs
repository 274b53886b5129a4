namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Views.Ressources.LocalResources.PorteFeuille.Commun {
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
    public class PorteFeuille01RechercheResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PorteFeuille01RechercheResource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Views.Ressources.LocalResources" +
                            ".PorteFeuille.Commun.PorteFeuille01RechercheResource", typeof(PorteFeuille01RechercheResource).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Actualiser.
        /// </summary>
        public static string Actualiser {
            get {
                return ResourceManager.GetString("Actualiser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à au.
        /// </summary>
        public static string Au {
            get {
                return ResourceManager.GetString("Au", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code apporteur :.
        /// </summary>
        public static string CodeApporteur {
            get {
                return ResourceManager.GetString("CodeApporteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Concession :.
        /// </summary>
        public static string Concession {
            get {
                return ResourceManager.GetString("Concession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Concessions sélectionnées :.
        /// </summary>
        public static string ConcessionSelection {
            get {
                return ResourceManager.GetString("ConcessionSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom client :.
        /// </summary>
        public static string NomClient {
            get {
                return ResourceManager.GetString("NomClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro affaire :.
        /// </summary>
        public static string NumeroAffaire {
            get {
                return ResourceManager.GetString("NumeroAffaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro projet :.
        /// </summary>
        public static string NumeroProjet {
            get {
                return ResourceManager.GetString("NumeroProjet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro SIREN :.
        /// </summary>
        public static string NumeroSiren {
            get {
                return ResourceManager.GetString("NumeroSiren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Période :.
        /// </summary>
        public static string PeriodeDu {
            get {
                return ResourceManager.GetString("PeriodeDu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gestion par à-coup, plusieurs souhaits peuvent être recherchés sur le même champ. Séparateurs à utiliser : point virgule &quot; ;&quot;.
        /// </summary>
        public static string ToolTipRechercheNomClient {
            get {
                return ResourceManager.GetString("ToolTipRechercheNomClient", resourceCulture);
            }
        }
    }
}
