/*
 * Declares the validator for the Tiers11 screen, registered with the container as an
 * IEcranValidateur. It declares itself a tiers-type validator yet never rejects a request. Its
 * only distinguishing value is the Tiers11 screen type.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

    [InversionOfControlComponent(ComponentLifeCycle.Thread, ComponentServiceType.Singleton, typeof(IEcranValidateur))]
    public class Tiers11Validateur : EcranBaseValidateur
    {
        public Tiers11Validateur(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier)
            : base(referentielRepository, serviceLoggerMetier)
        {
        }

        /// <summary>
        /// This is the screen key that separates this class from the otherwise identical
        /// Tiers10Validateur and Tiers12Validateur.
        /// </summary>
        public override EcranValidateurType Type
        {
            get { return EcranValidateurType.Tiers11; }
        }

        /// <summary>
        /// Overridden to true, so callers asking whether this validator concerns a tiers get a
        /// positive answer.
        /// </summary>
        public override bool EstEcranValidateurTypePourTiers()
        {
            return true;
        }

        /// <summary>
        /// The demande argument is ignored and the result is always true.
        /// </summary>
        protected override bool EstEcranValide(IDemande demande)
        {
            return true;
        }
    }
}
