/*
 * Handles an option amount typed in by the user, for requests where EstLocationOptionAchat and
 * EstSansReprise both hold. The setter starts from the deposit amount when synchronisation with it
 * is switched on, and from the entered TTC amount otherwise. It rounds that amount, raises it to
 * the stored minimum if it falls below, and writes it. The HT amount is derived from that TTC with
 * the rent VAT, but only when the TTC write reports a change. It is a singleton
 * IGestionnaireMontantOptionAchat that also depends on the tax calculator and the rounder.
 */
using System;

using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMontantOptionAchat
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(IGestionnaireMontantOptionAchat))]
    public class GestionnaireMontantOptionAchatMontantOptionAchatSaisissable : GestionnaireMontantOptionAchatBase
    {
        #region Properties

        private readonly TaxeCalculateur TaxeCalculateur;

        private readonly Arrondisseur Arrondisseur;

        #endregion Properties

        #region Constructors

        public GestionnaireMontantOptionAchatMontantOptionAchatSaisissable(
            IReferentielRepository referentielRepository,
            TaxeCalculateur taxeCalculateur,
            Arrondisseur arrondisseur)
            : base(referentielRepository)
        {
            if (taxeCalculateur == null)
            {
                throw new ArgumentNullException(nameof(taxeCalculateur));
            }

            if (arrondisseur == null)
            {
                throw new ArgumentNullException(nameof(arrondisseur));
            }

            TaxeCalculateur = taxeCalculateur;
            Arrondisseur = arrondisseur;
        }

        #endregion Constructors

        #region IGestionMontantOptionAchat

        public override void DefinitMontantOptionAchat(IDemande demande, PropertyChangerResult result)
        {
            double? montantOptionAchatTTC = null;

            // With synchronisation on, the deposit amount replaces whatever the user entered.
            if (demande.MetaDonneesMontantOptionAchat.SynchroniseMontantOptionAchatAvecMontantDepotGarantie)
            {
                montantOptionAchatTTC = demande.Tarif.MontantDepotDeGarantie;
            }
            else
            {
                montantOptionAchatTTC = demande.Tarif.MontantOptionAchatTTC;
            }

            montantOptionAchatTTC = Arrondisseur.ArrondisParDefaut(montantOptionAchatTTC);
            // A missing amount counts as 0 for the minimum check, so an empty field is raised to
            // the minimum when one exists. With no minimum it stays null, and the HT amount is
            // then cleared too.
            double montantOptionAchatTTCCourant = montantOptionAchatTTC ?? 0d;
            double? _montantOptionAchatTTCMinimum = demande.MetaDonneesMontantOptionAchat.MontantOptionAchatTTCMinimum;

            // Rounding happens before this check, and the minimum is written as stored, without
            // rounding. Example: an entered 80 against a minimum of 100 becomes 100, while 120 is
            // kept.
            if (montantOptionAchatTTCCourant < _montantOptionAchatTTCMinimum && _montantOptionAchatTTCMinimum.HasValue)
            {
                montantOptionAchatTTC = demande.MetaDonneesMontantOptionAchat.MontantOptionAchatTTCMinimum;
            }

            // HT is recomputed only when this call returns true, so an unchanged TTC leaves the
            // existing HT amount as it is.
            if (result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantOptionAchatTTC, demande, montantOptionAchatTTC))
            {
                double? montantOptionAchatHT = montantOptionAchatTTC.HasValue
                    ? Arrondisseur.ArrondisParDefaut(TaxeCalculateur.GetMontantHTWithTvaLoyer(montantOptionAchatTTC.Value))
                    : (double?)null;

                result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantOptionAchatHT, demande, montantOptionAchatHT);
            }
        }

        public override bool EstGestionnaireMontantOptionAchat(IDemande demande)
        {
            return demande != null
                   && ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier)
                   && ReferentielRepository.TypesEngagementRepriseRepository.EstSansReprise(demande.Tarif.TypeEngagementReprise);
        }

        #endregion IGestionMontantOptionAchat
    }
}
