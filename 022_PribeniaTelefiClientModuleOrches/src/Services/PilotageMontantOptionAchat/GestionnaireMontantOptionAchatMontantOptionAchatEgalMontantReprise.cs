/*
 * Makes the option amount mirror the trade-in amount. The selection test accepts a credit product
 * only when EstRepriseConcessionnaire holds. It accepts a product where EstLocationOptionAchat or
 * EstLocationLongueDuree holds when either EstRepriseConcessionnaire or EstRepriseSocieteGestion
 * holds. The setter then copies the trade-in TTC and HT amounts across and switches off both
 * deposit-synchronisation flags. It is registered as a singleton implementation of
 * IGestionnaireMontantOptionAchat.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;


namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMontantOptionAchat
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(IGestionnaireMontantOptionAchat))]
    public class GestionnaireMontantOptionAchatMontantOptionAchatEgalMontantReprise : GestionnaireMontantOptionAchatBase
    {
        #region Constructors

        public GestionnaireMontantOptionAchatMontantOptionAchatEgalMontantReprise(
            IReferentielRepository referentielRepository)
            : base(referentielRepository)
        {
        }

        #endregion Constructors

        #region IGestionMontantOptionAchat

        public override void DefinitMontantOptionAchat(IDemande demande, PropertyChangerResult result)
        {
            // Both amounts are copied as they stand, with no rounding or tax recalculation, so the
            // HT and TTC values stay exactly those of the trade-in.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantOptionAchatTTC, demande, demande.Tarif.MontantRepriseTTC);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantOptionAchatHT, demande, demande.Tarif.MontantRepriseHT);
            // Clearing both flags stops the deposit synchronisation that the entered-amount
            // handler reads to replace the TTC amount with the deposit.
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMontantOptionAchat.PeutSynchroniserMontantOptionAchatAvecMontantDepotGarantie, demande, false);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMontantOptionAchat.SynchroniseMontantOptionAchatAvecMontantDepotGarantie, demande, false);
        }

        public override bool EstGestionnaireMontantOptionAchat(IDemande demande)
        {
            if (demande == null)
            {
                return false;
            }

            // A credit product is decided here alone: a management-company trade-in does not
            // qualify it, and the lease test below is never reached for it.
            if (ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier))
            {
                return ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise);
            }

            return (ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier) ||
                    ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier))
                   && (ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise) ||
                       ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise));
        }

        #endregion IGestionMontantOptionAchat
    }
}
