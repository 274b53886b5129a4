/*
 * Sets the option amount for requests flagged EstAffaireVrAsynchrone. Each of the TTC and HT
 * trade-in amounts is raised by the TauxMajorationER percentage read from the referential
 * parameters, and both deposit-synchronisation flags are switched off. The selection test checks
 * only that flag and returns false for a null request. It is registered as a singleton
 * IGestionnaireMontantOptionAchat.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMontantOptionAchat
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(IGestionnaireMontantOptionAchat))]
    public class GestionnaireMontantOptionAchatVrAsync : GestionnaireMontantOptionAchatBase
    {
        #region Constructors

        public GestionnaireMontantOptionAchatVrAsync(
            IReferentielRepository referentielRepository)
            : base(referentielRepository)
        {
        }

        #endregion Constructors

        #region IGestionMontantOptionAchat

        public override void DefinitMontantOptionAchat(IDemande demande, PropertyChangerResult result)
        {
            // The rate is read once and applied to both amounts, so TTC and HT receive the same
            // percentage increase.
            ReferentielRepository.ParametreContainer.TauxMajorationER.TryGetValue(out double tauxMajorationEr);

            // The rate is a percentage: a trade-in of 10000 with a rate of 5 gives 10000 + 10000 ×
            // 5 / 100 = 10500. No rounding is applied to either result.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantOptionAchatTTC, demande, demande.Tarif.MontantRepriseTTC + ((demande.Tarif.MontantRepriseTTC * tauxMajorationEr) / 100));
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantOptionAchatHT, demande, demande.Tarif.MontantRepriseHT + ((demande.Tarif.MontantRepriseHT * tauxMajorationEr) / 100));
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMontantOptionAchat.PeutSynchroniserMontantOptionAchatAvecMontantDepotGarantie, demande, false);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMontantOptionAchat.SynchroniseMontantOptionAchatAvecMontantDepotGarantie, demande, false);
        }

        public override bool EstGestionnaireMontantOptionAchat(IDemande demande)
        {
            return demande?.Tarif.EstAffaireVrAsynchrone == true;
        }

        #endregion IGestionMontantOptionAchat
    }
}
