/*
 * Runs a level-3 financial simulation (TL3Simu) for a demande and writes its results back into the
 * demande. MettreAJourDonneesDeFinancement works out the rent VAT rate, an optional rate delta and
 * an amount to reintegrate, then builds the simulation. It then applies offered rents, per-period
 * service amounts, pledge fees and the TAEA correction, in that order, and stops at the first step
 * found in anomaly. Each step runs through ExecuteMoteurTarificationAction, and a true return from
 * it counts as an anomaly. The finally block always synchronises the simulation into the demande,
 * even when it is still null.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Pribenia.Telefi.Common;
using Pribenia.Tortetec.Tarification;
using Pribenia.Tortetec.Financier;
using Common.Logging;
using System.Runtime.CompilerServices;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier
{
	[InversionOfControlComponent]
	public class FinancementService : IFinancementService
	{
		/// <summary>
		/// Supplies the product checks, the parameter values and the TAR_000 error used when
		/// synchronisation fails.
		/// </summary>
		private readonly IReferentielRepository _referentielRepository;
		private readonly IMoteurTarificationService _moteurTarificationService;
		private readonly ITaxeCalculateur _taxeCalculateur;
		private readonly ILog _logger;

		/// <summary>
		/// Each dependency is required, so a null argument throws ArgumentNullException before any
		/// field is used.
		/// </summary>
		public FinancementService(IReferentielRepository referentielRepository, ICommonLoggerFactory commonLoggerFactory, IMoteurTarificationService moteurTarificationService, ITaxeCalculateur taxeCalculateur)
		{
			_referentielRepository = referentielRepository ?? throw new ArgumentNullException(nameof(referentielRepository));
			_moteurTarificationService = moteurTarificationService ?? throw new ArgumentNullException(nameof(moteurTarificationService));
			_taxeCalculateur = taxeCalculateur ?? throw new ArgumentNullException(nameof(taxeCalculateur));
			_logger = (commonLoggerFactory ?? throw new ArgumentNullException(nameof(commonLoggerFactory))).Create<FinancementService>();
		}


		#region IFinancementService

		/// <summary>
		/// deltaLoyer is added to the amount to reintegrate. Outside the participatory structure, a
		/// non-zero deltaLoyer also sets the first rent. montantPremierLoyer is read only when
		/// deltaLoyer is non-zero. result collects the property changes made on the demande.
		/// </summary>
		public void MettreAJourDonneesDeFinancement(IDemande demande, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur, PropertyChangerResult result, double deltaLoyer = 0, double montantPremierLoyer = 0)
		{
			// Declared outside the try so the finally block can synchronise it. It stays null if
			// the method returns or throws before the simulation is built.
			TL3Simu tl3Simu = null;

			try
			{
				// With no tariff engine data there is nothing to simulate, but the finally block
				// still runs Synchronise with a null simulation.
				if (!metaDonneesManipulateur.AMoteurFinancierTarification)
				{
					return;
				}
				TL3Tarification tl3Tarification = metaDonneesManipulateur.MoteurFinancierTarification;
				double tvaLoyerPourDemandeEnCours = ObtientTvaLoyerPourDemandeEnCours(demande);
				double? deltaTaux;
				bool isParsable = TryParseDeltaTaux(demande, out deltaTaux);
				// Example: a Prioris product with a delta amount of 12 and 20% VAT gives 12 / 1.2
				// = 10, and a deltaLoyer of 5 makes it 15.
				metaDonneesManipulateur.TL3SimuMontantAReIntegrer = CalculMontantAReIntegrer(demande) + deltaLoyer;
				if (metaDonneesManipulateur.MoteurFinancierDemande.StructureFinancier != EStructureFinancier.tel_sf_finement_participatif)
				{
					if(deltaLoyer != 0)
					{
						// Example: montantPremierLoyer 300 and deltaLoyer 5 set the first rent to
						// 305. When deltaLoyer is zero, the existing first rent is kept.
						tl3Tarification.Demande.MtPremierLoyer = montantPremierLoyer + deltaLoyer;
					}
				}
				metaDonneesManipulateur.TL3SimuDeltaTaux = deltaTaux;
				// The constructor overload depends on isParsable. deltaTaux has a value whenever
				// isParsable is true, so GetValueOrDefault never falls back to 0 here.
				tl3Simu = (isParsable ? new TL3Simu(tl3Tarification, tvaLoyerPourDemandeEnCours, metaDonneesManipulateur.TL3SimuMontantAReIntegrer, deltaTaux.GetValueOrDefault()) : new TL3Simu(tl3Tarification, tvaLoyerPourDemandeEnCours, metaDonneesManipulateur.TL3SimuMontantAReIntegrer));
				if (EstEnAnomalieNombreLoyersOfferts(demande, metaDonneesManipulateur, tl3Simu))
				{
					_logger.Trace(m => m("La simulation de niveau 3 est en erreur suite à l'ajout des loyers offerts:\n{0}", tl3Simu.ToDetailsString()));
					return;
				}
				// The delegate adds the per-period service amount (TTC) to the apparent tiers.
				if (_moteurTarificationService.ExecuteMoteurTarificationAction(demande, metaDonneesManipulateur, delegate
				{
					tl3Simu.AjouterMontant_To_PaliersApparents(demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC);
				}, false))
				{
					_logger.Trace(m => m("La simulation de niveau 3 est en erreur suite à l'ajout des montants de prestations par période:\n{0}", tl3Simu.ToDetailsString()));
					return;
				}
				// This step writes the pledge metadata into result even when it reports an
				// anomaly.
				if (EstEnAnomalieFraisGages(demande, metaDonneesManipulateur, tl3Simu, result))
				{
					_logger.Trace(m => m("La simulation de niveau 3 est en erreur suite à la gestion des gages:\n{0}", tl3Simu.ToDetailsString()));
					return;
				}
				if (EstEnAnomalieTauxTaea(demande, metaDonneesManipulateur, tl3Simu))
				{
					_logger.Trace(m => m("La simulation de niveau 3 est en erreur suite à la gestion du TAEA:\n{0}", tl3Simu.ToDetailsString()));
					return;
				}
				_logger.Trace(m => m("Détails de la simulation de niveau 3:\n{0}", tl3Simu.ToDetailsString()));
			}
			finally
			{
				try
				{
					// Running in finally means the demande reflects the simulation after an early
					// return too. An exception from the try block still propagates once this has
					// run.
					demande.Synchronise(tl3Simu, metaDonneesManipulateur, result);
				}
				catch (Exception exception)
				{
					_logger.Warn(delegate (FormatMessageHandler m)
					{
						m("Une erreur est survenue lors de la synchronisation de la simulation de niveau 3 vers la IDemande");
					}, exception);
					// The check keeps TAR_000 from being added twice when an engine error is
					// already recorded.
					if (!demande.MetaDonneesValidation.ContientErreurMoteurFinancier)
					{
						demande.MetaDonneesValidation.AddErreurMoteurFinancier(_referentielRepository.Erreurs.TAR_000);
					}
				}
			}
		}
		#endregion


		#region private

		/// <summary>
		/// An Atout Maintenance product gives the positive parameter delta, unless the Locassurance
		/// neutralisation parameter is true. A Prioris product gives the negated Prioris delta. Any
		/// other product gives false with a null delta. The Atout Maintenance test runs first, so
		/// it wins over Prioris. This is the same test that CalculMontantAReIntegrer uses.
		/// </summary>
		private bool TryParseDeltaTaux(IDemande demande, out double? deltaTaux)
		{
			deltaTaux = null;
			if (_referentielRepository.ProduitCommercialRepository.EstAtoutMaintenance(demande.Tarif.ProduitCommercial) && !_referentielRepository.ParametreContainer.GetParametreValueAsBoolean(_referentielRepository.ParametreContainer.AtoutMaintenanceNeutraliseModeCalculLocassurance, false))
			{
				deltaTaux = _referentielRepository.ParametreContainer.AutoutMaintenanceDeltaTaux.GetValue<double>();
				return true;
			}
			if (!_referentielRepository.ProduitCommercialRepository.EstAtoutMaintenancePrioris(demande.Tarif.ProduitCommercial))
			{
				return false;
			}
			deltaTaux = -_referentielRepository.ParametreContainer.AutoutMaintenancePriorisDeltaTaux.GetValue<double>();
			return true;
		}

		/// <summary>
		/// When there is a pledge fee, this builds a TL3Frais, adds it through the engine and
		/// publishes the resulting amounts and spreading. Without a pledge fee, it calls the
		/// overload with no value for the same ten pledge properties and reports no anomaly.
		/// </summary>
		private bool EstEnAnomalieFraisGages(IDemande demande, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur, TL3Simu tl3Simu, PropertyChangerResult result)
		{
			if (demande.MetaDonneesGage.AFraisGage)
			{
				IFraisGage fraisGage = demande.MetaDonneesGage.FraisGage;
				// The maximum duration is the policy's DureeMaxi when a limit applies and sets
				// one. Otherwise it is the fee's month count, for example 12.
				int dureeMaxi = (demande.MetaDonneesPolitiquePrix.ALimiteConditionsApplicable ? demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.DureeMaxi.GetValueOrDefault(fraisGage.NombreMois) : fraisGage.NombreMois);
				TL3Frais tl3FraisGage = new TL3Frais
				{
					Taux = 0.0,
					MtForfaitaire = fraisGage.Montant,
					Etalement = fraisGage.NombreMois,
					EtalementMaxi = fraisGage.NombreMois,
					DureeMini = 0,
					DureeMaxi = dureeMaxi
				};
				bool estEnAnomalie = _moteurTarificationService.ExecuteMoteurTarificationAction(demande, metaDonneesManipulateur, delegate
				{
					tl3Simu.AjouterFraisGage(tl3FraisGage);
				}, false);
				// These totals are read after the engine step whether or not it reported an
				// anomaly.
				double montantTotal = tl3FraisGage.GetMontantTotal();
				double montantPeriode = tl3FraisGage.GetMontantPeriode();
				// The fee is expressed as a percentage of the financed value (TTC). Example: 600 /
				// 20000 * 100 = 3.
				double tauxFrais = montantTotal / demande.Tarif.MontantValeurPreteeTTC * 100.0;
				tl3FraisGage.Taux = tauxFrais;
				result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.MontantGlobalTTC, demande, montantTotal);
				// HT values are derived from the TTC ones through the rent VAT rate.
				result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.MontantGlobalHT, demande, _taxeCalculateur.GetMontantHTWithTvaLoyer(montantTotal));
				result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.MontantParPeriodeTTC, demande, montantPeriode);
				result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.MontantParPeriodeHT, demande, _taxeCalculateur.GetMontantHTWithTvaLoyer(montantPeriode));
				result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.Etalement, demande, tl3FraisGage.GetEtalementApplique());
				result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.EtalementMin, demande, tl3FraisGage.Etalement);
				result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.EtalementMax, demande, tl3FraisGage.EtalementMaxi);
				// With spreading, the instalments run from 1 to GetFinPeriode() - 1, so an end
				// period of 13 gives 12. With no spreading, both numbers are 0.
				int echeanceNumeroDebut = ((tl3FraisGage.Etalement > 0) ? 1 : 0);
				int echeanceNumeroFin = ((tl3FraisGage.Etalement > 0) ? (tl3FraisGage.GetFinPeriode() - 1) : 0);
				result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.EcheanceNumeroDebut, demande, echeanceNumeroDebut);
				result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.EcheanceNumeroFin, demande, echeanceNumeroFin);
				result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.TauxFrais, demande, tauxFrais);
				return estEnAnomalie;
			}
			result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.MontantGlobalTTC, demande);
			result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.MontantGlobalHT, demande);
			result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.MontantParPeriodeTTC, demande);
			result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.MontantParPeriodeHT, demande);
			result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.Etalement, demande);
			result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.EtalementMin, demande);
			result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.EtalementMax, demande);
			result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.EcheanceNumeroDebut, demande);
			result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.EcheanceNumeroFin, demande);
			result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesGage.TauxFrais, demande);
			return false;
		}

		/// <summary>
		/// Runs only when the service policy asks for a TAEA. A missing personal insurance amount
		/// counts as 0 in the corrected bare tiers.
		/// </summary>
		private bool EstEnAnomalieTauxTaea(IDemande demande, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur, TL3Simu tl3Simu)
		{
			if (!demande.MetaDonneesPolitiquePrestation.DoitCalculerTAEA)
			{
				return false;
			}
			double montantAssuranceDePersonneParPeriodeTTC = demande.MetaDonneesPolitiquePrestation.AssuranceDePersonneMontantParPeriodeTTC.GetValueOrDefault();
			return _moteurTarificationService.ExecuteMoteurTarificationAction(demande, metaDonneesManipulateur, delegate
			{
				tl3Simu.AjouterMontant_To_PaliersNusCorrigesTAEA(montantAssuranceDePersonneParPeriodeTTC);
			}, false);
		}

		/// <summary>
		/// Offered rents apply only when a current price policy sets a positive count. A null, zero
		/// or negative count reports no anomaly and leaves the simulation unchanged.
		/// </summary>
		private bool EstEnAnomalieNombreLoyersOfferts(IDemande demande, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur, TL3Simu tl3Simu)
		{
			if (demande.MetaDonneesPolitiquePrix.APolitiquePrixEnCours && demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.NombreLoyersOffers.HasValue)
			{
				int nombreLoyersOffers = demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.NombreLoyersOffers.GetValueOrDefault();
				if (nombreLoyersOffers <= 0)
				{
					return false;
				}
				return _moteurTarificationService.ExecuteMoteurTarificationAction(demande, metaDonneesManipulateur, delegate
				{
					tl3Simu.AjouterNbLoyerOffert(nombreLoyersOffers);
				}, false);
			}
			return false;
		}
		/// <summary>
		/// The first matching product kind wins, in this order: Atout Maintenance (not neutralised)
		/// gives the rebated service per period (HT), Prioris gives the delta amount without VAT,
		/// and LOA Plus gives the adjustment amount (HT), or 0 if there is none. Any other product
		/// gives 0.
		/// </summary>
		private double CalculMontantAReIntegrer(IDemande demande)
			{
				if (_referentielRepository.ProduitCommercialRepository.EstAtoutMaintenance(demande.Tarif.ProduitCommercial) && !_referentielRepository.ParametreContainer.GetParametreValueAsBoolean(_referentielRepository.ParametreContainer.AtoutMaintenanceNeutraliseModeCalculLocassurance, false))
				{
					return demande.MetaDonneesPolitiquePrestation.MontantPrestationRistourneParPeriodeHT;
				}
				if (_referentielRepository.ProduitCommercialRepository.EstAtoutMaintenancePrioris(demande.Tarif.ProduitCommercial))
				{

					double deltaMontant = _referentielRepository.ParametreContainer.AutoutMaintenancePriorisDeltaMontant.GetValue<double>();
					double deltaMontantTauxTva = _taxeCalculateur.GetTauxPourTvaLoyer() / 100.0;
					// Converts a TTC amount to HT. Example: 24 with a 20% rate gives 24 / 1.2 =
					// 20.
					return deltaMontant / (1.0 + deltaMontantTauxTva);
				}
				if (_referentielRepository.ProduitCommercialRepository.EstLoaPlus(demande.Tarif.ProduitCommercial))
				{
					return demande.MetaDonneesPolitiquePrix.MontantContratAjustementHT.GetValueOrDefault();
				}
				return 0.0;
			}


			/// <summary>
			/// Returns 0 in a TTC engine context, so no VAT is applied. Otherwise it returns the
			/// VAT rate as a fraction, for example 20 becomes 0.2.
			/// </summary>
			private double ObtientTvaLoyerPourDemandeEnCours(IDemande demande)
		{
			if (demande.EstContexteMoteurFinancierEnTTC())
			{
				return 0.0;
			}
			return _taxeCalculateur.GetTauxPourTvaLoyer() / 100.0;
		}
		#endregion
	}
}
