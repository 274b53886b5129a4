namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques
{
    using System.Linq;
    using Infrastructure.DateTimeTools;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Filtrage;

    /// <summary>
    /// Description résumée de PolitiqueFiltreParDateFinCommercialisation
    /// </summary>
    public class PolitiqueFiltreParDateFinCommercialisation : IPolitiqueFiltre
    {
        #region TELEFI 4.8 - Fonctionnalités techniques - Gestion de la tarification B&B

        /// <summary>
        /// Instance de IApplicationDateTime
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="PolitiqueFiltreParDateFinCommercialisation"/>.
        /// </summary>
        /// <param name="applicationDateTime"></param>
        /// <exception cref="System.ArgumentNullException">Si port null</exception>
        /// <version>TELEFI 4.8</version>
        /// <datecreation>01/07/2014</datecreation>
        public PolitiqueFiltreParDateFinCommercialisation(IApplicationDateTime applicationDateTime)
        {
            // The clock is required because Filtre reads Today whenever the query is enumerated.
            if (applicationDateTime == null)
                throw new System.ArgumentNullException();
            this.ApplicationDateTime = applicationDateTime;
        }

        #endregion

        /// <summary>
        /// Filtre les politiques par date de fin de commercialisation.
        /// </summary>
        /// <param name="demande">La demande à filtrer</param>
        /// <param name="politiques">Le querable de politiques sur lequel effectué le filtre</param>
        /// <returns>Le querable résultant du filtrage</returns>
        /// <version>7.2</version>
        public IQueryable<IPolitique> Filtre(IDemande demande, IQueryable<IPolitique> politiques)
        {
            #region TELEFI 4.8 - Fonctionnalités techniques - Gestion de la tarification B&B
            // The end date is inclusive: a policy ending today is still offered. A policy with no
            // end date is never excluded. ApplicationDateTime.Today is read when the query runs,
            // not when it is built.
            return politiques
                .Where(p => !p.DateFinCommercialisation.HasValue || ApplicationDateTime.Today <= p.DateFinCommercialisation);
            #endregion
        }

        /// <summary>
        /// Retourne <c>true</c> si la politique de filtre peut executer le filtrage.
        /// </summary>
        /// <param name="demande">La demande à filtrer</param>
        /// <returns><c>true</c> si le filtre peut être exécuté</returns>
        public bool PeutExecuterFiltre(IDemande demande)
        {
            // Only the request must be present. Unlike the origin filter, this one does not use
            // the channel.
            return demande != null;
        }
    }
}
