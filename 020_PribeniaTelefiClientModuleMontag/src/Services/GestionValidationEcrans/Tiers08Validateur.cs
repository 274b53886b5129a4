using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    /// <summary>
    /// Codification de l'objet de gestion de l'écran tiers08 (informations financières)
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Self, typeof(IEcranValidateur))]
    public class Tiers08Validateur : EcranBaseValidateur
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="Tiers08Validateur"/>.
        /// </summary>
        /// <param name="referentielRepository">Le referentielRepository.</param>
        /// <param name="serviceLoggerMetier">Le serviceLoggerMetier.</param>
        public Tiers08Validateur(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier)
            : base(referentielRepository, serviceLoggerMetier)
        {
        }

        #region Members from EcranBaseValidateur

        /// <summary>
        /// Le type écran validateur
        /// </summary>
        public override EcranValidateurType Type
        {
            get { return EcranValidateurType.Tiers08; }
        }

        /// <summary>
        /// The income and bank-details screen is part of the parties step, so a user with party
        /// checks disabled may leave it like the other party screens.
        /// </summary>
        public override bool EstEcranValidateurTypePourTiers()
        {
            return true;
        }

        #endregion // Members from EcranBaseValidateur

        /// <summary>
        /// Only the main borrower's BIC is checked, and only when the StopRIB parameter is exactly
        /// "OUI" (IBAN/BIC entry): the screen then reports an emptied main-borrower BIC as a
        /// control error, and the contractant's mandatory properties require the BIC code. The
        /// co-borrower's and the guarantor's BICs are not checked, as on the screen.
        /// </summary>
        protected override bool EstEcranValide(IDemande demande)
        {
            // ParamRib (STOP RIB) est OUI : le code BIC du contractant est obligatoire
            if (string.Equals(ReferentielRepository.ParametreContainer.StopRIB.Value, "OUI") &&
                string.IsNullOrEmpty(demande.Contractant.CoordonneesBancaires?.Bic?.Code))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("[StopRIB]demande.contractant.coordonneesBancaires.bic : vide");
                return false;
            }

            return true;
        }
    }
}
