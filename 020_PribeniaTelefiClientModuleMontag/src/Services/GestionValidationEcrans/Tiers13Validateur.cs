/*
 * Validates the Tiers13 screen against the request's contractant by reusing the shared tiers
 * validation in TiersBaseValidateur. This class only chooses which party and which referential to
 * hand to the base, and answers true for both parts the base distinguishes. Tiers14Validateur is
 * identical except that it targets the cocontractant.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

    [InversionOfControlComponent(ComponentLifeCycle.Thread, ComponentServiceType.Singleton, typeof(IEcranValidateur))]
    public class Tiers13Validateur : TiersBaseValidateur
    {
        /// <summary>
        /// The repository, logger, shared TiersValidateurCommun and application clock are passed
        /// unchanged to the base constructor. This class stores none of them itself.
        /// </summary>
        public Tiers13Validateur(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier, TiersValidateurCommun tiersValidateurCommun, IApplicationDateTime applicationDateTime)
            : base(referentielRepository, serviceLoggerMetier, tiersValidateurCommun, applicationDateTime)
        {
        }

        public override EcranValidateurType Type
        {
            get { return EcranValidateurType.Tiers13; }
        }

        /// <summary>
        /// Both GereTiersPartie1 and GereTiersPartie2 answer true, opting this screen into both
        /// parts of the tiers handling the base class defines.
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
        /// Supplies the contractant, its matching referential from demande.ReferentielDemande, and
        /// the text "demande.contractant" naming the party. ReferentielDemande is dereferenced
        /// without a check, so a request lacking it throws a NullReferenceException here.
        /// </summary>
        protected override void ExtractTiersEtReferentielTiers(IDemande demande, out ITiers tiers, out IReferentielTiers referentielTiers, out string tiersLogString)
        {
            tiers = demande.Contractant;
            referentielTiers = demande.ReferentielDemande.ReferentielContractant;
            tiersLogString = "demande.contractant";
        }
    }
}
