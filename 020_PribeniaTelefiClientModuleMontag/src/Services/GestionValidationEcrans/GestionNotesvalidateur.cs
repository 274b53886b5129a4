/*
 * Declares the validator for the GestionNotes screen, which is exposed to the container as an
 * IEcranValidateur and reports every request as valid, so this screen never blocks validation.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

    /// <summary>
    /// The attribute registers the class with the inversion-of-control container under
    /// IEcranValidateur, with the Thread life cycle and Singleton service type given here.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Thread, ComponentServiceType.Singleton, typeof(IEcranValidateur))]
    public class GestionNotesvalidateur : EcranBaseValidateur
    {
        public GestionNotesvalidateur(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier)
            : base(referentielRepository, serviceLoggerMetier)
        {
        }

        public override EcranValidateurType Type
        {
            get { return EcranValidateurType.GestionNotes; }
        }

        /// <summary>
        /// The request is never inspected. EstEcranValidateurTypePourTiers is not overridden here,
        /// so the base class answer applies to this screen.
        /// </summary>
        protected override bool EstEcranValide(IDemande demande)
        {
            return true;
        }
    }
}
