/*
 * Validates the Tiers07 screen, which covers the caution, by reusing TiersBaseValidateur. It
 * states its screen type, enables part 2 of the tiers handling while disabling part 1, and directs
 * the base class to the caution and its referential within the demande. Its attribute registers it
 * as a transient IEcranValidateur, so every resolution produces a new instance.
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
    /// Codification de l'objet de gestion de l'écran tiers07 (caution)
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Self, typeof(IEcranValidateur))]
    public class Tiers07Validateur : TiersBaseValidateur
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="Tiers07Validateur"/>.
        /// </summary>
        /// <param name="referentielRepository">Le referentielRepository.</param>
        /// <param name="serviceLoggerMetier">Le serviceLoggerMetier.</param>
        /// <param name="tiersValidateurCommun">Le tiersValidateurCommun.</param>
        /// <param name="applicationDateTime">Le applicationDateTime.</param>
        public Tiers07Validateur(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier, TiersValidateurCommun tiersValidateurCommun, IApplicationDateTime applicationDateTime)
            : base(referentielRepository, serviceLoggerMetier, tiersValidateurCommun, applicationDateTime)
        {
        }

        #region Members from EcranBaseValidateur

        /// <summary>
        /// Le type écran validateur
        /// </summary>
        public override EcranValidateurType Type
        {
            // Returns a fixed value that separates this validator from Tiers06, which reads the
            // same caution.
            get { return EcranValidateurType.Tiers07; }
        }

        #endregion // Members from EcranBaseValidateur

        /// <summary>
        /// These are the reverse of Tiers06's flags, so for the same caution this class handles
        /// only part 2.
        /// </summary>
        protected override bool GereTiersPartie1 { get { return false; } }
        protected override bool GereTiersPartie2 { get { return true; } }

        /// <summary>
        /// Assigns the three out values the base class uses: the caution, its referential entry and
        /// a label.
        /// </summary>
        protected override void ExtractTiersEtReferentielTiers(IDemande demande, out ITiers tiers, out IReferentielTiers referentielTiers, out string tiersLogString)
        {
            tiers = demande.Caution;
            // Dereferences demande.ReferentielDemande unchecked, so a null demande or a null
            // referential throws before validation starts.
            referentielTiers = demande.ReferentielDemande.ReferentielCaution;
            tiersLogString = @"demande.caution";
        }
    }
}
