/*
 * Decides the pledge fee carried by a request's pledge metadata. It can restore the fee saved with
 * a tariff, or recompute it when a relevant property change is reported. GereGage first asks
 * DoitGererGage whether the pledge-flag, fee or commercial-product change was reported. It then
 * either clears the fee or picks the largest active fee valid today. Any fee it sets or clears is
 * added to the shared PropertyChangerResult so later steps see it.
 */
#region Usings

using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged;
using Common.Logging;
using System;
using System.Reflection;

#endregion

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageGage
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.SessionScope)]
    public class PiloteGage
    {
        private static readonly Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs.TaxeCalculateur TaxeCalculateur = Pribenia.Telefi.Client.Infrastructure.ServiceLocation.ServiceLocator.Current.GetInstance<Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs.TaxeCalculateur>();
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IApplicationDateTime ApplicationDateTime;
        private readonly IReferentielRepository ReferentielRepository;
        
        /// <summary>
        /// Both dependencies are required, and a null argument fails at construction rather than on
        /// first use.
        /// </summary>
        public PiloteGage(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime)
        {
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }
            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }
            ReferentielRepository = referentielRepository;
            ApplicationDateTime = applicationDateTime;
        }

        /// <summary>
        /// Permet de charger le gage du tarif sauvegardé à l'initialisation
        /// </summary>
        /// <param name="demande"></param>
        public void ChargementGageTarifSauvegarde(IDemande demande, PropertyChangerResult proprietesChangees)
        {
            var fraisGageTarifSauvegardeCode = demande.MetaDonneesConversionTarif.GageFraisGageCode;
            // The lookup runs even when the code is null or empty, so the fee becomes whatever the
            // repository returns for that code.
            demande.MetaDonneesGage.FraisGage = ReferentielRepository.FraisGage.Get(fraisGageTarifSauvegardeCode);
            // The pledge flag comes only from whether a saved code exists: a non-empty code means
            // with pledge, and a null or empty one means without.
            demande.MetaDonneesGage.AvecGage = !string.IsNullOrEmpty(fraisGageTarifSauvegardeCode);
        }

        /// <summary>
        /// Pilote le traitement associe a un gage
        /// </summary>
        /// <param name="demande"></param>
        /// <param name="result"></param>
        public void GereGage(IDemande demande, PropertyChangerResult result)
        {
            #region Pilotage du gage

            // Determination de la necessiter du traitement
            if (!DoitGererGage(result))
            {
                // No pledge, fee or product change was reported, so the current fee stays as is.
                return;
            }

            // Dans le cas d'un produit commercial autre que ceux de type credit reinitialisation du frais de gage
            if (!ReferentielRepository.ProduitCommercialRepository.EstCredit(demande.Tarif.ProduitCommercial.Code)
                || (!demande.MetaDonneesGage.AvecGage && demande.MetaDonneesGage.AFraisGage))
            {
                // The fee is cleared for any non-credit product, or when a fee remains although
                // the pledge flag is off. The change is recorded so dependents react, and the
                // return stops fee selection.
                demande.MetaDonneesGage.FraisGage = null;
                result.AddPropertyChange<IDemande>(d => d.MetaDonneesGage.FraisGage);
                return;
            }

            // Pilotage Gage - Mise a jour du frais de gage
            if (demande.MetaDonneesGage.AvecGage && !demande.MetaDonneesGage.AFraisGage)
            {
                // Today is read once so every fee in the filter is checked against the same date.
                DateTime aujourdhui = ApplicationDateTime.Today;
                // The negated comparison sorts by amount in descending order. For example, active
                // fees of 50 and 80 come back as [80, 50].
                var fraisGages = ReferentielRepository.FraisGage.GetAllActive(
                    fg => fg.PeriodeValidite.IsInRange(aujourdhui),
                    (l, r) => -l.Montant.CompareTo(r.Montant));
                
                // With no fee valid today, the fee stays unset and no change is recorded.
                if (!fraisGages.IsNullOrEmpty())
                {
                    // The first entry is the highest amount.
                    demande.MetaDonneesGage.FraisGage = fraisGages[0];
                    result.AddPropertyChange<IDemande>(d => d.MetaDonneesGage.FraisGage);
                }
            }

            #endregion
        }

        /// <summary>
        /// Returns true as soon as any one of the three watched properties appears among the
        /// reported changes. The check order does not affect the outcome.
        /// </summary>
        protected bool DoitGererGage(PropertyChangerResult proprietesChangees)
        {
            if (proprietesChangees.ContainsPropertyChange<IDemande>(d => d.MetaDonneesGage.AvecGage))
            {
                return true;
            }
            if (proprietesChangees.ContainsPropertyChange<IDemande>(d => d.MetaDonneesGage.FraisGage))
            {
                return true;
            }
            if (proprietesChangees.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitCommercial))
            {
                return true;
            }

            return false;
        }
    }
}
