using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    /// <summary>
    /// Codification de l'objet de gestion de l'écran Transfert01
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Self, typeof(IEcranValidateur))]
    public class Transfert01Validateur : EcranBaseValidateur
    {
        #region Constructors

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="Transfert01Validateur"/>.
        /// </summary>
        /// <param name="referentielRepository">Le referentielRepository.</param>
        /// <param name="serviceLoggerMetier">Le serviceLoggerMetier.</param>
        public Transfert01Validateur(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier)
            : base(referentielRepository, serviceLoggerMetier)
        {
        }

        #endregion // Constructors

        #region Members from EcranBaseValidateur

        /// <summary>
        /// Le type écran validateur
        /// </summary>
        public override EcranValidateurType Type
        {
            // Ties this validator to screen Transfert01, which TransfertDossier02Checker and the
            // electronic-signature validation ask for before the transfer itself.
            get { return EcranValidateurType.Transfert01; }
        }

        /// <summary>
        /// The first transfer screen has no checks of its own: the file reaches it only once
        /// pricing, the vehicle and the parties are valid (TransfertDossier01Checker). Any request
        /// passes, so this screen never blocks the application file.
        /// </summary>
        protected override bool EstEcranValide(IDemande demande)
        {
            return true;
        }
        #endregion
    }
}
