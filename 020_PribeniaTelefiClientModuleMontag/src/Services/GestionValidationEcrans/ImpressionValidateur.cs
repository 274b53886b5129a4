/*
 * Provides the validator for the print screen, declared as a singleton IEcranValidateur component
 * whose Type is Impression; its check accepts every request unconditionally.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    /// <summary>
    /// Validateur d'écran : Impression.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specialist, typeof(IEcranValidateur))]
    public class ImpressionValidateur : EcranBaseValidateur
    {
        #region Constructeur
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ImpressionValidateur" />.
        /// </summary>
        /// <param name="referentielRepository">Référentiel.</param>
        /// <param name="serviceLoggerMetier">Logger métier.</param>
        public ImpressionValidateur(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier)
            : base(referentielRepository, serviceLoggerMetier)
        {
        }

        /// <summary>
        /// Type d'écran.
        /// </summary>
        public override EcranValidateurType Type => EcranValidateurType.Impression;
        #endregion Constructeur



        #region EstEcranValide
        /// <summary>
        /// Never reads demande, so the result does not depend on the request, and this method never
        /// logs an error.
        /// </summary>
        protected override bool EstEcranValide(IDemande demande)
        {
            return true;
        }
        #endregion EstEcranValide
    }
}
