/*
 * Checks that the HT reprise rate of a request, once rounded, stays at or below the maximum
 * reprise rate in the reprise metadata, and reports TEL_022 otherwise. GetTauxReprise picks the
 * purchase-option rate for a no-reprise engagement type and the reprise rate otherwise.
 * EstApplicableEtNonValide is public so that MontantEngagementDeRepriseSuperieurCotation can pass
 * its own check silently when this rule is breached.
 */
using System;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
	[InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.FirstInterface, typeof(IRegleMetier))]
	public class TauxRepriseInferieurATauxMaxDepreciationMarche : RegleMetierBase
	{
		private readonly Arrondisseur Arrondisseur;
		private readonly TaxeCalculateur TaxeCalculateur;

		public TauxRepriseInferieurATauxMaxDepreciationMarche(IReferentielRepository referentielRepository,
			Arrondisseur arrondisseur,
			TaxeCalculateur taxeCalculateur)
			: base(referentielRepository, rep => rep.Erreurs.TEL_022)
		{
			// Both collaborators are required at construction, so EstValide and GetFormatArgs can
			// use them without null checks.
			if (arrondisseur == null)
			{
				throw new ArgumentNullException("arrondisseur");
			}
			if (taxeCalculateur == null)
			{
				throw new ArgumentNullException("taxeCalculateur");
			}
			Arrondisseur = arrondisseur;
			TaxeCalculateur = taxeCalculateur;
		}

		protected override bool EstApplicable(IDemande demande)
		{
			double? tauxReprise = GetTauxReprise(demande, false);
			// The rate is always read in HT here. A maximum of zero or below makes the rule
			// inapplicable, as does a missing rate.
			return (demande.MetaDonneesEngagementReprise.TauxRepriseMaximum != null && demande.MetaDonneesEngagementReprise.TauxRepriseMaximum > 0 && tauxReprise != null);
		}

		protected override bool EstValide(IDemande demande)
		{
			double? tauxRepriseMax = Arrondisseur.Arrondis(demande.MetaDonneesEngagementReprise.TauxRepriseMaximum, 2);
			double? tauxReprise = GetTauxReprise(demande, false);
			tauxReprise = Arrondisseur.Arrondis(tauxReprise, 2);
			// Both sides are rounded with precision 2 before the comparison. With a maximum of 30
			// and a rate of 31 the rule fails, so EstApplicableEtNonValide returns true.
			return (tauxReprise ?? 0) <= (tauxRepriseMax ?? 0);
		}

		/// <summary>
		/// Vérifie si la règle est applicable et non valide
		/// </summary>
		/// <param name="demande"></param>
		/// <returns></returns>
		public bool EstApplicableEtNonValide(IDemande demande)
		{
			return EstApplicable(demande) && !EstValide(demande);
		}

		protected override object[] GetFormatArgs(IDemande demande)
		{
			double? vmrMax = demande.MetaDonneesEngagementReprise.MontantRepriseTTCMaximum;
			// The message shows the HT maximum reprise amount converted to TTC by
			// GetMontantTTCWithTvaLoyer, or 0 when that conversion yields null.
			vmrMax = TaxeCalculateur.GetMontantTTCWithTvaLoyer(demande.MetaDonneesEngagementReprise.MontantRepriseHTMaximum, true);
			return new object[] { vmrMax ?? 0 };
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
