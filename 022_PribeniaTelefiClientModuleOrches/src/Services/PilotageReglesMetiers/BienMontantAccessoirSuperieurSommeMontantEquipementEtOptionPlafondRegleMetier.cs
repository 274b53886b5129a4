/*
 * Caps the combined accessory and option amounts at a percentage of the purchase price, reporting
 * TEL_053. The cap applies only to users without the IsActif_ConfigurerVehiculeOptionsAccessoires
 * right. The percentage comes from the SommeMontantEquipementEtOptionPlafond parameter, read on
 * every call, and GetFormatArgs passes the raw percentage to the message.
 */
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Instance, ComponentServiceType.Type, typeof(IRegleMetier))]
    public class BienMontantAccessoirSuperieurSommeMontantEquipementEtOptionPlafondRegleMetier : RegleMetierBase
    {
        public BienMontantAccessoirSuperieurSommeMontantEquipementEtOptionPlafondRegleMetier(IReferentielRepository referentielRepository)
            : base(referentielRepository, (r) => r.Erreurs.TEL_053)
        {

        }

        protected override bool EstApplicable(IDemande demande)
        {
            return demande.Bien.MontantAccessoireTTC.HasValue || demande.Bien.MontantOptionsTTC.HasValue;
        }

        protected override bool EstValide(IDemande demande)
        {
            // Si le profil a droit de saisir plus 
            if (!demande.Utilisateur.IsActif_ConfigurerVehiculeOptionsAccessoires)
            {
                double montantRatio = 0.0;
                // The value TryCast leaves in montantRatio is used whether or not the cast reports
                // success.
                ReferentielRepository.ParametreContainer.SommeMontantEquipementEtOptionPlafond.Value.TryCast(out montantRatio);

                // Converts a percentage to a fraction, so 20 becomes 0.2.
                if (montantRatio > 0)
                    montantRatio /= 100.0;

                double MontantMaxEquipementAccessoire = 0.0;
                // Without a purchase price the ceiling stays 0, so any non-negative sum fails the
                // strict comparison below.
                if (demande.Bien.MontantPrixAchatTTC.HasValue)
                    MontantMaxEquipementAccessoire = demande.Bien.MontantPrixAchatTTC.Value * montantRatio;

                // The bound is strict: with a price of 30000 and a ratio of 0.2 the ceiling is
                // 6000, so 4000 + 1500 passes and 4000 + 2000 fails. A missing amount counts as 0.
                return (demande.Bien.MontantAccessoireTTC.GetValueOrDefault() + demande.Bien.MontantOptionsTTC.GetValueOrDefault()) < MontantMaxEquipementAccessoire;
            }
            else
                return true;
        }

        protected override object[] GetFormatArgs(IDemande demande)
        {

            double montantRatio = 0.0;
            if (ReferentielRepository.ParametreContainer.SommeMontantEquipementEtOptionPlafond.Value.TryCast(out montantRatio))
                return new object[] { montantRatio };
            else
                return base.GetFormatArgs(demande);
        }
    }
}
