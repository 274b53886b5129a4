namespace Pribenia.Telefi.Client.Module.MontageDossier.Resources {
    using System;
    
    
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.MontageDossier.Resources.GlobalResources", typeof(GlobalResources).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Montage dossier.
        /// </summary>
        internal static string MenuItemName {
            get {
                return ResourceManager.GetString("MenuItemName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non.
        /// </summary>
        internal static string Non {
            get {
                return ResourceManager.GetString("Non", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Oui.
        /// </summary>
        internal static string Oui {
            get {
                return ResourceManager.GetString("Oui", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur est survenue lors de la sauvegarde de la tarification..
        /// </summary>
        internal static string Sauvegarde_Tarif_Erreur {
            get {
                return ResourceManager.GetString("Sauvegarde_Tarif_Erreur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La tarification n° {0} a été sauvegardée..
        /// </summary>
        internal static string Sauvegarde_Tarif_OK {
            get {
                return ResourceManager.GetString("Sauvegarde_Tarif_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarder.
        /// </summary>
        internal static string Sauvegarder {
            get {
                return ResourceManager.GetString("Sauvegarder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La tarification en cours n'est pas complètement valide et ne peut pas être sauvegardée. Voulez-vous quitter le dossier sans la sauvegarder ?.
        /// </summary>
        internal static string Sauvegarder_Tarif_Non_Completement_Valide_Question {
            get {
                return ResourceManager.GetString("Sauvegarder_Tarif_Non_Completement_Valide_Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La tarification en cours ne peut pas être sauvegardée. Voulez-vous quitter le dossier sans la sauvegarder ?.
        /// </summary>
        internal static string Sauvegarder_Tarif_Non_Sauvegardable_Question {
            get {
                return ResourceManager.GetString("Sauvegarder_Tarif_Non_Sauvegardable_Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous sauvegarder la tarification en cours ?.
        /// </summary>
        internal static string Sauvegarder_Tarif_Question {
            get {
                return ResourceManager.GetString("Sauvegarder_Tarif_Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le délai d'attente de la préconisation est dépassé : le dossier n'a pas pu être transféré vers l'agence..
        /// </summary>
        internal static string Transfert_Tarif_Delai_Preco_Max_Depasse {
            get {
                return ResourceManager.GetString("Transfert_Tarif_Delai_Preco_Max_Depasse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le transfert du dossier vers l'agence est en cours..
        /// </summary>
        internal static string Transfert_Tarif_En_Cours {
            get {
                return ResourceManager.GetString("Transfert_Tarif_En_Cours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur est survenue lors du transfert du dossier vers l'agence..
        /// </summary>
        internal static string Transfert_Tarif_Erreur {
            get {
                return ResourceManager.GetString("Transfert_Tarif_Erreur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La fiche produit de cette prestation n'a pas pu être obtenue..
        /// </summary>
        internal static string UrlFicheProduitError {
            get {
                return ResourceManager.GetString("UrlFicheProduitError", resourceCulture);
            }
        }
    }
}
