using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Container des professions.
    /// </summary>
    /// <example>
    /// Comment utiliser ce container pour récupérer la donnée locale:
    /// <code>
    /// IProfessionContainer professionContainer = DependencyManager.Instance.Registry.Resolve&lt;IProfessionContainer>();
    /// IProfession professionxxx = professionContainer.GetByStringCode("xxx");
    /// </code>
    /// </example>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Local, typeof(IProfessionContainer))]
    public class ProfessionContainer : RefObjectContainerBase<string, string, IProfession>, IProfessionContainer
    {
        #region Constructors
        /// <summary>
        /// Intialise une nouvelle instance de type <see cref="ProfessionContainer"/>.
        /// </summary>
        /// <param name="refresher">Objet gérant le rafraîchissement du container.</param>
        /// <param name="dataLoader">Objet dédié au chargement des données dans le container.</param>
        public ProfessionContainer(RefObjectContainerRefresher refresher, IProfessionDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }
        #endregion

        #region Public members
        /// <summary>
        /// Profession dirigeant
        /// </summary>
        public IProfession Dirigeant
        {
            get
            {
                // Looked up by string code on every access, with nothing cached here. The result
                // follows the container's current load and reflects whatever GetByStringCode
                // returns when the code is absent.
                return GetByStringCode("340");
            }
        }

        /// <summary>
        /// Renvoie toutes les professions actives, triées par <see cref="IProfession.Value" /> en fonction d'un sous type de tiers.
        /// </summary>
        /// <remarks>
        /// La donnée locale doit être chargée pour l'appel de cette méthode.<br />
        /// Exception levée: <see cref="RefObjectDataLoaderNotInitializedException" />.
        /// </remarks>
        /// <param name="sousTypeTiers">Sous type de tiers.</param>
        /// <returns>
        /// Liste des professions triée par <see cref="IProfession.Value" />.
        /// En cas d'absence d'éléments dans la liste, une liste vide est renvoyée (pas de <c>null</c>).
        /// </returns>
        public IList<IProfession> GetAllActive(ISousTypeTiers sousTypeTiers)
        {
            // Filters by subtype and sorts by Libelle with string.CompareTo, which is
            // culture-sensitive under the current culture. A null Libelle on the left side throws
            // during the sort.
            return GetAllActive(t => t.EstProfessionPourSousTypeTiers(sousTypeTiers),
                (IProfession l, IProfession r) => l.Libelle.CompareTo(r.Libelle));
        }

        /// <summary>
        /// Renvoie toutes les professions actives, triées par <see cref="IProfession.Value" /> en fonction d'un sous type de tiers.
        /// </summary>
        /// <remarks>
        /// La donnée locale doit être chargée pour l'appel de cette méthode.<br />
        /// Exception levée: <see cref="RefObjectDataLoaderNotInitializedException" />.
        /// </remarks>
        /// <param name="sousTypeTiersCode">Code du sous type de tiers.</param>
        /// <returns>
        /// Liste des professions triée par <see cref="IProfession.Value" />.
        /// En cas d'absence d'éléments dans la liste, une liste vide est renvoyée (pas de <c>null</c>).
        /// </returns>
        public IList<IProfession> GetAllActive(string sousTypeTiersCode)
        {
            // Unlike the overload above, no comparison is passed, so the ordering is whatever the
            // base GetAllActive applies by default, not necessarily by Libelle.
            return GetAllActive(t => t.EstProfessionPourSousTypeTiers(sousTypeTiersCode));
        }
        #endregion
    }
}
