using Pribenia.Telefi.Bo.PolPrix;
using Common.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using ServicesMetierReferentiel = Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    using Interfaces = Pribenia.Telefi.Client.Interfaces.Modules;
    /// <summary>
    /// Représente un container de politiques de prix.
    /// </summary>
    /// <remarks>
    /// Cette classe ordonne par marché les données à sa construction.
    /// <para>
    /// L'ordre du tri stocké dans le container est par défaut celui de la classe <see cref="Pribenia.Telefi.Bo.PolPrix.PolitiquePrix"/>.
    /// </para>
    /// </remarks>
    [DebuggerDisplay("PolitiquePrixContainer[Count='{Count}']")]
    public class PolitiquePrixContainer : Interfaces.OrchestrationTarification.Objects.IPolitiquePrixContainer
    {
        /// <summary>
        /// The logger is keyed on the declaring type, but nothing in this class writes to it.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Initialise une instance de la classe <see cref="PolitiquePrixContainer"/> vide.
        /// </summary>
        public PolitiquePrixContainer()
            : this(null)
        { }

        private readonly Dictionary<string, PolitiquePrixParMarcheItem> StructuredBagMarche = new Dictionary<string, PolitiquePrixParMarcheItem>();
        private readonly Dictionary<string, PolitiquePrix> StructuredBagPolitiquePrixId = new Dictionary<string, PolitiquePrix>();
        private readonly Dictionary<string, PolitiquePrix> StructuredBagPolitiquePrixNormaleParId = new Dictionary<string, PolitiquePrix>();
        private readonly Dictionary<string, PolitiquePrix> StructuredBagPolitiquePrixPromoParId = new Dictionary<string, PolitiquePrix>();

        /// <summary>
        /// Initialise une instance de la classe <see cref="PolitiquePrixContainer"/>.
        /// </summary>
        /// <param name="politiquesPrix">
        /// Collection de politiques de prix à charger dans le container.
        /// </param>
        /// <remarks>
        /// Le chargement est effectué à au moment de la construction de l'objet.
        /// </remarks>
        public PolitiquePrixContainer(ICollection<PolitiquePrix> politiquesPrix)
        {
            if (politiquesPrix != null && politiquesPrix.Count > 0)
            {
                // Policies are sorted by the sort order of their price policy type before loading,
                // so when two policies share an identifier, the one whose type sorts first is
                // kept; merging can therefore keep the other container's entry over this one.
                // OrderBy is stable, so policies of equal rank keep their input order. A null
                // entry throws here before the null check in the loop is reached.
                politiquesPrix = politiquesPrix.OrderBy(x => x.TypePolitiquePrix.OrdreTri()).ToList();

                // Dictionary enumeration usually follows insertion order when nothing has been
                // removed, so the lists returned later tend to follow this sorted order, although
                // Dictionary does not guarantee it.
                foreach (var politiquePrix in politiquesPrix)
                {
                    if (politiquePrix != null)
                    {
                        var politiqueIsNormale = politiquePrix.EstPolitiqueNormale();
                        var politiqueIsPromo = politiquePrix.EstPolitiquePromo();

                        // Keeps only the first policy met per identifier after sorting; Count is
                        // the number of distinct identifiers.
                        if (!StructuredBagPolitiquePrixId.ContainsKey(politiquePrix.IdPolitiquePrix))
                        {
                            StructuredBagPolitiquePrixId.Add(politiquePrix.IdPolitiquePrix, politiquePrix);
                        }
                        // The normal and promotional flags are independent, so a policy can appear
                        // in both subsets or in neither.
                        if (politiqueIsNormale && !StructuredBagPolitiquePrixNormaleParId.ContainsKey(politiquePrix.IdPolitiquePrix))
                        {
                            StructuredBagPolitiquePrixNormaleParId.Add(politiquePrix.IdPolitiquePrix, politiquePrix);
                        }
                        if (politiqueIsPromo && !StructuredBagPolitiquePrixPromoParId.ContainsKey(politiquePrix.IdPolitiquePrix))
                        {
                            StructuredBagPolitiquePrixPromoParId.Add(politiquePrix.IdPolitiquePrix, politiquePrix);
                        }
                        // A policy without a market is counted but can never be returned through
                        // GetContainerParMarche.
                        if (politiquePrix.Marche != null)
                        {
                            // The key uses CodeMarche, while Contains looks up IMarche.Code. An
                            // empty code makes PolitiquePrixParMarcheItem throw and aborts the
                            // whole construction.
                            var marcheCode = politiquePrix.Marche.CodeMarche;

                            if (!StructuredBagMarche.ContainsKey(marcheCode))
                            {
                                StructuredBagMarche.Add(marcheCode, new PolitiquePrixParMarcheItem(marcheCode));
                            }
                            StructuredBagMarche[marcheCode].Add(politiquePrix);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Obtient le nombre de politiques de prix contenues par le container.
        /// </summary>
        public int Count
        {
            get { return StructuredBagPolitiquePrixId.Count; }
        }

        /// <summary>
        /// Retourne une chaîne qui représente l'objet en cours.
        /// </summary>
        /// <returns>
        /// Une chaîne du type <see cref="PolitiquePrixContainer"/> contenant les paramètres de l'objet.
        /// </returns>
        public override string ToString()
        {
            var builderPolPrix = new StringBuilder()
                .AppendFormat("{0}: Count='{1}' / PolitiquePrixIds=[", typeof(PolitiquePrixContainer).Name, Count);
            foreach (var key in StructuredBagPolitiquePrixId.Keys)
            {
                // Unlike the service-policy container, identifiers are written without quotes, for
                // example "PolitiquePrixIds=[A, B]".
                builderPolPrix.AppendFormat(@"{0}, ", key);
            }
            if (StructuredBagPolitiquePrixId.Count > 0)
            {
                builderPolPrix.Remove(builderPolPrix.Length - 2, 2);
            }
            builderPolPrix.Append("]");

            return builderPolPrix.ToString();
        }
        /// <summary>
        /// Obtient un container de politiques de prix en fonction d'un marché.
        /// </summary>
        /// <param name="marche">
        /// Marché à utiliser pour le filtre.
        /// </param>
        /// <returns>
        /// Le container ne contiendra que les politiques de prix correspondant au marché demandé.
        /// </returns>
        public Interfaces.OrchestrationTarification.Objects.IPolitiquePrixContainer GetContainerParMarche(ServicesMetierReferentiel.GestionPolitique.IMarche marche)
        {
            // A null market throws, whereas an unknown market gives an empty container, never
            // null.
            if (marche == null)
            {
                throw new ArgumentNullException("marche");
            }
            var item = GetItem(marche);
            if (item == null)
            {
                return new PolitiquePrixContainer();
            }
            return new PolitiquePrixContainer(item.GetPolitiquesPrix());
        }
        /// <summary>
        /// Obtient la première politique de prix correspondant à l'identifiant.
        /// </summary>
        /// <param name="politiquePrixId">
        /// Identifiant de la politique de prix à récupérer.
        /// </param>
        /// <returns>
        /// Une politique de prix si il a été trouvé avec l'identifiant, sinon <c>null</c>.
        /// </returns>
        public PolitiquePrix GetPolitiquePrix(string politiquePrixId)
        {
            // Only the id map is searched; a null identifier throws from ContainsKey.
            if (StructuredBagPolitiquePrixId.ContainsKey(politiquePrixId))
            {
                return StructuredBagPolitiquePrixId[politiquePrixId];
            }
            return null;
        }
        /// <summary>
        /// Obtient la collection des politiques de prix contenues dans le container.
        /// </summary>
        /// <returns>
        /// Une liste de type <see cref="PolitiquePrix"/>.
        /// </returns>
        public List<PolitiquePrix> GetPolitiquesPrix()
        {
            return new List<PolitiquePrix>(StructuredBagPolitiquePrixId.Values);
        }
        /// <summary>
        /// Obtient la collection des politiques de prix normales contenues dans le container.
        /// </summary>
        /// <returns>
        /// Une liste de type <see cref="PolitiquePrix"/>.
        /// </returns>
        public List<PolitiquePrix> GetPolitiquesPrixNormales()
        {
            return new List<PolitiquePrix>(StructuredBagPolitiquePrixNormaleParId.Values);
        }
        /// <summary>
        /// Obtient la collection des politiques de prix promos contenues dans le container
        /// </summary>
        /// <returns>
        /// Une liste de type <see cref="PolitiquePrix"/>.
        /// </returns>
        public List<PolitiquePrix> GetPolitiquesPrixPromos()
        {
            return new List<PolitiquePrix>(StructuredBagPolitiquePrixPromoParId.Values);
        }

        /// <summary>
        /// Méthode permettant de fusionner 2 containers de politiques de prix pour en créer un nouveau.
        /// </summary>
        /// <param name="politiquePrixContainer">
        /// Un container de politiques de prix à ajouter.
        /// </param>
        /// <returns>
        /// Un container de politiques de prix résultant de l'intersection des 2 containers fusionnés.
        /// </returns>
        public Interfaces.OrchestrationTarification.Objects.IPolitiquePrixContainer MergeContainer(Interfaces.OrchestrationTarification.Objects.IPolitiquePrixContainer politiquePrixContainer)
        {
            // A union, not an intersection, of both containers. Duplicate identifiers are resolved
            // after the constructor sorts by type order, not by which container they came from.
            var politiquesPrix = new List<PolitiquePrix>();
            politiquesPrix.AddRange(GetPolitiquesPrix());
            if(politiquePrixContainer != null)
            {
                politiquesPrix.AddRange(politiquePrixContainer.GetPolitiquesPrix());
            }
            return new PolitiquePrixContainer(politiquesPrix);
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
            // A null market or a null or empty code counts as not found, so the dictionary is
            // never queried with a null key.
            return (marche != null) && (!string.IsNullOrEmpty(marche.Code)) && StructuredBagMarche.ContainsKey(marche.Code);
        }
        /// <summary>
        /// Méthode privée permettant de récupérer l'item contenant les politiques de prix pour le marché passé en paramètre.
        /// </summary>
        /// <param name="marche">
        /// Un marché à critériser.
        /// </param>
        /// <returns>
        /// Un item contenant les politiques de prix pour le marché passé en paramètre s'il denvait être trouvé, sinon <c>null</c>.
        /// </returns>
        private PolitiquePrixParMarcheItem GetItem(ServicesMetierReferentiel.GestionPolitique.IMarche marche)
        {
            if (Contains(marche))
            {
                return StructuredBagMarche[marche.Code];
            }
            return null;
        }

        /// <summary>
        /// Représente un item de politiques de prix par marché.
        /// </summary>
        private class PolitiquePrixParMarcheItem
        {
            private readonly string MarcheCode;
            private readonly Dictionary<string, PolitiquePrix> PolitiquesPrixParId = new Dictionary<string, PolitiquePrix>();

            /// <summary>
            /// Initialise une instance de la classe <see cref="PolitiquePrixParMarcheItem"/>.
            /// </summary>
            /// <param name="marcheCode">
            /// Le code du marché pour lequel contenir les politiques de prix.
            /// </param>
            public PolitiquePrixParMarcheItem(string marcheCode)
            {
                if (string.IsNullOrEmpty(marcheCode))
                {
                    throw new ArgumentNullException("marcheCode");
                }
                MarcheCode = marcheCode;
            }

            /// <summary>
            /// Obtient le nombre de politiques de prix de l'item.
            /// </summary>
            public int Count
            {
                get { return PolitiquesPrixParId.Count; }
            }

            /// <summary>
            /// Méthode permettant d'ajouter une politique de prix dans l'item.
            /// </summary>
            /// <param name="politiquePrix">
            /// La politique de prix à ajouter.
            /// </param>
            public void Add(PolitiquePrix politiquePrix)
            {
                if (politiquePrix == null)
                {
                    return;
                }
                if (PolitiquesPrixParId.ContainsKey(politiquePrix.IdPolitiquePrix))
                {
                    return;
                }
                PolitiquesPrixParId.Add(politiquePrix.IdPolitiquePrix, politiquePrix);
            }
            /// <summary>
            /// Obtient la collection des politiques de prix de l'item.
            /// </summary>
            /// <returns>
            /// Une collection de type <see cref="PolitiquePrix"/>.
            /// </returns>
            public ICollection<PolitiquePrix> GetPolitiquesPrix()
            {
                // Exposes the live dictionary values; the caller copies them into a new container
                // straight away.
                return PolitiquesPrixParId.Values;
            }
        }
    }
}
