using Pribenia.Telefi.Bo.PolPresta;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using ServicesMetierReferentiel = Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    using Interfaces = Pribenia.Telefi.Client.Interfaces.Modules;
    /// <summary>
    /// Représente un container de politiques de prestation.
    /// </summary>
    /// <remarks>
    /// Cette classe ordonne par marché les données à sa construction.
    /// <para>
    /// L'ordre du tri stocké dans le container est par défaut celui de la classe <see cref="Pribenia.Telefi.Bo.PolPresta.PolitiquePrestation"/>.
    /// </para>
    /// </remarks>
    [DebuggerDisplay("PolitiquePrestationContainer[Count='{Count}']")]
    public class PolitiquePrestationContainer : Interfaces.OrchestrationTarification.Objects.IPolitiquePrestationContainer
    {
        /// <summary>
        /// Initialise une instance de la classe <see cref="PolitiquePrestationContainer"/> vide.
        /// </summary>
        public PolitiquePrestationContainer()
            : this(null)
        { }

        // Structures internes pour les objets génériques.
        private readonly Dictionary<string, PolitiquePrestationParMarcheItem> StructuredBagMarche = new Dictionary<string, PolitiquePrestationParMarcheItem>();
        /// <summary>
        /// These two maps are never filled in this class. GetPolitiquePrestation still reads the
        /// generated-id map as a second lookup, so it currently always misses.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, PolitiquePrestation>> StructuredBagMergedPolitiquePrestationsByNormalEtPromo = new Dictionary<string, Dictionary<string, PolitiquePrestation>>();
        private readonly Dictionary<string, PolitiquePrestation> StructuredBagMergedPolitiquePrestationsByGeneratedId = new Dictionary<string, PolitiquePrestation>();
        private readonly Dictionary<string, PolitiquePrestation> StructuredBagPolitiquePrestationNormaleParId = new Dictionary<string, PolitiquePrestation>();
        private readonly Dictionary<string, PolitiquePrestation> StructuredBagPolitiquePrestationPromoParId = new Dictionary<string, PolitiquePrestation>();
        private readonly Dictionary<string, PolitiquePrestation> StructuredBagPolitiquePrestationsId = new Dictionary<string, PolitiquePrestation>();

        /// <summary>
        /// Initialise une instance de la classe <see cref="PolitiquePrestationContainer"/>.
        /// </summary>
        /// <param name="politiquesPrestation">
        /// Collection de politiques de prestation à charger dans le container.
        /// </param>
        /// <remarks>
        /// Le chargement est effectué à au moment de la construction de l'objet.
        /// </remarks>
        public PolitiquePrestationContainer(ICollection<PolitiquePrestation> politiquesPrestation)
        {
            // A null or empty collection gives an empty container with Count zero rather than an
            // exception; the parameterless constructor relies on this.
            if (politiquesPrestation != null && politiquesPrestation.Count > 0)
            {
                foreach (var politiquePrestation in politiquesPrestation)
                {
                    // Null entries are skipped silently, so Count can be lower than the size of
                    // the input collection.
                    if(politiquePrestation != null)
                    {
                        var politiqueIsNormale = politiquePrestation.EstPolitiqueNormale();
                        var politiqueIsPromo = politiquePrestation.EstPolitiquePromo();

                        // The first policy met for an identifier wins and later duplicates are
                        // dropped, so when merging, entries already in this container take
                        // precedence over those from the other one.
                        if (!StructuredBagPolitiquePrestationsId.ContainsKey(politiquePrestation.IdPolitiquePrestation))
                        {
                            StructuredBagPolitiquePrestationsId.Add(politiquePrestation.IdPolitiquePrestation, politiquePrestation);
                        }
                        // A policy can be both normal and promotional, or neither, so the normal
                        // and promo lists together need not equal the full list.
                        if (politiqueIsNormale && !StructuredBagPolitiquePrestationNormaleParId.ContainsKey(politiquePrestation.IdPolitiquePrestation))
                        {
                            StructuredBagPolitiquePrestationNormaleParId.Add(politiquePrestation.IdPolitiquePrestation, politiquePrestation);
                        }
                        if (politiqueIsPromo && !StructuredBagPolitiquePrestationPromoParId.ContainsKey(politiquePrestation.IdPolitiquePrestation))
                        {
                            StructuredBagPolitiquePrestationPromoParId.Add(politiquePrestation.IdPolitiquePrestation, politiquePrestation);
                        }
                        // A policy without a market is kept in the id maps and is counted, but it
                        // never appears in any container returned by GetContainerParMarche.
                        if (politiquePrestation.Marche != null)
                        {
                            // The key is CodeMarche, while lookups in Contains use IMarche.Code,
                            // so a policy is found by market only when both codes hold the same
                            // string. An empty CodeMarche makes the per-market item constructor
                            // throw.
                            var marcheCode = politiquePrestation.Marche.CodeMarche;

                            if (!StructuredBagMarche.ContainsKey(marcheCode))
                            {
                                StructuredBagMarche.Add(marcheCode, new PolitiquePrestationParMarcheItem(marcheCode));
                            }
                            StructuredBagMarche[marcheCode].Add(politiquePrestation);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Obtient le nombre de politiques de prestation contenues par le container.
        /// </summary>
        public int Count
        {
            get { return StructuredBagPolitiquePrestationsId.Count; }
        }

        /// <summary>
        /// Retourne une chaîne qui représente l'objet en cours.
        /// </summary>
        /// <returns>
        /// Une chaîne du type <see cref="PolitiquePrestationContainer"/> contenant les paramètres de l'objet.
        /// </returns>
        public override string ToString()
        {
            // Produces, for example, "PolitiquePrestationContainer: Count='2' /
            // PolitiquePrestationsIds=['A', 'B']"; the trailing ", " is removed only when at least
            // one id was written.
            var builderPolPresta = new StringBuilder()
                .AppendFormat("{0}: Count='{1}' / PolitiquePrestationsIds=[", typeof(PolitiquePrestationContainer).Name, Count);
            foreach (var key in StructuredBagPolitiquePrestationsId.Keys)
            {
                builderPolPresta.AppendFormat(@"'{0}', ", key);
            }
            if (StructuredBagPolitiquePrestationsId.Count > 0)
            {
                builderPolPresta.Remove(builderPolPresta.Length - 2, 2);
            }
            builderPolPresta.Append("]");

            return builderPolPresta.ToString();
        }
        /// <summary>
        /// Obtient un container de politiques de prestation en fonction d'un marché.
        /// </summary>
        /// <param name="marche">
        /// Marché à utiliser pour le filtre.
        /// </param>
        /// <returns>
        /// Le container ne contiendra que les politiques de prestation correspondant au marché demandé.
        /// </returns>
        public Interfaces.OrchestrationTarification.Objects.IPolitiquePrestationContainer GetContainerParMarche(ServicesMetierReferentiel.GestionPolitique.IMarche marche)
        {
            // A null market throws, whereas a market that is unknown or has an empty code returns
            // an empty container.
            if (marche == null)
            {
                throw new ArgumentNullException("marche");
            }
            var item = GetItem(marche);
            if (item == null)
            {
                return new PolitiquePrestationContainer();
            }
            // The result is a new container with its own dictionaries, built from the same policy
            // instances; editing a policy through either container affects both.
            return new PolitiquePrestationContainer(item.GetPolitiquePrestations());
        }
        /// <summary>
        /// Obtient la première politique de prestation correspondant à l'identifiant.
        /// </summary>
        /// <param name="politiquePrestationId">
        /// Identifiant de la politique de prestation à récupérer.
        /// </param>
        /// <returns>
        /// Une politique de prestation si il a été trouvé avec l'identifiant, sinon <c>null</c>.
        /// </returns>
        public PolitiquePrestation GetPolitiquePrestation(string politiquePrestationId)
        {
            // A null identifier throws ArgumentNullException from the dictionary lookup instead of
            // returning null.
            if (StructuredBagPolitiquePrestationsId.TryGetValue(politiquePrestationId, out PolitiquePrestation returnValue))
            {
                return returnValue;
            }
            else if(StructuredBagMergedPolitiquePrestationsByGeneratedId.TryGetValue(politiquePrestationId, out returnValue))
            {
                return returnValue;
            }
            return null;
        }
        /// <summary>
        /// Obtient la collection des politiques de prestation contenues dans le container.
        /// </summary>
        /// <returns>
        /// Une liste de type <see cref="PolitiquePrestation"/>.
        /// </returns>
        public List<PolitiquePrestation> GetPolitiquesPrestations()
        {
            return new List<PolitiquePrestation>(StructuredBagPolitiquePrestationsId.Values);
        }
        /// <summary>
        /// Obtient la collection des politiques de prestation normales contenues dans le container
        /// </summary>
        /// <returns>
        /// Une liste de type <see cref="PolitiquePrestation"/>.
        /// </returns>
        public List<PolitiquePrestation> GetPolitiquesPrestationsNormales()
        {
            return new List<PolitiquePrestation>(StructuredBagPolitiquePrestationNormaleParId.Values);
        }
        /// <summary>
        /// Obtient la collection des politiques de prestation promo contenues dans le container
        /// </summary>
        /// <returns>
        /// Une liste de type <see cref="PolitiquePrestation"/>.
        /// </returns>
        public List<PolitiquePrestation> GetPolitiquesPrestationsPromos()
        {
            return new List<PolitiquePrestation>(StructuredBagPolitiquePrestationPromoParId.Values);
        }

        /// <summary>
        /// Méthode permettant de fusionner 2 containers de politiques de prestation pour en créer un nouveau.
        /// </summary>
        /// <param name="politiquePrestationContainer">
        /// Un container de politiques de prestation à ajouter.
        /// </param>
        /// <returns>
        /// Un container de politiques de prestation résultant de l'intersection des 2 containers fusionnés.
        /// </returns>
        public Interfaces.OrchestrationTarification.Objects.IPolitiquePrestationContainer MergeContainer(Interfaces.OrchestrationTarification.Objects.IPolitiquePrestationContainer politiquePrestationContainer)
        {
            // This container's policies are listed before the other's, so the constructor's
            // first-wins rule keeps this container's entry for any identifier present in both. The
            // result is the union of both sets, not their intersection.
            var politiquesPrestation = new List<PolitiquePrestation>();
            politiquesPrestation.AddRange(GetPolitiquesPrestations());
            // A null container to merge returns a copy of this one.
            if(politiquePrestationContainer != null)
            {
                politiquesPrestation.AddRange(politiquePrestationContainer.GetPolitiquesPrestations());
            }
            return new PolitiquePrestationContainer(politiquesPrestation);
        }

        /// <summary>
        /// Méthode privée permettant de vérifier si le contenu du container contient au moins un item pour le marché passé en paramètre.
        /// </summary>
        /// <param name="marche">
        /// Un marché à critériser.
        /// </param>
        /// <returns>
        /// Un booléen à true si le contenu du container contient au moins un item pour le marché passé en paramètre, sinon false.
        /// </returns>
        private bool Contains(ServicesMetierReferentiel.GestionPolitique.IMarche marche)
        {
            // A null market or a null or empty code is treated as absent instead of throwing,
            // which keeps the dictionary lookup from receiving a null key.
            return (marche != null) && (!string.IsNullOrEmpty(marche.Code)) && StructuredBagMarche.ContainsKey(marche.Code);
        }
        /// <summary>
        /// Méthode privée permettant de récupérer l'item contenant les politiques de prestation pour le marché passé en paramètre.
        /// </summary>
        /// <param name="marche">
        /// Un marché à critériser.
        /// </param>
        /// <returns>
        /// Un item contenant les politiques de prestation pour le marché passé en paramètre s'il denvait être trouvé, sinon <c>null</c>.
        /// </returns>
        private PolitiquePrestationParMarcheItem GetItem(ServicesMetierReferentiel.GestionPolitique.IMarche marche)
        {
            if(Contains(marche))
            {
                return StructuredBagMarche[marche.Code];
            }
            return null;
        }

        /// <summary>
        /// Représente un item de politiques de prestation par marché.
        /// </summary>
        class PolitiquePrestationParMarcheItem
        {
            private readonly string MarcheCode;
            private readonly Dictionary<string, PolitiquePrestation> PolitiquesPrestationParId = new Dictionary<string, PolitiquePrestation>();

            /// <summary>
            /// Initialise une instance de la classe <see cref="PolitiquePrestationParMarcheItem"/>.
            /// </summary>
            /// <param name="marcheCode">
            /// Le code du marché pour lequel contenir les politiques de prestation.
            /// </param>
            public PolitiquePrestationParMarcheItem(string marcheCode)
            {
                if (string.IsNullOrEmpty(marcheCode))
                {
                    throw new ArgumentNullException("marcheCode");
                }
                MarcheCode = marcheCode;
            }

            /// <summary>
            /// Obtient le nombre de politiques de prestation de l'item.
            /// </summary>
            public int Count
            {
                get { return PolitiquesPrestationParId.Count; }
            }

            /// <summary>
            /// Méthode permettant d'ajouter une politique de prestation dans l'item.
            /// </summary>
            /// <param name="politiquePrestation">
            /// La politique de prestation à ajouter.
            /// </param>
            public void Add(PolitiquePrestation politiquePrestation)
            {
                // Null is ignored, and a repeated identifier is ignored as well, so the first
                // policy added for an identifier is the one kept.
                if (politiquePrestation == null)
                {
                    return;
                }
                if (PolitiquesPrestationParId.ContainsKey(politiquePrestation.IdPolitiquePrestation))
                {
                    return;
                }
                PolitiquesPrestationParId.Add(politiquePrestation.IdPolitiquePrestation, politiquePrestation);
            }
            /// <summary>
            /// Obtient la collection des politiques de prestation de l'item.
            /// </summary>
            /// <returns>
            /// Une collection de type <see cref="PolitiquePrestation"/>.
            /// </returns>
            public ICollection<PolitiquePrestation> GetPolitiquePrestations()
            {
                // Returns the live value collection of the dictionary, not a copy; the caller in
                // this file only passes it straight into a new container.
                return PolitiquesPrestationParId.Values;
            }
        }
    }
}
