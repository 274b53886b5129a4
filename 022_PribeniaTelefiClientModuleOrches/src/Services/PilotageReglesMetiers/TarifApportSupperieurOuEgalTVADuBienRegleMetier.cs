/*
 * Flags a credit demand for a new light commercial vehicle in professional use whose TTC down
 * payment is below the VAT in the purchase price, raising TAR_RM_31. EstApplicable limits the
 * check to that product, nature, usage and condition, and requires both the down payment and the
 * TTC price. EstValide and GetFormatArgs each work out the VAT as TTC minus HT, and GetFormatArgs
 * passes that VAT as the message argument.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Specific, typeof(IRegleMetier))]
    public class TarifApportSupperieurOuEgalTVADuBienRegleMetier : RegleMetierBase
    {
        public TarifApportSupperieurOuEgalTVADuBienRegleMetier(IReferentielRepository referentielRepository , IApplicationDateTime applicationDateTime)
            : base(referentielRepository, r => r.Erreurs.TAR_RM_31)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            if (ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier)
                && ReferentielRepository.NatureBiens.EstVehiculeUtilitaireLeger(demande.Bien.Nature)
                && ReferentielRepository.TypesUsage.EstProfessionnel(demande.Bien.TypeUsage)
                && ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule)
                && demande.Tarif.MontantApportTTC.HasValue
                && demande.Bien.MontantPrixAchatTTC.HasValue)
            {
                return true;
            }

            return false;
        }

        protected override bool EstValide(IDemande demande)
        {
            // A missing HT price counts as 0, so the whole TTC price is then taken as VAT.
            // Example: TTC 24000 and HT 20000 give a VAT of 4000.
            double montantTVA = demande.Bien.MontantPrixAchatTTC.GetValueOrDefault() - demande.Bien.MontantPrixAchatHT.GetValueOrDefault();
            // .Value relies on the down payment that EstApplicable required. The test is
            // inclusive: with 4000 of VAT, a down payment of 4000 passes and 3999 fails.
            return demande.Tarif.MontantApportTTC.Value >= montantTVA;
        }

        protected override object[] GetFormatArgs(IDemande demande)
        {
            double montantTVA = demande.Bien.MontantPrixAchatTTC.GetValueOrDefault() - demande.Bien.MontantPrixAchatHT.GetValueOrDefault();
            return new object[] {montantTVA};
        }
    }
}
