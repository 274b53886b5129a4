namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PilotagePolitiquePrix {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PilotagePolitiquePrix() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.Pi" +
                            "lotagePolitiquePrix", typeof(PilotagePolitiquePrix).Assembly);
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

        internal static string DetailPromoApport {
            get { 
                return ResourceManager.GetString("DetailPromoApport", resourceCulture); 
            }
        }

        internal static string DetailPromoCommercialisation {
            get { 
                return ResourceManager.GetString("DetailPromoCommercialisation", resourceCulture); 
            }
        }

        internal static string DetailPromoValidite {
            get { 
                return ResourceManager.GetString("DetailPromoValidite", resourceCulture); 
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Découvert:
        /// </summary>
        internal static string DetailPromoDecouvert {
            get {
                return ResourceManager.GetString("DetailPromoDecouvert", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépôt:
        /// </summary>
        internal static string DetailPromoDepot {
            get {
                return ResourceManager.GetString("DetailPromoDepot", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée:
        /// </summary>
        internal static string DetailPromoDuree {
            get {
                return ResourceManager.GetString("DetailPromoDuree", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur premier loyer:
        /// </summary>
        internal static string DetailPromoPremierLoyer {
            get {
                return ResourceManager.GetString("DetailPromoPremierLoyer", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type politique:
        /// </summary>
        internal static string DetailPromoTypePolitique {
            get {
                return ResourceManager.GetString("DetailPromoTypePolitique", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur préteé:
        /// </summary>
        internal static string DetailPromoValeurPretee {
            get {
                return ResourceManager.GetString("DetailPromoValeurPretee", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur fin de contrat:
        /// </summary>
        internal static string DetailPromoValeurRachat {
            get {
                return ResourceManager.GetString("DetailPromoValeurRachat", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Limite d&apos;age max est {0} mois.
        /// </summary>
        internal static string ErrorLimiteAge {
            get {
                return ResourceManager.GetString("ErrorLimiteAge", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} {1} à {2} {3} n&apos;est pas respectée..
        /// </summary>
        internal static string ErrorLimiteApplicable {
            get {
                return ResourceManager.GetString("ErrorLimiteApplicable", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Limite durée max de financement est {0} mois.
        /// </summary>
        internal static string ErrorLimiteDureeFinancementMax {
            get {
                return ResourceManager.GetString("ErrorLimiteDureeFinancementMax", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Limite durée min de financement est {0} mois.
        /// </summary>
        internal static string ErrorLimiteDureeFinancementMin {
            get {
                return ResourceManager.GetString("ErrorLimiteDureeFinancementMin", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Limite taux premier loyer max est {0} %.
        /// </summary>
        internal static string ErrorLimiteTaux1LoyerMax {
            get {
                return ResourceManager.GetString("ErrorLimiteTaux1LoyerMax", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Limite taux premier loyer min est {0} %.
        /// </summary>
        internal static string ErrorLimiteTaux1LoyerMin {
            get {
                return ResourceManager.GetString("ErrorLimiteTaux1LoyerMin", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Limite taux apport max est {0} %.
        /// </summary>
        internal static string ErrorLimiteTauxApportMax {
            get {
                return ResourceManager.GetString("ErrorLimiteTauxApportMax", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Limite taux max d &apos;apport est {0} %.
        /// </summary>
        internal static string ErrorLimiteTauxApportMin {
            get {
                return ResourceManager.GetString("ErrorLimiteTauxApportMin", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Limite taux dépot max est {0} mois.
        /// </summary>
        internal static string ErrorLimiteTauxDepotMax {
            get {
                return ResourceManager.GetString("ErrorLimiteTauxDepotMax", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Limite taux dépot min est {0} mois.
        /// </summary>
        internal static string ErrorLimiteTauxDepotMin {
            get {
                return ResourceManager.GetString("ErrorLimiteTauxDepotMin", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Limite taux valeur de rachat max est {0} %.
        /// </summary>
        internal static string ErrorLimiteTauxVrMax {
            get {
                return ResourceManager.GetString("ErrorLimiteTauxVrMax", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Limite taux valeur de rachat min est {0} %.
        /// </summary>
        internal static string ErrorLimiteTauxVrMin {
            get {
                return ResourceManager.GetString("ErrorLimiteTauxVrMin", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Limite taux valeur préteé max est {0} %.
        /// </summary>
        internal static string ErrorLimiteValeurPreteeMax {
            get {
                return ResourceManager.GetString("ErrorLimiteValeurPreteeMax", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Limite taux valeur préteé min est {0} %.
        /// </summary>
        internal static string ErrorLimiteValeurPreteeMin {
            get {
                return ResourceManager.GetString("ErrorLimiteValeurPreteeMin", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez sélectionner une politique prix valide.
        /// </summary>
        internal static string ErrorPolitiquePrix {
            get {
                return ResourceManager.GetString("ErrorPolitiquePrix", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez saisir un taux pour sainer un montant correspondant au {0}..
        /// </summary>
        internal static string ErrorTauxSaisi {
            get {
                return ResourceManager.GetString("ErrorTauxSaisi", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le taux max de valeur de rachat ne doit pas dépasser la limite de dépréciation marché de {0}.
        /// </summary>
        internal static string ErrorTauxVrMaxDepreciationMarche {
            get {
                return ResourceManager.GetString("ErrorTauxVrMaxDepreciationMarche", resourceCulture);
            }
        }
    }
}
