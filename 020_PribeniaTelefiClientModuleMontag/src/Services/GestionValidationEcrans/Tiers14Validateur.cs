/*
 * Validates the Tiers14 screen against the request's cocontractant through the shared logic of
 * TiersBaseValidateur, mirroring Tiers13Validateur, which targets the contractant instead. The
 * class only picks the party, its referential and an identifying label, and turns on both parts of
 * the base tiers handling.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

    [InversionOfControlComponent(ComponentLifeCycle.Thread, ComponentServiceType.Singleton, typeof(IEcranValidateur))]
    public class Tiers14Validateur : TiersBaseValidateur
    {
        /// <summary>
        /// All four dependencies, including the shared TiersValidateurCommun and the
        /// IApplicationDateTime clock, are forwarded to the base constructor and are not kept here.
        /// </summary>
        public Tiers14Validateur(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier, TiersValidateurCommun tiersValidateurCommun, IApplicationDateTime applicationDateTime)
            : base(referentielRepository, serviceLoggerMetier, tiersValidateurCommun, applicationDateTime)
        {
        }

        public override EcranValidateurType Type
        {
            get { return EcranValidateurType.Tiers14; }
        }

        /// <summary>
        /// Together with GereTiersPartie2, this opts the Tiers14 screen into both parts the base
        /// class distinguishes, just as Tiers13Validateur does.
        /// </summary>
        protected override bool GereTiersPartie1
        {
            get { return true; }
        }

        protected override bool GereTiersPartie2
        {
            get { return true; }
        }

        /// <summary>
        /// Returns the cocontractant, ReferentielDemande.ReferentielCoContractant and the label
        /// "demande.cocontractant". A request whose ReferentielDemande is null throws a
        /// NullReferenceException before any validation runs. A null CoContractant is passed
        /// through unchanged.
        /// </summary>
        protected override void ExtractTiersEtReferentielTiers(IDemande demande, out ITiers tiers, out IReferentielTiers referentielTiers, out string tiersLogString)
        {
            tiers = demande.CoContractant;
            referentielTiers = demande.ReferentielDemande.ReferentielCoContractant;
            tiersLogString = "demande.cocontractant";
        }
    }
}
