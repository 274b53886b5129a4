namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Views.Ressources.LocalResources.PorteFeuille {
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
    public class PorteFeuilleModifierGestionResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PorteFeuilleModifierGestionResource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Views.Ressources.LocalResources" +
                            ".PorteFeuille.PorteFeuilleModifierGestionResource", typeof(PorteFeuilleModifierGestionResource).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Affectation :.
        /// </summary>
        public static string AffectationGestionnaire {
            get {
                return ResourceManager.GetString("AffectationGestionnaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Service :.
        /// </summary>
        public static string AffectationService {
            get {
                return ResourceManager.GetString("AffectationService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateur :.
        /// </summary>
        public static string AffectationUtilisateur {
            get {
                return ResourceManager.GetString("AffectationUtilisateur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler.
        /// </summary>
        public static string AnnulerGestionnaire {
            get {
                return ResourceManager.GetString("AnnulerGestionnaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler.
        /// </summary>
        public static string AnnulerService {
            get {
                return ResourceManager.GetString("AnnulerService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler.
        /// </summary>
        public static string AnnulerUtilisateur {
            get {
                return ResourceManager.GetString("AnnulerUtilisateur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gestionnaire généré automatiquement à partir de la N° Affaire pour le dossier.
        /// </summary>
        public static string Gestionnaire {
            get {
                return ResourceManager.GetString("Gestionnaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir la valeur dans Utilisateur.
        /// </summary>
        public static string SaisirUtilisateur {
            get {
                return ResourceManager.GetString("SaisirUtilisateur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner un gestionnaire dans le champ Gestionnaire, il généra le détail de l&apos;affectation.
        /// </summary>
        public static string SelectionnerGestionnaire {
            get {
                return ResourceManager.GetString("SelectionnerGestionnaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Choix d&apos;un service fixé.
        /// </summary>
        public static string SelectionnerService {
            get {
                return ResourceManager.GetString("SelectionnerService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Service.
        /// </summary>
        public static string Service {
            get {
                return ResourceManager.GetString("Service", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir l&apos;identifiant.
        ///Il peut contenir des chiffres et des lettres, sans espace, soit 10 caractères maximum.
        ///.
        /// </summary>
        public static string Utilisateur {
            get {
                return ResourceManager.GetString("Utilisateur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valider.
        /// </summary>
        public static string ValiderGestionnaire {
            get {
                return ResourceManager.GetString("ValiderGestionnaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valider.
        /// </summary>
        public static string ValiderService {
            get {
                return ResourceManager.GetString("ValiderService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valider.
        /// </summary>
        public static string ValiderUtilisateur {
            get {
                return ResourceManager.GetString("ValiderUtilisateur", resourceCulture);
            }
        }
    }
}
