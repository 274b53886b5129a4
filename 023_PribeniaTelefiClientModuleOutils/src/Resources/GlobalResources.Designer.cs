namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Resources
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    /// <summary>
    ///   Une classe de ressource fortement typée pour la recherche de chaînes localisées, etc.
    /// </summary>
    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCodeAttribute()]
    [CompilerGeneratedAttribute()]
    public class GlobalResources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal GlobalResources()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("Pribenia.Telefi.Client.Module.OutilsAideVente.Resources.GlobalResources", typeof(GlobalResources).Assembly);
                    resourceMan = temp;
                }

                return resourceMan;
            }
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }

            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Assurer le prix de vente.
        /// </summary>
        public static string ListingItemTitleAssuranceAntiDecote
        {
            get
            {
                return ResourceManager.GetString("ListingItemTitleAssuranceAntiDecote", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Simuler la mensualité / le prix d&apos;achat.
        /// </summary>
        public static string ListingItemTitleCalculatriceFinanciere
        {
            get
            {
                return ResourceManager.GetString("ListingItemTitleCalculatriceFinanciere", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calculer le solde par date.
        /// </summary>
        public static string ListingItemTitleCalculSoldeCredit
        {
            get
            {
                return ResourceManager.GetString("ListingItemTitleCalculSoldeCredit", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comparer le comptant / le crédit.
        /// </summary>
        public static string ListingItemTitleComparatifComptant
        {
            get
            {
                return ResourceManager.GetString("ListingItemTitleComparatifComptant", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comparer mon économie d&apos;impôt.
        /// </summary>
        public static string ListingItemTitleComparatifEconomieImpot
        {
            get
            {
                return ResourceManager.GetString("ListingItemTitleComparatifEconomieImpot", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Simuler la valeur de rachat.
        /// </summary>
        public static string ListingItemTitleGarantieValeurAchat
        {
            get
            {
                return ResourceManager.GetString("ListingItemTitleGarantieValeurAchat", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Simuler la perte pécuniaire.
        /// </summary>
        public static string ListingItemTitlePertePecuniere
        {
            get
            {
                return ResourceManager.GetString("ListingItemTitlePertePecuniere", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Simuler le prix d&apos;achat.
        /// </summary>
        public static string ListingItemTitleRecherchePrixAchat
        {
            get
            {
                return ResourceManager.GetString("ListingItemTitleRecherchePrixAchat", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non.
        /// </summary>
        public static string Non
        {
            get
            {
                return ResourceManager.GetString("Non", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Oui.
        /// </summary>
        public static string Oui
        {
            get
            {
                return ResourceManager.GetString("Oui", resourceCulture);
            }
        }
    }
}
