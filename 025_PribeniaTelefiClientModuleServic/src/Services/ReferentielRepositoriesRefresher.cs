/*
 * Triggers a reload of two reference-data repositories. RefreshRepositories calls the business
 * service's ReferentielRafraichisDatesMiseAJourReferentiels and, only when that returns true,
 * calls RefreshAllContainer on the general repository and then on the user repository.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
    [InversionOfControlComponent(ComponentLifeCycle.Instance, ComponentServiceType.LocalService, typeof(IReferentielRepositoriesRefresher))]
    public class ReferentielRepositoriesRefresher : IReferentielRepositoriesRefresher
    {
        private readonly IReferentielRepository ReferentielRepository;
        private readonly IReferentielUtilisateurRepository ReferentielUtilisateurRepository;
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        /// <summary>
        /// Each dependency is checked before any is stored, so a null throws ArgumentNullException
        /// naming that parameter.
        /// </summary>
        public ReferentielRepositoriesRefresher(IServiceMetierTelefi serviceMetierTelefi, IReferentielRepository referentielRepository, IReferentielUtilisateurRepository referentielUtilisateurRepository)
        {
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException(nameof(serviceMetierTelefi));
            }

            if (referentielRepository == null)
            {
                throw new ArgumentNullException(nameof(referentielRepository));
            }

            if (referentielUtilisateurRepository == null)
            {
                throw new ArgumentNullException(nameof(referentielUtilisateurRepository));
            }

            this.ServiceMetierTelefi = serviceMetierTelefi;
            this.ReferentielRepository = referentielRepository;
            this.ReferentielUtilisateurRepository = referentielUtilisateurRepository;
        }

        public void RefreshRepositories()
        {
            // A false answer skips both refreshes. Exceptions from the service are not caught here
            // and reach the caller.
            if (!this.ServiceMetierTelefi.ReferentielRafraichisDatesMiseAJourReferentiels())
            {
                return;
            }

            // The general repository is refreshed first; if it throws, the user repository is not
            // refreshed.
            this.ReferentielRepository.RefreshAllContainer();
            this.ReferentielUtilisateurRepository.RefreshAllContainer();
        }
    }
}
