/*
 * Sets up TiersBaseValidateur for screen Tiers02. It enables only part 2 of the shared third-party
 * checks and runs them on the same contractant, referential and log label as Tiers01Validateur. It
 * is registered per request as an IEcranValidateur.
 */
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.Service, typeof(IEcranValidateur))]
    public class Tiers02Validateur : TiersBaseValidateur
    {
        #region ctor

        /// <summary>
        /// Forwards all dependencies to TiersBaseValidateur, the same way Tiers01Validateur does.
        /// </summary>
        public Tiers02Validateur(IReferentielRepository referentielRepository,
                                   IServiceLoggerMetier serviceLoggerMetier,
                                   TiersValidateurCommun tiersValidateurCommun,
                                   IApplicationDateTime applicationDateTime)
                                   : base(referentielRepository, serviceLoggerMetier, tiersValidateurCommun, applicationDateTime)
        {
            //ne pas effacer
        }

        #endregion

        #region Propriétés

        public override EcranValidateurType Type
        {
            get
            {
                return EcranValidateurType.Tiers02;
            }
        }

        /// <summary>
        /// The flags here are the reverse of Tiers01Validateur's, so each of the two screens covers
        /// one part of the contractant's data.
        /// </summary>
        protected override bool GereTiersPartie1
        {
            get { return false; }
        }

        protected override bool GereTiersPartie2
        {
            get { return true; }
        }

        #endregion

        #region Méthodes protégées

        /// <summary>
        /// Extracts exactly the same party as Tiers01Validateur; the two screens differ only in
        /// Type and the part flags.
        /// </summary>
        protected override void ExtractTiersEtReferentielTiers(IDemande demande, out ITiers tiers, out IReferentielTiers referentielTiers, out string tiersLogString)
        {
            tiers = demande.Contractant;
            referentielTiers = demande.ReferentielDemande.ReferentielContractant;
            tiersLogString = "demande.contractant";
        }

        #endregion
    }
}
