namespace Pribenia.Telefi.Client.Module.Dematerialisation.Resources.LocalResource {
    /// <summary>
    ///   Classe de ressources fortement typée, pour la recherche de chaînes localisées, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class NotificationApporteurResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal NotificationApporteurResource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.Dematerialisation.Resources.LocalResource.NotificationApporteurResource", typeof(NotificationApporteurResource).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caution.
        /// </summary>
        internal static string Caution {
            get {
                return ResourceManager.GetString("Caution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Co-emprunteur.
        /// </summary>
        internal static string CoEmprunteur {
            get {
                return ResourceManager.GetString("CoEmprunteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Destinataires : {0}.
        /// </summary>
        internal static string Destinataires {
            get {
                return ResourceManager.GetString("Destinataires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Emprunteur.
        /// </summary>
        internal static string Emprunteur {
            get {
                return ResourceManager.GetString("Emprunteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le mail de notification a bien été envoyé à l'apporteur..
        /// </summary>
        internal static string EnvoiMailSucces {
            get {
                return ResourceManager.GetString("EnvoiMailSucces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez saisir au moins un destinataire..
        /// </summary>
        internal static string ErreurDestinatairesVide {
            get {
                return ResourceManager.GetString("ErreurDestinatairesVide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L'adresse d'un ou plusieurs destinataires n'est pas au bon format..
        /// </summary>
        internal static string ErreurFormatDestinataires {
            get {
                return ResourceManager.GetString("ErreurFormatDestinataires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L'en-tête et le pied du mail doivent être renseignés..
        /// </summary>
        internal static string ErreurPiedEntete {
            get {
                return ResourceManager.GetString("ErreurPiedEntete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Expéditeur : {0}.
        /// </summary>
        internal static string Expediteur {
            get {
                return ResourceManager.GetString("Expediteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Objet : {0}.
        /// </summary>
        internal static string Objet {
            get {
                return ResourceManager.GetString("Objet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les pièces justificatives peuvent être déposées sur VivaContact..
        /// </summary>
        internal static string VivaContact {
            get {
                return ResourceManager.GetString("VivaContact", resourceCulture);
            }
        }
    }
}
