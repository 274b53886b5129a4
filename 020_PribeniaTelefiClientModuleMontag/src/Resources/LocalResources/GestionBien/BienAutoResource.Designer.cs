namespace Pribenia.Telefi.Client.Module.MontageDossier.Resources.LocalResources.GestionBien {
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
    internal class BienAutoResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BienAutoResource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.MontageDossier.Resources.LocalResources.GestionBien.BienAutoResource", typeof(BienAutoResource).Assembly);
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
        ///   Recherche une chaîne localisée semblable à automatique.
        /// </summary>
        internal static string BoiteAutomatique {
            get {
                return ResourceManager.GetString("BoiteAutomatique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à manuelle.
        /// </summary>
        internal static string BoiteManuelle {
            get {
                return ResourceManager.GetString("BoiteManuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} {1} {2}.
        /// </summary>
        internal static string DetailModeleLigne1 {
            get {
                return ResourceManager.GetString("DetailModeleLigne1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} - {1} - {2} - Boîte {3} {4} rapports - {5} portes - {6} places.
        /// </summary>
        internal static string DetailModeleLigne2 {
            get {
                return ResourceManager.GetString("DetailModeleLigne2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Puissance fiscale : {0} CV - Puissance DIN : {1} ch - Cylindrée : {2} cm3 - CO2 : {3} g/km - KTMA : {4} km.
        /// </summary>
        internal static string DetailModeleLigne3 {
            get {
                return ResourceManager.GetString("DetailModeleLigne3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} - Code Argus : {1}.
        /// </summary>
        internal static string DetailModeleLigne4Argus {
            get {
                return ResourceManager.GetString("DetailModeleLigne4Argus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} - Code CYSATIX : {1}.
        /// </summary>
        internal static string DetailModeleLigne4CYSATIX {
            get {
                return ResourceManager.GetString("DetailModeleLigne4CYSATIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indifférent.
        /// </summary>
        internal static string FiltreEnergieIndifferent {
            get {
                return ResourceManager.GetString("FiltreEnergieIndifferent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indifférent.
        /// </summary>
        internal static string FiltreNatureVehiculeIndifferent {
            get {
                return ResourceManager.GetString("FiltreNatureVehiculeIndifferent", resourceCulture);
            }
        }
    }
}
