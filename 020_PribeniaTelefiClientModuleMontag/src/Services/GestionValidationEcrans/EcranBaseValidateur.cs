/*
 * Base for screen validators: it checks its two injected services and answers navigation requests.
 * It always allows a step back and allows a step forward only when the subclass's EstEcranValide
 * accepts the request.
 */
using System;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    public abstract class EcranBaseValidateur : IEcranValidateur
    {
        protected readonly IReferentielRepository ReferentielRepository;

        protected IServiceLoggerMetier ServiceLoggerMetier;

		#region EcranValidateur implementation

		public abstract EcranValidateurType Type { get; }

		protected abstract bool EstEcranValide(IDemande demande);

		#endregion

		#region Constructor

		public EcranBaseValidateur(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier)
		{
			if (referentielRepository == null)
			{
				throw new ArgumentNullException("referentielRepository");
			}

			if (serviceLoggerMetier == null)
			{
				throw new ArgumentNullException("serviceLoggerMetier");
			}

			ReferentielRepository = referentielRepository;
			ServiceLoggerMetier = serviceLoggerMetier;
		}

		#endregion

		#region Member methods

        /// <summary>
        /// Defaults to false; subclasses override it to mark themselves as tiers validators.
        /// </summary>
        public virtual bool EstEcranValidateurTypePourTiers()
        {
            return false;
        }

		public bool PeutQuitterEcran(IDemande demande, out bool peutAllerAEcranPrecedent, out bool peutAllerAEcranSuivant)
		{
			peutAllerAEcranPrecedent = true;
			// The return value is always true, so callers learn the outcome only through the two
			// out parameters.
			peutAllerAEcranSuivant = EstEcranValide(demande);

			return true;
		}

		#endregion
	}
}
