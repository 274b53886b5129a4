/*
 * Static extension helpers that decide from the financial product whether the financial engine
 * works in tax-exclusive or tax-inclusive amounts, and convert amounts between the engine and the
 * request. The tax choice from EstContexteMoteurFinancierEnTTC drives the conversions for adding
 * or removing the per-period service amount, for application fees and for the value chosen by
 * financing approach. Shared collaborators are resolved through the service locator once, when the
 * type is first used, so the locator must be configured before any of these methods is called.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Pribenia.Tortetec.Tarification;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Pribenia.Telefi.Common;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier
{
    public static class Extensions
    {
        #region Fields

        private static readonly Arrondisseur Arrondisseur = ServiceLocator.Current.GetInstance<Arrondisseur>();
        /// <summary>
        /// Looked up once by reflection, because cloning is exposed only as a non-public instance
        /// method of TL3Tarification.
        /// </summary>
        private static readonly MethodInfo ClonerTarificationMethodInfo = typeof(TL3Tarification).GetMethod("ClonerTarification", BindingFlags.NonPublic | BindingFlags.Instance);
        private static readonly IReferentielRepository ReferentielRepository = ServiceLocator.Current.GetInstance<IReferentielRepository>();
        private static readonly TaxeCalculateur TaxeCalculateur = ServiceLocator.Current.GetInstance<TaxeCalculateur>();

        #endregion Fields

        #region Methods

        public static TL3Tarification CloneTL3Tarification(this TL3Tarification tl3Tarification)
        {
            return (TL3Tarification) ClonerTarificationMethodInfo.Invoke(tl3Tarification, null);
        }

        public static bool EstContexteMoteurFinancierEnHT(this IDemande demande)
        {
            return !demande.EstContexteMoteurFinancierEnTTC();
        }

        /// <summary>
        /// Credit is tested first and means tax-inclusive. Both leasing kinds mean tax-exclusive.
        /// Any other product throws instead of defaulting, so every caller of the HT and TTC tests
        /// depends on the product being one of these three.
        /// </summary>
        public static bool EstContexteMoteurFinancierEnTTC(this IDemande demande)
        {
            if (ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier))
            {
                return true;
            }
            
            if (ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier))
            {
                return false;
            }
            
            if (ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier))
            {
                return false;
            }

            throw new InvalidOperationException("DoitUtiliserTTC => Produit financier inconnu '" + demande.Tarif.ProduitFinancier.ToSafeString() + "'");
        }
        
        /// <summary>
        /// A null request returns the amount unchanged. In a tax-exclusive context, the amount is
        /// first raised to tax-inclusive using the goods VAT, because the service amount is already
        /// tax-inclusive. For example, if the VAT turns 100 into 120 and the service amount is 10,
        /// the result is 130.
        /// </summary>
        public static double GetMontantAvecPrestation(this IDemande demande, double montant)
        {
            if (demande == null)
            {
                return montant;
            }

            var montantPrestation = demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC;
            
            if (demande.EstContexteMoteurFinancierEnHT())
            {
                return TaxeCalculateur.GetMontantTTCWithTvaBien(montant) + montantPrestation;
            }
            
            return montant + montantPrestation;
        }
        
        /// <summary>
        /// The fee total is converted to tax-inclusive only in a tax-exclusive context, and
        /// rounding is applied last in either case.
        /// </summary>
        public static double GetMontantFraisDossier(this TL3FraisDossier tl3FraisDossier, IDemande demande)
        {
            var montant = tl3FraisDossier.GetMontantTotal();

            if (demande.EstContexteMoteurFinancierEnHT())
            {
                montant = TaxeCalculateur.GetMontantTTCWithTvaBien(montant);
            }

            return Arrondisseur.ArrondisParDefaut(montant);
        }
        
        /// <summary>
        /// This is the inverse of GetMontantAvecPrestation. The tax-inclusive service amount is
        /// subtracted before converting back to tax-exclusive, and that order is what keeps the two
        /// methods symmetric. With the same figures, 130 gives back 100.
        /// </summary>
        public static double GetMontantSansPrestation(this IDemande demande, double montant)
        {
            if (demande == null)
            {
                return montant;
            }

            var montantPrestation = demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC;
            
            if (demande.EstContexteMoteurFinancierEnHT())
            {
                return TaxeCalculateur.GetMontantHTWithTvaBien(montant - montantPrestation);
            }
            
            return montant - montantPrestation;
        }
        
        /// <summary>
        /// For credit the ancillary-fee factor stays at 1. For either leasing kind it adds the rent
        /// VAT, so a rate of 20 gives 1.2. An unrecognised product also keeps 1 rather than
        /// throwing. A missing purchase price counts as 0.
        /// </summary>
        public static double GetTotalHorsAssurance(this TL3Tarification tl3Tarification, IDemande demande)
        {
            var facteurFraisAnnexe = 1d;
            
            if (ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier))
            {
                facteurFraisAnnexe = 1d;
            }
            else if (ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier) ||
                ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier))
            {
                facteurFraisAnnexe = 1 + Convert.ToDouble(TaxeCalculateur.GetTauxPourTvaLoyer()) / 100;
            }
            
            return tl3Tarification.GetCoutTotal(demande.Bien.MontantPrixAchatTTC.GetValueOrDefault(0), facteurFraisAnnexe);
        }

        /// <summary>
        /// For a budget approach, a missing budget is returned as null. Otherwise the budget is
        /// returned with the service amount removed. For a duration approach, the tariff's duration
        /// wins over the desired one. Any other approach falls back to the desired duration.
        /// </summary>
        public static object GetValueByTypeApprocheFinancement(this IDemande demande)
        {
            if (demande == null)
            {
                return null;
            }
            
			if (ReferentielRepository.TypesApprocheFinancement.EstUneApprocheBudget(demande.TypeApprocheFinancement))
			{
				if (!demande.BudgetSouhaitee.HasValue)
				{
					return demande.BudgetSouhaitee;
				}
				
                return demande.GetMontantSansPrestation(demande.BudgetSouhaitee.GetValueOrDefault());
			}
			
			if (ReferentielRepository.TypesApprocheFinancement.EstUneApprocheDuree(demande.TypeApprocheFinancement))
			{
				if (demande.Tarif.Duree.HasValue)
				{
					return demande.Tarif.Duree.Value;
				}

				return demande.DureeSouhaitee;
			}
			
			return demande.DureeSouhaitee;
        }

        /// <summary>
        /// The `as` cast yields null when the metadata object does not implement the manipulator
        /// interface, so callers must handle null.
        /// </summary>
        internal static IMetaDonneesMoteurFinancierManipulateur GetMetaDonneesManipulateur(this IDemande demande)
        {
            return demande.MetaDonneesMoteurFinancier as IMetaDonneesMoteurFinancierManipulateur;
        }
        #endregion Methods
    }
}
