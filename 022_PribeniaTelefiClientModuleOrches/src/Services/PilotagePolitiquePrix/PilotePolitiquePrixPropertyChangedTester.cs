#region

using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Infrastructure;
using System.Linq.Expressions;
using System;

#endregion

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
	/// <summary>
	/// Service de test des propriétés ayant changées
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.DependencyScoped)]
	public class PilotePolitiquePrixPropertyChangedTester
	{
		#region Attributs

		private readonly IReferentielRepository ReferentielRepository;

		#endregion

		#region Constructeur

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="referentielRepository">Le repository du référentiel</param>
		public PilotePolitiquePrixPropertyChangedTester(IReferentielRepository referentielRepository)
		{
			// The repository is required by AChangeCritereRecherchePolitiquePrixApplicable to
			// classify provenance and vehicle condition.
			if (referentielRepository == null)
			{
				throw new ArgumentNullException("referentielRepository");
			}

			ReferentielRepository = referentielRepository;
		}

		#endregion

		#region Méthodes

		/// <summary>
		/// Retourne True si on change un des critères impactant la durée du tarif
		/// </summary>
		/// <param name="result">Le résultat du property changer récupérer</param>
		public bool AChangeCritereChangementDuree(PropertyChangerResult result)
		{
			return AChangeDureeTarif(result) ||
				AChangeDureeSouhaitee(result);
		}

		/// <summary>
		/// Retourne True si on change un critère impactant la politique de prix, on ne lance le calcul que si l'un des critères a changé
		/// </summary>
		/// <param name="result">Le résultat du property changer récupérer</param>
		/// <param name="demande">La demande courante</param>
		public bool AChangeCritereChangementPolitiquePrix(PropertyChangerResult result, IDemande demande)
		{
			// The applicable-policy search is checked first. Because of short-circuiting, the
			// forced-policy check only runs when the search criteria are unchanged.
			return AChangeCritereRecherchePolitiquePrixApplicable(result, demande) ||
				AChangeCritereForcagePolitiquePrix(result);
		}

		/// <summary>
		/// Retourne True si un change un critère impactant le calcul du DELTA
		/// </summary>
		/// <param name="result">Le résultat du property changer récupérer</param>
		public bool AChangeCritereDelta(PropertyChangerResult result)
		{
			// Each expression names a property path on the request. Any single change among the
			// vehicle, pricing or contracting-party criteria is enough to recompute the delta.
			return
				result.ContainsPropertyChange((IDemande d) => d.Bien.TypeUsage)
				|| result.ContainsPropertyChange((IDemande d) => d.Bien.Nature)
				|| result.ContainsPropertyChange((IDemande d) => d.Bien.KilometrageCompteur)
				|| result.ContainsPropertyChange((IDemande d) => d.Bien.Modele.EnergieCode)
				|| result.ContainsPropertyChange((IDemande d) => d.Bien.Energie)
				|| result.ContainsPropertyChange((IDemande d) => d.Bien.Energie.Code)
				|| result.ContainsPropertyChange((IDemande d) => d.Bien.Modele.Puissance)
				|| result.ContainsPropertyChange((IDemande d) => d.Bien.PuissanceFiscale)
				|| result.ContainsPropertyChange((IDemande d) => d.Bien.Cylindree)
				|| result.ContainsPropertyChange((IDemande d) => d.Bien.AgeBien)
				|| result.ContainsPropertyChange((IDemande d) => d.Bien.DateMiseEnCirculation)
				|| result.ContainsPropertyChange((IDemande d) => d.Bien.Immatriculable)
				|| result.ContainsPropertyChange((IDemande d) => d.Bien.TauxCO2)
				|| result.ContainsPropertyChange((IDemande d) => d.Bien.MontantPrixAchatTTC)
				|| result.ContainsPropertyChange((IDemande d) => d.Bien.MontantPrixAchatHT)

				|| result.ContainsPropertyChange((IDemande d) => d.Tarif.Duree)
				|| result.ContainsPropertyChange((IDemande d) => d.DureeSouhaitee)
				|| result.ContainsPropertyChange((IDemande d) => d.Tarif.ProduitFinancier)
				|| result.ContainsPropertyChange((IDemande d) => d.Tarif.StructureFinanciere)
				|| result.ContainsPropertyChange((IDemande d) => d.Tarif.NiveauPrix)
				|| result.ContainsPropertyChange((IDemande d) => d.Tarif.TauxApportTTC)
				|| result.ContainsPropertyChange((IDemande d) => d.Tarif.TauxApportHT)
				|| result.ContainsPropertyChange((IDemande d) => d.Tarif.MontantOptionAchatTTC)
				|| result.ContainsPropertyChange((IDemande d) => d.Tarif.TypeOptionAchat)
				|| result.ContainsPropertyChange((IDemande d) => d.Tarif.MontantApportTTC)
				|| result.ContainsPropertyChange((IDemande d) => d.Tarif.MontantValeurPreteeTTC)

				|| result.ContainsPropertyChange((IDemande d) => d.Contractant.AgeSociete)
				|| result.ContainsPropertyChange((IDemande d) => d.Contractant.TypeContractant);
		}


		/// <summary>
		/// Retourne True si on change un critère impactant le forçage de la politique de prix en cours
		/// </summary>
		/// <param name="result">Le résultat du property changer récupérer</param>
		public bool AChangeCritereForcagePolitiquePrix(PropertyChangerResult result)
		{
			return result.ContainsPropertyChange((IDemande d) => d.PolitiquePrixPossibleCode);
		}

        /// <summary>
        /// Indique si on change un critère impactant la recherche des politiques de prix applicables
        /// </summary>
        /// <param name="result">Le résultat du property changer</param>
        /// <param name="demande">La demande courante</param>
        public bool AChangeCritereRecherchePolitiquePrixApplicable(PropertyChangerResult result, IDemande demande)
		{
			// Any change to these criteria always reruns the search for applicable price policies,
			// whatever the provenance or the vehicle's condition.
			if (result.ContainsPropertyChange((IDemande d) => d.Tarif.ProduitFinancier)
				|| result.ContainsPropertyChange((IDemande d) => d.Tarif.TypeEngagementReprise)
				|| result.ContainsPropertyChange((IDemande d) => d.Bien.Nature)
				|| result.ContainsPropertyChange((IDemande d) => d.Bien.Marque)
				|| result.ContainsPropertyChange((IDemande d) => d.Marche))
			{
				return true;
			}

			// The range and the model alone do not force a new search. It happens only for an
			// agency or apporteur provenance, or for a vehicle that is not new.
			if (result.ContainsPropertyChange((IDemande d) => d.Bien.Gamme) || result.ContainsPropertyChange((IDemande d) => d.Bien.Modele))
			{

				// On recherche les PP Applicables si la gamme ou le modèle sont modifiés
				// => seulement si la demande est de type apport ou si le véhicule n'est pas neuf
				if (ReferentielRepository.ProvenanceContainer.EstAgence(demande.Tarif.Provenance) || ReferentielRepository.ProvenanceContainer.EstApporteur(demande.Tarif.Provenance))
				{
					return true;
				}

				// This is reached only when the provenance is neither an agency nor an apporteur.
				// A non-new vehicle is then enough to trigger the search.
				if (!ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule))
				{
					return true;
				}

			}

			return false;
		}
        /// <summary>
        /// Indique si on change un critère impactant le taux saisi
        /// </summary>
        /// <param name="result">Le résultat du property changer</param>
        public bool AChangeCritereTauxSaisi(PropertyChangerResult result)
		{
			// The code and each of the three separate rate fields are all watched, because
			// TauxParser.TryGetTauxSaisi reads from all four.
			return
				result.ContainsPropertyChange((IDemande d) => d.Tarif.TauxSaisiCode)
				|| result.ContainsPropertyChange((IDemande d) => d.Tarif.TauxTAEGSaisi)
				|| result.ContainsPropertyChange((IDemande d) => d.Tarif.TauxTICASaisi)
				|| result.ContainsPropertyChange((IDemande d) => d.Tarif.TauxTEGSaisi);
		}

        /// <summary>
        /// Indique si on change un critère impactant la recherche du taux d'usure
        /// </summary>
        /// <param name="result">Le résultat du property changer</param>
        public bool AChangeCritereTauxUsure(PropertyChangerResult result)
		{
			// This is a subset of the usury-rate criteria. Price, down payment, commercial
			// product, contracting-party type and usage are the only triggers here.
			return
				result.ContainsPropertyChange((IDemande d) => d.Bien.MontantPrixAchatTTC)
				|| result.ContainsPropertyChange((IDemande d) => d.Tarif.MontantApportTTC)
				|| result.ContainsPropertyChange((IDemande d) => d.Tarif.ProduitCommercial)
				|| result.ContainsPropertyChange((IDemande d) => d.Contractant.TypeContractant)
				|| result.ContainsPropertyChange((IDemande d) => d.Bien.TypeUsage);
		}
		/// <summary>
		/// indique si on change la durée souhaitée
		/// </summary>
		/// <param name="result">Le résultat du property changer</param>
		public bool AChangeDureeSouhaitee(PropertyChangerResult result)
		{
			return result.ContainsPropertyChange((IDemande d) => d.DureeSouhaitee);
		}

		/// <summary>
		/// indique si on change la durée tarif
		/// </summary>
		/// <param name="result">Le résultat du property changer</param>
		public bool AChangeDureeTarif(PropertyChangerResult result)
		{
			return result.ContainsPropertyChange((IDemande d) => d.Tarif.Duree);
		}

        /// <summary>
        /// indique si on veut changer de politique de prix
        /// </summary>
        public bool AChangePolitiquePrixEnCours(PropertyChangerResult result)
        {
            // Unlike the other checks, this tracks the policy currently selected in the metadata,
            // not the pricing criteria.
            return result.ContainsPropertyChange((IDemande d) => d.MetaDonneesPolitiquePrix.PolitiquePrixEnCours);
        }
        #endregion
    }
}
