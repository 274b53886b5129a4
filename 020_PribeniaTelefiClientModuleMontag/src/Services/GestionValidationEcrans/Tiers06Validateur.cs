/*
 * Validates the Tiers06 screen, which covers the caution, through TiersBaseValidateur. This
 * subclass supplies its screen type, enables part 1 of the tiers handling but not part 2, and
 * tells the base class to read the caution and its referential from the demande. The attribute
 * registers it as a transient IEcranValidateur, so each resolution creates a fresh instance.
 */
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    /// <summary>
    /// Codification de l'objet de gestion de l'écran tiers06 (caution)
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Self, typeof(IEcranValidateur))]
    public class Tiers06Validateur : TiersBaseValidateur
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="Tiers06Validateur"/>.
        /// </summary>
        /// <param name="referentielRepository">Le referentielRepository.</param>
        /// <param name="serviceLoggerMetier">Le serviceLoggerMetier.</param>
        /// <param name="tiersValidateurCommun">Le tiersValidateurCommun.</param>
        /// <param name="applicationDateTime">Le applicationDateTime.</param>
        public Tiers06Validateur(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier, TiersValidateurCommun tiersValidateurCommun, IApplicationDateTime applicationDateTime)
            : base(referentielRepository, serviceLoggerMetier, tiersValidateurCommun, applicationDateTime)
        {
        }

        #region Members from EcranBaseValidateur

        /// <summary>
        /// Le type écran validateur
        /// </summary>
        public override EcranValidateurType Type
        {
            // Returns a fixed value that identifies this validator among the IEcranValidateur
            // implementations.
            get { return EcranValidateurType.Tiers06; }
        }

        #endregion // Members from EcranBaseValidateur

        /// <summary>
        /// This is the same flag pair as Tiers04, applied to the caution instead of the
        /// co-contractant; Tiers07 swaps the pair for the caution.
        /// </summary>
        protected override bool GereTiersPartie1 { get { return true; } }
        protected override bool GereTiersPartie2 { get { return false; } }

        /// <summary>
        /// Returns through out parameters the tiers to validate, its referential counterpart and a
        /// label; C# requires all three to be assigned.
        /// </summary>
        protected override void ExtractTiersEtReferentielTiers(IDemande demande, out ITiers tiers, out IReferentielTiers referentielTiers, out string tiersLogString)
        {
            tiers = demande.Caution;
            // Dereferences demande and ReferentielDemande without checks, so a null in either
            // throws a NullReferenceException.
            referentielTiers = demande.ReferentielDemande.ReferentielCaution;
            tiersLogString = @"demande.caution";
        }
    }
}
