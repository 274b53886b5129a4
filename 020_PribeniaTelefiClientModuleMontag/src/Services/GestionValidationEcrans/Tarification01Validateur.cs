using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    /// <summary>
    /// Validateur d'écran : 01 Tarification.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specialist, typeof(IEcranValidateur))]
    public class Tarification01Validateur : TarificationBaseValidateur
    {
        #region Constructeur
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="Tarification01Validateur" />.
        /// </summary>
        /// <param name="referentielRepository">Référentiel.</param>
        /// <param name="serviceLoggerMetier">Logger métier.</param>
        public Tarification01Validateur(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier)
            : base(referentielRepository, serviceLoggerMetier)
        {
        }

        /// <summary>
        /// Type d'écran.
        /// </summary>
        public override EcranValidateurType Type => EcranValidateurType.Tarification01;
        #endregion Constructeur
    }
}
