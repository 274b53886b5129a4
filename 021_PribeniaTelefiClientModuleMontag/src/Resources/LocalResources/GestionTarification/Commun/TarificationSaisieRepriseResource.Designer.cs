namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.Resources.LocalResources.GestionTarification.Commun {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou regénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class TarificationSaisieRepriseResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TarificationSaisieRepriseResource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.Resources.LocalResources.GestionTarification.Commun.TarificationSaisieRepriseResource", typeof(TarificationSaisieRepriseResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes les
        ///   recherches de ressources à l'aide de cette classe de ressource fortement typée.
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
        ///   Recherche une chaîne localisée semblable à €.
        /// </summary>
        public static string Devise {
            get {
                return ResourceManager.GetString("Devise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ER..
        /// </summary>
        public static string ER {
            get {
                return ResourceManager.GetString("ER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 0 %.
        /// </summary>
        public static string FormatPourcent {
            get {
                return ResourceManager.GetString("FormatPourcent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à KM&#xD;&#xA;annuel.
        /// </summary>
        public static string KilometrageAnnuel {
            get {
                return ResourceManager.GetString("KilometrageAnnuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reprise.
        /// </summary>
        public static string Reprise {
            get {
                return ResourceManager.GetString("Reprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Obtenir une cote CYSATIX.
        /// </summary>
        public static string TooltipLancerCotationCYSATIX {
            get {
                return ResourceManager.GetString("TooltipLancerCotationCYSATIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Obtenir une cote Provisoire Réelle VO sur CYSATIX.
        /// </summary>
        public static string TooltipLancerCotationPRevar {
            get {
                return ResourceManager.GetString("TooltipLancerCotationPRevar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur la plus favorable parmi la Gamme VR, la valeur LDVR et la valeur Corrigée Revalo. Ce montant est HT et n&apos;inlut pas les frais de transformation.
        /// </summary>
        public static string TooltipValeurRachat {
            get {
                return ResourceManager.GetString("TooltipValeurRachat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur la plus favorable parmi la Gamme VR, la valeur LDVR et la valeur Corrigée Revalo indexée sur l&apos;évolution du coefficient B2. Ce montant est HT et n&apos;inlut pas les frais de transformation.
        /// </summary>
        public static string TooltipValeurRachatAvecHistorisation {
            get {
                return ResourceManager.GetString("TooltipValeurRachatAvecHistorisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur la plus favorable parmi la Gamme VR et la valeur Corrigée Revalo retenue par le PRIBENIA. Ce montant est HT et n&apos;inlut pas les frais de transformation.
        /// </summary>
        public static string TooltipValeurRachatPRIBENIA {
            get {
                return ResourceManager.GetString("TooltipValeurRachatPRIBENIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur la plus favorable parmi la Gamme VR et la valeur Corrigée Revalo retenue par le PRIBENIA indexée sur l&apos;évolution du coefficient B2. Ce montant est HT et n&apos;inlut pas les frais de transformation.
        /// </summary>
        public static string TooltipValeurRachatPRIBENIAAvecHistorisation {
            get {
                return ResourceManager.GetString("TooltipValeurRachatPRIBENIAAvecHistorisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Km.
        /// </summary>
        public static string UniteKilometrage {
            get {
                return ResourceManager.GetString("UniteKilometrage", resourceCulture);
            }
        }
    }
}
