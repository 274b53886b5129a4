using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
	/// <summary>
	/// Compares the management-company buy-back TTC amount with the customised TTC amount. It only
	/// runs when a tolerance feature is active and all inputs are present.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.FirstInterface, typeof(IRegleMetier))]
	public class MontantEngagementDeRepriseSuperieurCotation : RegleMetierBase
	{
		private readonly TauxRepriseInferieurATauxMaxDepreciationMarche TauxRepriseInferieurATauxMaxDepreciationMarche;

		public MontantEngagementDeRepriseSuperieurCotation(IReferentielRepository referentielRepository,
			TauxRepriseInferieurATauxMaxDepreciationMarche tauxRepriseInferieurATauxMaxDepreciationMarche)
			: base(referentielRepository,etg => etg.Erreurs.TEL_142, true)
		{
			TauxRepriseInferieurATauxMaxDepreciationMarche = tauxRepriseInferieurATauxMaxDepreciationMarche;
		}

		protected override bool EstApplicable(IDemande demande)
		{
			//6577/9 - Application de la règle dès lors que la fonctionnalité est active
			if (!ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParBooleen.ToleranceValeurRepriseSocieteGestion)
				&& !ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParBooleen.ToleranceValeurRepriseSocieteGestionAgence))
			{
				return false;
			}

			//6577/9 - Bloc société de gestion récupéré par l'IHM
			if (demande.Tarif.EngagementDeReprise == null)
			{
				return false;
			}

			//DCO 7202 : Rachat SG 2141 - montant prévar et réponse de cotation renseignés
			if (demande.Tarif.EngagementDeReprise.MontantReprisePrevar == null || demande.Tarif.EngagementDeReprise.ReponseCotation == null)
			{
				return false;
			}

			//6577/9 - Reprise SG avec personnalisation = montant total reprise TTC renseigné
			if (demande.Tarif.MontantRepriseTTC == null || !ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise))
			{
				return false;
			}

			//6577/9 - Reprise SG avec personnalisation = Bloc sociétéGestionPersonnalisation fourni par l'IHm
			if (demande.MetaDonneesEngagementReprise == null)
			{
				return false;
			}

			//6577/9 - Reprise SG avec personnalisation = Montant total reprise SG TTC déjà renseigné
			if (demande.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionTtc == null)
			{
				return false;
			}

			return true;
		}

		protected override bool EstValide(IDemande demande)
		{
			//5583/0 - La règle est vérifiée silencieusement si la règle TauxRepriseInferieurATauxMaxDepreciationMarche est applicable et non valide
			if (TauxRepriseInferieurATauxMaxDepreciationMarche?.EstApplicableEtNonValide(demande) == true)
			{
				return true;
			}

			//6577/9 - Montant total reprise SG TTC <= montant VA maximum pression.
			return (demande.Tarif.MontantRepriseTTC ?? 0) <= (demande.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionTtc ?? 0);
		}

		protected override object[] GetFormatArgs(IDemande demande)
		{
			// The TEL_142 message takes no arguments.
			return new string[0];
		}
	}
}
