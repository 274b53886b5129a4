/*
 * Computes the per-period HT and TTC amounts of a demande's prestation states.
 * GetMontantPrestations goes through the current states and calls GetMontantsPrestation for each.
 * That method asks PrestationEvaluationResultatProvider for the applicable prestation details and
 * prices each one with CalculeMontantPrestationParPeriode. Pricing takes a yearly rate or premium,
 * spreads it over the months of the billing period, applies the tax, rounds the result and forces
 * its sign. The amounts are written back onto the details and summed, then the same is done for
 * each selected optional state, excluding prestations already counted in the main state. The
 * results come back as nested PrestationEtatMontants nodes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
	[InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.StateFull)]
	public class PrestationMontantCalculateur
	{
		private readonly Arrondisseur Arrondisseur;
		private readonly PrestationEvaluationResultatProvider PrestationEvaluationResultatProvider;
		private readonly IReferentielRepository ReferentielRepository;
		private readonly TaxeCalculateur TaxeCalculateur;

		/// <summary>
		/// All four dependencies are required; a null argument throws ArgumentNullException.
		/// </summary>
		public PrestationMontantCalculateur(IReferentielRepository referentielRepository, PrestationEvaluationResultatProvider prestationEvaluationResultatProvider, TaxeCalculateur taxeCalculateur, Arrondisseur arrondisseur)
		{
			if (referentielRepository == null)
			{
				throw new ArgumentNullException("referentielRepository");
			}

			if (prestationEvaluationResultatProvider == null)
			{
				throw new ArgumentNullException("PrestationEvaluationResultatProvider");
			}

			if (taxeCalculateur == null)
			{
				throw new ArgumentNullException("taxeCalculateur");
			}

			if (arrondisseur == null)
			{
				throw new ArgumentNullException("arrondisseur");
			}

			this.ReferentielRepository = referentielRepository;
			this.PrestationEvaluationResultatProvider = prestationEvaluationResultatProvider;
			this.TaxeCalculateur = taxeCalculateur;
			this.Arrondisseur = arrondisseur;
		}

		/// <summary>
		/// Computes the base that a rate-based prestation applies to. For a base-locative
		/// prestation, the base is the purchase price TTC minus the down payment TTC, for example
		/// 200000 − 50000 = 150000. Investment prestations and every other kind use the purchase
		/// price alone. A missing amount counts as 0.
		/// </summary>
		private static double GetMontantBase(Prestation prestation, IDemande demande)
		{
			if (prestation.EstUnePrestationDeCalculBaseLocative())
			{
				return (demande.Bien.MontantPrixAchatTTC ?? 0) - (demande.Tarif.MontantApportTTC ?? 0);
			}

			if (prestation.EstUnePrestationDeCalculInvestissement())
			{
				return demande.Bien.MontantPrixAchatTTC ?? 0;
			}

			return demande.Bien.MontantPrixAchatTTC ?? 0;
		}

		/// <summary>
		/// Returns an empty dictionary when no prestation policy is in progress. Otherwise each
		/// distinct current state gets an entry, and the amounts of its optional states are
		/// flattened into the same dictionary.
		/// </summary>
		public Dictionary<IPrestationEtat, PrestationEtatMontants> GetMontantPrestations(IDemande demande)
		{
			var prestationsEtatMontants = new Dictionary<IPrestationEtat, PrestationEtatMontants>();

			if (!demande.MetaDonneesPolitiquePrestation.APolitiquePrestationEnCours)
			{
				return prestationsEtatMontants;
			}

			foreach (var prestationEtat in demande.MetaDonneesPolitiquePrestation.EtatEnCours.Distinct())
			{
				var prestationEtatMontants = GetMontantsPrestation(prestationEtat, demande);

				// This guard is needed even after Distinct, because an optional state added by an
				// earlier iteration can be the same key. The first entry for a key wins.
				if (!prestationsEtatMontants.ContainsKey(prestationEtat))
				{
					prestationsEtatMontants.Add(prestationEtat, prestationEtatMontants);
				}

				// Flattening follows the metadata flag, whereas GetMontantsPrestation fills
				// optional amounts from APrestationOptionnelleEtat. When the metadata flag is
				// false, the optional amounts are left out of the dictionary even if they were
				// computed.
				if (prestationEtat.Metadata.APrestationOptionnelle)
				{
					foreach (var prestationMontant in prestationEtatMontants.PrestationsOptionnellesMontants)
					{
						if (!prestationsEtatMontants.ContainsKey(prestationMontant.Key))
						{
							prestationsEtatMontants.Add(prestationMontant.Key, prestationMontant.Value);
						}
					}
				}
			}

			return prestationsEtatMontants;
		}

		/// <summary>
		/// When supprimerADPDuo is set, details flagged EstPrestaADPDuo are removed from both the
		/// main and optional lists before pricing, so they are neither priced nor summed.
		/// </summary>
		public PrestationEtatMontants GetMontantsPrestation(IPrestationEtat prestationEtat, IDemande demande, bool supprimerADPDuo = false)
		{
            // The result starts from zeros and empty collections, so a state that is not
            // applicable returns a fully zeroed result rather than nulls.
            var prestationEtatMontants = new PrestationEtatMontants()
            {
                MontantSansPrestationOptionnelleTTC = 0,
                MontantSansPrestationOptionnelleHT = 0,
                MontantAvecPrestationOptionnelleTTC = 0,
                MontantAvecPrestationOptionnelleHT = 0,
                PrestationsApplicablesDetails = new List<IPrestationApplicableDetail>(),
                PrestationsOptionnellesMontantTotalTTC = 0,
                PrestationsOptionnellesMontantTotalHT = 0,
                PrestationsOptionnellesMontants = new Dictionary<IPrestationEtat, PrestationEtatMontants>()
            };

            List<IPrestationApplicableDetail> prestationsApplicables;

            // When the state is not applicable, short-circuit evaluation skips the provider call.
            // When nothing is applicable, the details stay empty and every total stays 0.
            if (prestationEtat.EstApplicable && this.PrestationEvaluationResultatProvider.GetEvaluationResultat(prestationEtat, demande).TryGetPrestationApplicables(out prestationsApplicables))
            {
                if (supprimerADPDuo)
                {
                    prestationsApplicables.RemoveAll(p => p.EstPrestaADPDuo);
                }
                // The list is stored before pricing. ForEach writes the amounts into those same
                // detail objects, so the stored list sees them.
                prestationEtatMontants.PrestationsApplicablesDetails = prestationsApplicables;
                prestationsApplicables.ForEach(p =>
                {
                    CalculeMontantPrestationParPeriode(p.PrestationApplicable, demande, out double montantParPeriodeHT, out double montantParPeriodeTTC);

                    p.MontantPrestationHT = montantParPeriodeHT;
                    p.MontantPrestationTTC = montantParPeriodeTTC;
                });
            }

            // Each detail was already rounded on its own; the sum is rounded again afterwards.
            foreach (var prestationApplicable in prestationEtatMontants.PrestationsApplicablesDetails)
            {
                prestationEtatMontants.MontantSansPrestationOptionnelleTTC += prestationApplicable.MontantPrestationTTC;
                prestationEtatMontants.MontantSansPrestationOptionnelleHT += prestationApplicable.MontantPrestationHT;
            }
            prestationEtatMontants.MontantSansPrestationOptionnelleTTC = this.Arrondisseur.Arrondis(prestationEtatMontants.MontantSansPrestationOptionnelleTTC, 10);
            prestationEtatMontants.MontantSansPrestationOptionnelleHT = this.Arrondisseur.Arrondis(prestationEtatMontants.MontantSansPrestationOptionnelleHT, 10);

            // Without optional states, the totals with and without options are equal and the
            // optional totals stay 0.
            if (!prestationEtat.APrestationOptionnelleEtat)
            {
                prestationEtatMontants.MontantAvecPrestationOptionnelleTTC = prestationEtatMontants.MontantSansPrestationOptionnelleTTC;
                prestationEtatMontants.MontantAvecPrestationOptionnelleHT = prestationEtatMontants.MontantSansPrestationOptionnelleHT;
                return prestationEtatMontants;
            }

            // Every optional state gets an entry, even when it is unselected or not applicable;
            // such an entry has an empty details list and zero amounts.
            foreach (var it in prestationEtat.PrestationsOptionnellesEtats)
            {
                List<IPrestationApplicableDetail> prestationOptionnellesApplicablesDetail = new List<IPrestationApplicableDetail>();

                // The main details are passed as the exclusion list, so a prestation with the same
                // IdPrestation is not counted twice. For example, main ids {1, 2} and optional
                // evaluation ids {2, 5} mean only 5 is priced for the option.
                if (it.EstApplicable && it.EstSelectionnee && this.PrestationEvaluationResultatProvider.GetEvaluationResultat(prestationEtat, it, demande).TryGetPrestationApplicables(prestationEtatMontants.PrestationsApplicablesDetails, out prestationOptionnellesApplicablesDetail))
                {
                    if (supprimerADPDuo)
                    {
                        prestationOptionnellesApplicablesDetail.RemoveAll(p => p.EstPrestaADPDuo);
                    }
                    prestationOptionnellesApplicablesDetail.ForEach(p =>
                    {
                        CalculeMontantPrestationParPeriode(p.PrestationApplicable, demande, out double montantParPeriodeHT, out double montantParPeriodeTTC);

                        p.MontantPrestationHT = montantParPeriodeHT;
                        p.MontantPrestationTTC = montantParPeriodeTTC;
                    });
                }
                // An optional state has no options of its own, so its totals with and without
                // options hold the same sum; these sums are not rounded here.
                PrestationEtatMontants prestationOptionnelleMontant = new PrestationEtatMontants()
                {
                    MontantSansPrestationOptionnelleTTC = 0,
                    MontantSansPrestationOptionnelleHT = 0,
                    MontantAvecPrestationOptionnelleTTC = 0,
                    MontantAvecPrestationOptionnelleHT = 0,
                    PrestationsApplicablesDetails = prestationOptionnellesApplicablesDetail,
                    PrestationsOptionnellesMontantTotalTTC = 0,
                    PrestationsOptionnellesMontantTotalHT = 0,
                    PrestationsOptionnellesMontants = new Dictionary<IPrestationEtat, PrestationEtatMontants>()
                };

                foreach(var p in prestationOptionnellesApplicablesDetail)
                {
                    prestationOptionnelleMontant.MontantSansPrestationOptionnelleTTC += p.MontantPrestationTTC;
                    prestationOptionnelleMontant.MontantSansPrestationOptionnelleHT += p.MontantPrestationHT;
                    prestationOptionnelleMontant.MontantAvecPrestationOptionnelleTTC += p.MontantPrestationTTC;
                    prestationOptionnelleMontant.MontantAvecPrestationOptionnelleHT += p.MontantPrestationHT;
                }

                // The optional totals accumulate each optional node's sum without options.
                prestationEtatMontants.PrestationsOptionnellesMontantTotalTTC += prestationOptionnelleMontant.MontantSansPrestationOptionnelleTTC;
                prestationEtatMontants.PrestationsOptionnellesMontantTotalHT += prestationOptionnelleMontant.MontantSansPrestationOptionnelleHT;
                // Dictionary.Add throws ArgumentException if the same optional state appears twice
                // in PrestationsOptionnellesEtats.
                prestationEtatMontants.PrestationsOptionnellesMontants.Add(it, prestationOptionnelleMontant);
            }

            // Only the TTC optional total is rounded; the HT optional total is kept as summed. The
            // total with options is the sum without options plus the optional total, for example
            // 12.50 + 3.20 = 15.70 TTC.
            prestationEtatMontants.PrestationsOptionnellesMontantTotalTTC = this.Arrondisseur.Arrondis(prestationEtatMontants.PrestationsOptionnellesMontantTotalTTC, 10);
            prestationEtatMontants.MontantAvecPrestationOptionnelleTTC = prestationEtatMontants.MontantSansPrestationOptionnelleTTC + prestationEtatMontants.PrestationsOptionnellesMontantTotalTTC;
            prestationEtatMontants.MontantAvecPrestationOptionnelleHT = prestationEtatMontants.MontantSansPrestationOptionnelleHT + prestationEtatMontants.PrestationsOptionnellesMontantTotalHT;
            return prestationEtatMontants;
        }

        /// <summary>
        /// Prices one prestation for one billing period. A rate (TauxPrime) takes priority over a
        /// fixed premium (MontantPrime); with neither, HT stays 0.
        /// </summary>
        private void CalculeMontantPrestationParPeriode(Prestation prestation, IDemande demande, out double montantPrestationParPeriodeHT, out double montantPrestationParPeriodeTTC)
        {
            // The number of months per period comes from the demande's price policy.
            var nbMois = demande.MetaDonneesPolitiquePrix.Periodicite.NombreMoisDansPeriode;
            montantPrestationParPeriodeTTC = 0;
            montantPrestationParPeriodeHT = 0;

            if (prestation.TauxPrime.HasValue)
            {
                var montantBase = GetMontantBase(prestation, demande);
                // The rate is a percentage of the yearly base. For example, 0.3% of 150000 gives
                // 450 a year, which is 37.5 a month, rounded and then multiplied by 3 for a
                // quarterly period, giving 112.5.
                var montantAnnuelPrestationHT = ((prestation.TauxPrime.Value / 100) * montantBase);

                // attention à l'arrondi des valeurs intermédiaires
                montantPrestationParPeriodeHT = Arrondisseur.Arrondis(montantAnnuelPrestationHT / 12, 10) * nbMois;
            }
            else if (prestation.MontantPrime.HasValue)
            {
                // attention à l'arrondi des valeur intermédiaires
                montantPrestationParPeriodeHT = Arrondisseur.Arrondis(prestation.MontantPrime.Value / 12, 10) * nbMois;
            }

            // If the prestation is taxed but CodeTaxe is not found in the referentiel, TTC stays 0
            // while HT keeps its value.
            ITaxe taxe = null;

            // An untaxed prestation's TTC equals its HT.
            if (!prestation.FlagTaxe)
            {
                montantPrestationParPeriodeTTC = montantPrestationParPeriodeHT;
            }
            else if (ReferentielRepository.Taxes.TryGet(prestation.CodeTaxe, out taxe))
            {
                // attention à l'arrondi des valeurs intermédiaires
                montantPrestationParPeriodeTTC = TaxeCalculateur.GetMontantTTC(montantPrestationParPeriodeHT, taxe.Value);
                // The TTC amount is rounded again in the final rounding step below.
                montantPrestationParPeriodeTTC = Arrondisseur.Arrondis(montantPrestationParPeriodeTTC, 10);
            }

            //Arrondi final du montant de la prestation
            montantPrestationParPeriodeHT = this.Arrondisseur.ArrondisParDefaut(montantPrestationParPeriodeHT);
            montantPrestationParPeriodeTTC = this.Arrondisseur.ArrondisParDefaut(montantPrestationParPeriodeTTC);

            // The sign is forced after rounding. A positive prestation takes the absolute value,
            // so −12.40 becomes 12.40; a negative prestation is made negative. Any other kind
            // keeps its computed sign.
            if (prestation.EstUnePrestationMontantPositif())
            {
                if (montantPrestationParPeriodeHT < 0)
                {
                    montantPrestationParPeriodeHT *= -1;
                }
                if (montantPrestationParPeriodeTTC < 0)
                {
                    montantPrestationParPeriodeTTC *= -1;
                }
            }
            else if (prestation.EstUnePrestationMontantNegatif())
            {
                if (montantPrestationParPeriodeHT > 0)
                {
                    montantPrestationParPeriodeHT *= -1;
                }
                if (montantPrestationParPeriodeTTC > 0)
                {
                    montantPrestationParPeriodeTTC *= -1;
                }
            }
        }

        /// <summary>
        /// A result node. The "without options" totals cover its own details; the "with options"
        /// totals add the optional totals. PrestationsOptionnellesMontants holds one nested node
        /// per optional state, keyed by that state.
        /// </summary>
        [DebuggerDisplay("PrestationEtatMontants[MontantAvecPrestationOptionnelleTTC={MontantAvecPrestationOptionnelleTTC} / MontantAvecPrestationOptionnelleHT={MontantAvecPrestationOptionnelleHT} / PrestationsOptionnellesMontantTotalTTC={PrestationsOptionnellesMontantTotalTTC} / PrestationsOptionnellesMontantTotalHT={PrestationsOptionnellesMontantTotalHT} / MontantSansPrestationOptionnelleTTC={MontantSansPrestationOptionnelleTTC} / MontantSansPrestationOptionnelleHT={MontantSansPrestationOptionnelleHT}]")]
        public class PrestationEtatMontants
        {
            public double MontantAvecPrestationOptionnelleHT { get; set; }
            public double MontantAvecPrestationOptionnelleTTC { get; set; }
            public double MontantSansPrestationOptionnelleHT { get; set; }
            public double MontantSansPrestationOptionnelleTTC { get; set; }
            public List<IPrestationApplicableDetail> PrestationsApplicablesDetails { get; set; }
            public Dictionary<IPrestationEtat, PrestationEtatMontants> PrestationsOptionnellesMontants { get; set; }
            public double PrestationsOptionnellesMontantTotalHT { get; set; }
            public double PrestationsOptionnellesMontantTotalTTC { get; set; }
        }
    }
}
