using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Container des secteurs.
    /// </summary>
    /// <example>
    /// Comment utiliser ce container pour récupérer la donnée locale:
    /// <code>
    /// ISecteurContainer secteurContainer = DependencyManager.Instance.Registry.Resolve&lt;ISecteurContainer>();
    /// ISecteur secteurxxx = secteurContainer.GetByStringCode("xxx");
    /// </code>
    /// </example>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Local, typeof(ISecteurContainer))]
    public class SecteurContainer : RefObjectContainerBase<string, string, ISecteur>, ISecteurContainer
    {
        #region Constructors
        /// <summary>
        /// Intialise une nouvelle instance de type <see cref="SecteurContainer"/>.
        /// </summary>
        /// <param name="refresher">Objet gérant le rafraîchissement du container.</param>
        /// <param name="dataLoader">Objet dédié au chargement des données dans le container.</param>
        public SecteurContainer(RefObjectContainerRefresher refresher, ISecteurDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }
        #endregion

        #region Public members
        /// <summary>
        /// Renvoie tous les secteurs actifs, triés par <see cref="ISecteur.Value" /> en fonction d'un sous type de tiers.
        /// </summary>
        /// <remarks>
        /// La donnée locale doit être chargée pour l'appel de cette méthode.<br />
        /// Exception levée: <see cref="RefObjectDataLoaderNotInitializedException" />.
        /// </remarks>
        /// <param name="sousTypeTiers">Sous type de tiers.</param>
        /// <returns>
        /// Liste des secteurs triée par <see cref="ISecteur.Value" />.
        /// En cas d'absence d'éléments dans la liste, une liste vide est renvoyée (pas de <c>null</c>).
        /// </returns>
        public IList<ISecteur> GetAllActive(ISousTypeTiers sousTypeTiers)
        {
            // Sorted by Libelle with culture-sensitive CompareTo. An entry whose Libelle is null
            // on the left side makes the sort throw.
            return GetAllActive(t => t.EstSecteurPourSousTypeTiers(sousTypeTiers),
                (ISecteur l, ISecteur r) => l.Libelle.CompareTo(r.Libelle));
        }

        /// <summary>
        /// Renvoie tous les secteurs actifs, triés par <see cref="ISecteur.Value" />.
        /// </summary>
        /// <remarks>
        /// La donnée locale doit être chargée pour l'appel de cette méthode.<br />
        /// Exception levée: <see cref="RefObjectDataLoaderNotInitializedException" />.
        /// </remarks>
        /// <param name="sousTypeTiersCode">Code du sous type de tiers.</param>
        /// <returns>
        /// Liste des secteurs triée par <see cref="ISecteur.Value" />.
        /// En cas d'absence d'éléments dans la liste, une liste vide est renvoyée (pas de <c>null</c>).
        /// </returns>
        public IList<ISecteur> GetAllActive(string sousTypeTiersCode)
        {
            // No comparison is supplied, so the order here comes from the base GetAllActive's
            // default rather than the Libelle sort of the other overload.
            return GetAllActive(t => t.EstSecteurPourSousTypeTiers(sousTypeTiersCode));
        }
        #endregion
    }
}
