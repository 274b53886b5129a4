/*
 * Checks the reprise rate against the TauxVrMax ceiling of the limit in use, in HT or TTC
 * according to the context flag, and reports TEL_022. For brand codes TLA and POR, a second test
 * on the TTC reprise amount is added. For those brands the message also shows that amount when the
 * rate is below the ceiling. Otherwise the message shows the amount that the ceiling rate
 * represents against the purchase price.
 */
using System;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
	[InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.FirstInterface, typeof(IRegleMetier))]
	public class TauxRepriseInferieurOuEgalATauxVrMaxLimite : LimiteVerificationBase
	{
		public TauxRepriseInferieurOuEgalATauxVrMaxLimite(
			IReferentielRepository referentielRepository,
			Arrondisseur arrondisseur,
			TaxeCalculateur taxeCalculateur,
			TauxCalculateur tauxCalculateur
			)
			: base(referentielRepository, rep => rep.Erreurs.TEL_022, arrondisseur, taxeCalculateur, tauxCalculateur)
		{
		}

		protected override bool EstApplicable(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
		{
			double? tauxReprise = GetTauxReprise(demande, estContexteLimiteEnTTC);
			// Applies only when the limit defines TauxVrMax and the request has a rate in the
			// chosen context.
			return (limiteUtilisee.TauxVrMax != null && tauxReprise != null);
		}

		protected override bool EstValide(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
		{
			double? tauxReprise = GetTauxReprise(demande, estContexteLimiteEnTTC);
			tauxReprise = Arrondisseur.Arrondis(tauxReprise, 2);

			//TelIXII-6413.P2.P14
			if (((IRefObject<string, string, IMarque>)demande.Bien.Marque).Code.Equals("TLA") || ((IRefObject<string, string, IMarque>)demande.Bien.Marque).Code.Equals("POR"))
			{
				// For these brands, a rate under the ceiling can still fail. With TauxVrMax 50, a
				// rate of 45, MontantRepriseTTCMaximum 10000 and MontantRepriseTTC 10500, the
				// method returns false. A maximum that is null or not positive skips this amount
				// test. A null MontantRepriseTTC makes the lifted comparison false, so the rate
				// test then decides.
				if ((tauxReprise ?? 0) < (limiteUtilisee.TauxVrMax ?? 0))
				{
					//(exclusion rachat extérieur)
					if ((demande.MetaDonneesEngagementReprise.MontantRepriseTTCMaximum ?? 0) > 0)
					{
						if (demande.Tarif.MontantRepriseTTC > demande.MetaDonneesEngagementReprise.MontantRepriseTTCMaximum)
						{
							return false;
						}
					}
				}
			}

			return (tauxReprise ?? 0) <= (limiteUtilisee.TauxVrMax ?? 0);
		}

		protected override object[] GetFormatArgs(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
		{
			double? montantTTCNormalTLA = GetTauxReprise(demande, estContexteLimiteEnTTC);

			//TelIXII-6413.P2.P14
			if (((IRefObject<string, string, IMarque>)demande.Bien.Marque).Code.Equals("TLA") || ((IRefObject<string, string, IMarque>)demande.Bien.Marque).Code.Equals("POR"))
			{
				// Unlike EstValide, this uses the unrounded rate to decide whether the message
				// shows the maximum reprise TTC amount.
				if (montantTTCNormalTLA.Value < (limiteUtilisee.TauxVrMax ?? 0))
				{
					return new object[] { (demande.MetaDonneesEngagementReprise.MontantRepriseTTCMaximum ?? 0) };
				}
			}

			// In TTC context the ceiling rate is applied to the TTC purchase price directly. In HT
			// context it is applied to the HT price and the result is converted to TTC, so the
			// message always carries a TTC amount.
			if (estContexteLimiteEnTTC)
			{
				montantTTCNormalTLA = TauxCalculateur.CalculValeurDepuisTauxParRapportMontantPrixAchatTTC(demande, limiteUtilisee.TauxVrMax);
			}
			else
			{
				double? montantHT = TauxCalculateur.CalculValeurDepuisTauxParRapportMontantPrixAchatHT(demande, limiteUtilisee.TauxVrMax);
				montantTTCNormalTLA = TaxeCalculateur.GetMontantTTCWithTvaLoyer(montantHT, true);
			}

			return new object[] { montantTTCNormalTLA ?? 0 };
		}

		private double? GetTauxReprise(IDemande demande, bool estContexteLimiteEnTTC)
		{
			double? tauxReprise;
			if (ReferentielRepository.TypesEngagementRepriseRepository.EstSansReprise(demande.Tarif.TypeEngagementReprise))
			{
				tauxReprise = estContexteLimiteEnTTC ? demande.Tarif.TauxOptionAchatTTC : demande.Tarif.TauxOptionAchatHT;
			}
			else
			{
				tauxReprise = estContexteLimiteEnTTC ? demande.Tarif.TauxRepriseTTC : demande.Tarif.TauxRepriseHT;
			}
			return tauxReprise;
		}
	}
}
