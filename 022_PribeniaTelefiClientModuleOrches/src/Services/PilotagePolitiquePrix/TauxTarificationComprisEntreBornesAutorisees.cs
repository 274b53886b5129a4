/*
 * Checks that, while a price policy is in progress, the scale rate of a request lies within bounds
 * built from the policy's minimum rate and usury rate. Failures report TEL_009 with the policy
 * rate-type label and both bounds. TryGetTauxTarification and GetPlageTauxAutorisee feed both the
 * applicability and validity tests, and each value goes through Arrondisseur.ArrondisParDefaut.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
	[InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.FirstInterface, typeof(IRegleMetier))]
	public class TauxTarificationComprisEntreBornesAutorisees : RegleMetierBase
	{
		private readonly Arrondisseur Arrondisseur;

		public TauxTarificationComprisEntreBornesAutorisees(IReferentielRepository referentielRepository, Arrondisseur arrondisseur)
			: base(referentielRepository, rep => rep.Erreurs.TEL_009)
		{
			if (arrondisseur == null)
			{
				throw new ArgumentNullException("arrondisseur");
			}

			Arrondisseur = arrondisseur;
		}

		protected override bool EstApplicable(IDemande demande)
		{
			if (!demande.MetaDonneesPolitiquePrix.APolitiquePrixEnCours)
			{
				return false;
			}

			double? tauxTarification;
			if (!TryGetTauxTarification(demande, out tauxTarification))
			{
				return false;
			}

			Range<double> plageAutorisee = GetPlageTauxAutorisee(demande);
			// One bound alone is enough to apply the rule; a policy with neither bound set makes
			// it inapplicable.
			return (plageAutorisee.Min != null || plageAutorisee.Max != null);
		}

		protected override bool EstValide(IDemande demande)
		{
			double? tauxTarification;
			if (!TryGetTauxTarification(demande, out tauxTarification))
			{
				// A missing rate counts as valid, consistent with EstApplicable, which treats the
				// same case as not applicable.
				return true;
			}
			else
			{
				Range<double> plageAutorisee = GetPlageTauxAutorisee(demande);
				return plageAutorisee.IsInRange(tauxTarification);
			}
		}

		protected override object[] GetFormatArgs(IDemande demande)
		{
			Range<double> tauxMaxAutorises = GetPlageTauxAutorisee(demande);

			return new object[]
			{
				demande.MetaDonneesPolitiquePrix.TypeTauxPolitiquePrixEnCours.Libelle,
				tauxMaxAutorises.Min,
				tauxMaxAutorises.Max
			};
		}

		private Range<double> GetPlageTauxAutorisee(IDemande demande)
		{
			double? tauxMaxAutorise = Arrondisseur.ArrondisParDefaut(demande.MetaDonneesPolitiquePrix.TauxUsure);
			double? tauxMaxAutorise2 = Arrondisseur.ArrondisParDefaut(demande.MetaDonneesPolitiquePrix.TauxMini);
			// Despite the local names, TauxMini is the first Range argument and TauxUsure the
			// second. GetFormatArgs then reads Min and Max in that order for the message.
			return new Range<double>(tauxMaxAutorise2, tauxMaxAutorise);
		}

		private bool TryGetTauxTarification(IDemande demande, out double? tauxTarification)
		{
			tauxTarification = demande.Tarif.TauxBareme;
			tauxTarification = Arrondisseur.ArrondisParDefaut(tauxTarification);
			return tauxTarification != null;
		}
	}
}
