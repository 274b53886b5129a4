namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Resources.LocalResources.AssuranceAntiDecote {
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
    internal class AssuranceAntiDecoteResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AssuranceAntiDecoteResource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.OutilsAideVente.Resources.LocalResources.AssuranceAntiDecote.AssuranceAntiDecoteResource", typeof(AssuranceAntiDecoteResource).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Assurance
        /// </summary>
        internal static string CustomItemLabelAssurance {
            get {
                return ResourceManager.GetString("CustomItemLabelAssurance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Décote (-)
        /// </summary>
        internal static string CustomItemLabelDecote {
            get {
                return ResourceManager.GetString("CustomItemLabelDecote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Perte sèche (-)
        /// </summary>
        internal static string CustomItemLabelPerteSeche {
            get {
                return ResourceManager.GetString("CustomItemLabelPerteSeche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix d´achat (+)
        /// </summary>
        internal static string CustomItemLabelPrixAchat {
            get {
                return ResourceManager.GetString("CustomItemLabelPrixAchat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dommage Total
        /// </summary>
        internal static string SituationEtape1 {
            get {
                return ResourceManager.GetString("SituationEtape1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dommage Total 
        ///            assuré
        /// </summary>
        internal static string SituationEtape2 {
            get {
                return ResourceManager.GetString("SituationEtape2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dommage total 
        ///           non assuré
        /// </summary>
        internal static string SituationEtape3 {
            get {
                return ResourceManager.GetString("SituationEtape3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dommage Partiel 
        ///            assuré
        /// </summary>
        internal static string SituationEtape4 {
            get {
                return ResourceManager.GetString("SituationEtape4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dommage Partiel 
        ///         non assuré
        /// </summary>
        internal static string SituationEtape5 {
            get {
                return ResourceManager.GetString("SituationEtape5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 0 Dommage
        /// </summary>
        internal static string SituationEtape6 {
            get {
                return ResourceManager.GetString("SituationEtape6", resourceCulture);
            }
        }
    }
}
