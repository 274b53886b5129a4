/*
 * Empties the option amount for any request whose financing type passes EstCreditClassique. The
 * setter clears both the TTC and HT amounts and switches off both deposit-synchronisation flags,
 * so neither an option amount nor synchronisation remains. It is registered as a singleton
 * IGestionnaireMontantOptionAchat.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMontantOptionAchat
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(IGestionnaireMontantOptionAchat))]
    public class GestionnaireMontantOptionAchatMontantOptionAchatVide : GestionnaireMontantOptionAchatBase
    {
        #region Constructors

        public GestionnaireMontantOptionAchatMontantOptionAchatVide(
            IReferentielRepository referentielRepository)
            : base(referentielRepository)
        {
        }

        #endregion Constructors

        #region IGestionMontantOptionAchat

        public override void DefinitMontantOptionAchat(IDemande demande, PropertyChangerResult result)
        {
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantOptionAchatTTC, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantOptionAchatHT, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMontantOptionAchat.PeutSynchroniserMontantOptionAchatAvecMontantDepotGarantie, demande, false);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMontantOptionAchat.SynchroniseMontantOptionAchatAvecMontantDepotGarantie, demande, false);
        }

        public override bool EstGestionnaireMontantOptionAchat(IDemande demande)
        {
            // Unlike the other handlers, this test reads TypeFinancement rather than the financial
            // product or trade-in commitment, so it is decided independently of those fields.
            return demande != null && ReferentielRepository.TypesFinancement.EstCreditClassique(demande.Tarif.TypeFinancement);
        }

        #endregion IGestionMontantOptionAchat
    }
}
