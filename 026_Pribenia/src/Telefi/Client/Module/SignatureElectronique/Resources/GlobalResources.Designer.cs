namespace Pribenia.Telefi.Client.Module.SignatureElectronique.Resources {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder.
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class GlobalResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GlobalResources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.SignatureElectronique.Resources.GlobalResources", typeof(GlobalResources).Assembly);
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
        ///   Recherche une chaîne localisée semblable à &lt;vide&gt;.
        /// </summary>
        internal static string Abandon_Demat_Annule {
            get {
                return ResourceManager.GetString("Abandon_Demat_Annule", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;vide&gt;.
        /// </summary>
        internal static string Abandon_Demat_Erreur {
            get {
                return ResourceManager.GetString("Abandon_Demat_Erreur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;vide&gt;.
        /// </summary>
        internal static string Abandon_Demat_OK {
            get {
                return ResourceManager.GetString("Abandon_Demat_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Abandonner.
        /// </summary>
        internal static string Abandonner {
            get {
                return ResourceManager.GetString("Abandonner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Abandonner.
        /// </summary>
        internal static string AdandonnerDemat {
            get {
                return ResourceManager.GetString("AdandonnerDemat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non.
        /// </summary>
        internal static string Bouton_Non_Contenu {
            get {
                return ResourceManager.GetString("Bouton_Non_Contenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable au signataire refusera l&apos;envoi d&apos;un support durable.
        /// </summary>
        internal static string Bouton_Non_Tooltip {
            get {
                return ResourceManager.GetString("Bouton_Non_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Oui.
        /// </summary>
        internal static string Bouton_Oui_Contenu {
            get {
                return ResourceManager.GetString("Bouton_Oui_Contenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable au signataire acceptera l&apos;envoi d&apos;un support durable.
        /// </summary>
        internal static string Bouton_Oui_Tooltip {
            get {
                return ResourceManager.GetString("Bouton_Oui_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client.
        /// </summary>
        internal static string Client {
            get {
                return ResourceManager.GetString("Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CoContractant.
        /// </summary>
        internal static string CoContractant {
            get {
                return ResourceManager.GetString("CoContractant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Device.
        /// </summary>
        internal static string Device {
            get {
                return ResourceManager.GetString("Device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de tarif.
        /// </summary>
        internal static string IdentifiantTarif {
            get {
                return ResourceManager.GetString("IdentifiantTarif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marque.
        /// </summary>
        internal static string Marque {
            get {
                return ResourceManager.GetString("Marque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modèle.
        /// </summary>
        internal static string Modele {
            get {
                return ResourceManager.GetString("Modele", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix d&apos;achat HT.
        /// </summary>
        internal static string PrixAchatHT {
            get {
                return ResourceManager.GetString("PrixAchatHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix d&apos;achat TTC.
        /// </summary>
        internal static string PrixAchatTTC {
            get {
                return ResourceManager.GetString("PrixAchatTTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Retour Portefeuille.
        /// </summary>
        internal static string RetourPortefeuille {
            get {
                return ResourceManager.GetString("RetourPortefeuille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à vous allez quitter notre site sans avoir signé votre offre. Vous pourrez toutefois la retrouver ulterieurement dans le portefeuille..
        /// </summary>
        internal static string RetourPortefeuilleConfirmationMessage {
            get {
                return ResourceManager.GetString("RetourPortefeuilleConfirmationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche l'adresse de la page d'accueil du site web.
        /// </summary>
        internal static string UrlCynonixWeb1 {
            get {
                return ResourceManager.GetString("UrlCynonixWeb1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche l'adresse de la page service clients du site web.
        /// </summary>
        internal static string UrlCynonixWeb2 {
            get {
                return ResourceManager.GetString("UrlCynonixWeb2", resourceCulture);
            }
        }
    }
}
