/*
 * Validates the Tiers04 screen, which covers the co-contractant, by reusing TiersBaseValidateur.
 * This subclass only names its screen type, turns on part 1 of the tiers handling and turns off
 * part 2, and tells the base class where in a demande the tiers and its referential live. The
 * attribute registers it as a transient IEcranValidateur, so each resolution yields a new
 * instance.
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
    /// Codification de l'objet de gestion de l'écran tiers04 (co-contractant)
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Self, typeof(IEcranValidateur))]
    public class Tiers04Validateur : TiersBaseValidateur
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="Tiers04Validateur"/>.
        /// </summary>
        /// <param name="referentielRepository">Le referentielRepository.</param>
        /// <param name="serviceLoggerMetier">Le serviceLoggerMetier.</param>
        /// <param name="tiersValidateurCommun">Le tiersValidateurCommun.</param>
        /// <param name="applicationDateTime">Le applicationDateTime.</param>
        public Tiers04Validateur(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier, TiersValidateurCommun tiersValidateurCommun, IApplicationDateTime applicationDateTime)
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
            get { return EcranValidateurType.Tiers04; }
        }

        #endregion // Members from EcranBaseValidateur

        /// <summary>
        /// Tiers05 reads the same co-contractant data with these two flags swapped, so the two
        /// classes differ only in these flags and in Type.
        /// </summary>
        protected override bool GereTiersPartie1 { get { return true; } }
        protected override bool GereTiersPartie2 { get { return false; } }

        /// <summary>
        /// Hands back to the base class, through out parameters, the tiers to check, its matching
        /// referential entry and a label; C# requires all three to be assigned before returning.
        /// </summary>
        protected override void ExtractTiersEtReferentielTiers(IDemande demande, out ITiers tiers, out IReferentielTiers referentielTiers, out string tiersLogString)
        {
            tiers = demande.CoContractant;
            // The demande and its ReferentielDemande are dereferenced without checks, so either
            // being null throws a NullReferenceException.
            referentielTiers = demande.ReferentielDemande.ReferentielCoContractant;
            tiersLogString = @"demande.cocontractant";
        }
    }
}
