using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    /// <summary>
    /// Codification de l'objet de gestion de l'écran Transfert02
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Self, typeof(IEcranValidateur))]
    public class Transfert02Validateur : EcranBaseValidateur
    {
        #region Constructors

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="Transfert02Validateur"/>.
        /// </summary>
        /// <param name="referentielRepository">Le referentielRepository.</param>
        /// <param name="serviceLoggerMetier">Le serviceLoggerMetier.</param>
        public Transfert02Validateur(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier)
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
            // Ties this validator to screen Transfert02. Unlike the party screens, it needs no
            // party-specific helper or clock.
            get { return EcranValidateurType.Transfert02; }
        }

        /// <summary>
        /// The fund-transfer screen has no checks of its own. Any request passes, whatever it
        /// holds, so this screen never blocks the application file.
        /// </summary>
        protected override bool EstEcranValide(IDemande demande)
        {
            return true;
        }
        #endregion
    }
}
