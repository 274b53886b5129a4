using System;
using System.Linq;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMontantOptionAchat
{
	/// <summary>
	/// Pilote du montant d'option achat
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service)]
	public class PiloteMontantOptionAchat
	{
		// Attributs

		readonly Arrondisseur _arrondisseur;
		/// <summary>
		/// Copied from the injected collection in the constructor, so later changes to the caller's
		/// collection do not alter which handlers are tried; order of the copy decides priority.
		/// </summary>
		readonly System.Collections.Generic.List<IGestionnaireMontantOptionAchat> _gestionnairesMontantOptionAchat;
		readonly MontantOptionAchatBornesProvider _montantOptionAchatBornesProvider;
		readonly TauxCalculateur _tauxCalculateur;
		readonly IReferentielRepository _referentielRepository;

		// Mťthodes de construction

		/// <summary>
		/// Constructeur d'initialisation
		/// </summary>
		/// <param name="referentielRepository">ReferentielRepository</param>
		/// <param name="montantOptionAchatBornesProvider">MontantOptionAchatBornesProvider</param>
		/// <param name="gestionnairesMontantOptionAchat">Gestionnaire du montant d'option d'achat</param>
		/// <param name="tauxCalculateur">Calculateur de taux</param>
		/// <param name="arrondisseur">Arrondisseur</param>
		public PiloteMontantOptionAchat(IReferentielRepository referentielRepository, MontantOptionAchatBornesProvider montantOptionAchatBornesProvider, System.Collections.Generic.ICollection<IGestionnaireMontantOptionAchat> gestionnairesMontantOptionAchat, TauxCalculateur tauxCalculateur, Arrondisseur arrondisseur)
		{
			// The handler collection is checked first because the List copy below would otherwise
			// fail on null with a less specific exception.
			if(gestionnairesMontantOptionAchat == null)
			{
				throw new ArgumentNullException("gestionnairesMontantOptionAchat");
			}

			_referentielRepository = referentielRepository ?? throw new ArgumentNullException("referentielRepository");
			_montantOptionAchatBornesProvider = montantOptionAchatBornesProvider ?? throw new ArgumentNullException("montantOptionAchatBornesProvider");
			// Copying preserves enumeration order, which TryGetGestionnaireMontantOptionAchat
			// relies on: the first matching handler wins.
			_gestionnairesMontantOptionAchat = new System.Collections.Generic.List<IGestionnaireMontantOptionAchat>(gestionnairesMontantOptionAchat);
			_tauxCalculateur = tauxCalculateur ?? throw new ArgumentNullException("tauxCalculateur");
			_arrondisseur = arrondisseur ?? throw new ArgumentNullException("arrondisseur");
		}

		// Mťthodes publiques

		/// <summary>
		/// Gťre le montant d'option achat lors du chargement d'une tarification sauvegardťe
		/// </summary>
		/// <param name="demande">Demande</param>
		/// <param name="result">PropertyChangerResult</param>
		public void ChargementTarificationSauvegarde(IDemande demande, PropertyChangerResult result)
		{
			// recalcul du montant pour une affaire asynchrone
			if(demande.Tarif.EstAffaireVrAsynchrone)
			{
				// For an asynchronous deal the full recalculation already reads bounds and flags;
				// the calls below then run them again, which is harmless since changes are only
				// notified when values differ.
				GereMontantOptionAchat(demande, result);
			}
			// lecture des bornes
			GereBornes(demande, result);
			//gestion des cadenas bind
			GereEtatCadenasAuChargementTarificationSauvegarder(demande, result);
			// flags
			GereFlags(demande, result);
			
		}
		
		/// <summary>
		/// GŤre le montant d'option achat pour une demande de cotation CYSATIX
		/// </summary>
		/// <param name="demande">Demande</param>
		/// <param name="result">PropertyChangerResult</param>
		public void GereCotationCYSATIX(IDemande demande, PropertyChangerResult result)
		{
			GereMontantOptionAchat(demande, result);
		}
		
		/// <summary>
		/// GŤre le montant d'option achat pour une demande de prevariable
		/// </summary>
		/// <param name="demande">Demande</param>
		/// <param name="result">PropertyChangerResult</param>
		public void GereCotationPrevar(IDemande demande, PropertyChangerResult result)
		{
			GereMontantOptionAchat(demande, result);
		}

		/// <summary>
		/// GŤre le montant d'option achat
		/// </summary>
		/// <param name="demande">Demande</param>
		/// <param name="result">PropertyChangerResult</param>
		public void GereMontantOptionAchat(IDemande demande, PropertyChangerResult result)
		{
			// Bounds and flags are refreshed before any handler runs, so a handler sees current
			// minimum, maximum and editable state, and they are still updated when no handler
			// matches.
			GereBornes(demande, result);
			GereFlags(demande, result);

			// When no handler claims the request, neither the amount nor the option rates are
			// touched.
			if(!TryGetGestionnaireMontantOptionAchat(demande, out IGestionnaireMontantOptionAchat gestionnaireMontantOptionAchat))
			{
				return;
			}

			gestionnaireMontantOptionAchat.DefinitMontantOptionAchat(demande, result);
			// Rates are derived after the handler sets the amount, since they are computed from
			// the TTC and HT amounts on the tariff.
			CalculTauxOptionAchat(demande, result);
		}

		/// <summary>
		/// GŤre le montant d'option achat aprŤs le moteur
		/// </summary>
		/// <param name="demande">Demande</param>
		/// <param name="result">PropertyChangerResult</param>
		public void GereMontantOptionAchatApresMoteur(IDemande demande, PropertyChangerResult result)
		{
			// After the engine, the amount is only handled when all rents are identical; otherwise
			// the request is left unchanged.
			if(!_referentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(demande.Tarif.StructureFinanciere))
			{
				return;
			}

			GereMontantOptionAchat(demande, result);
		}

		// Mťthodes privťes

		/// <summary>
		/// Calcul du taux d'option d'achat
		/// </summary>
		/// <param name="demande">Demande</param>
		/// <param name="result">PropertyChangerResult</param>
		private void CalculTauxOptionAchat(IDemande demande, PropertyChangerResult result)
		{
			// Calcule les taux TTC et HT
			_tauxCalculateur.CalculTauxParRapportMontantPrixAchat(demande, demande.Tarif.MontantOptionAchatTTC, demande.Tarif.MontantOptionAchatHT, out double? tauxTTC, out double? tauxHT);

			// applique les arrondis
			tauxTTC = _arrondisseur.ArrondisParDefaut(tauxTTC);
			// Both rates are rounded before being written, so a value differing only past the
			// rounding precision does not raise a change notification.
			tauxHT = _arrondisseur.ArrondisParDefaut(tauxHT);

			// met ŗ jour les champ sur le tarif
			result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxOptionAchatHT, demande, tauxHT);
			result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxOptionAchatTTC, demande, tauxTTC);
		}

		/// <summary>
		/// Gestion des bornes
		/// </summary>
		/// <param name="demande">Demande</param>
		/// <param name="result">PropertyChangerResult</param>
		private void GereBornes(IDemande demande, PropertyChangerResult result)
		{
			// recupere les bornes
			_montantOptionAchatBornesProvider.GetMontantOptionAchatMinimumEtMaximum(demande, out double? montantOptionAchatTTCMinimum, out double? montantOptionAchatHTMinimum, out double? montantOptionAchatTTCMaximum, out double? montantOptionAchatHTMaximum);

			// change les mŤtadonnťes
			result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMontantOptionAchat.MontantOptionAchatTTCMinimum, demande, montantOptionAchatTTCMinimum);
			// A null bound is written as null, which turns off the matching minimum or maximum
			// business rule.
			result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMontantOptionAchat.MontantOptionAchatHTMinimum, demande, montantOptionAchatHTMinimum);
			result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMontantOptionAchat.MontantOptionAchatTTCMaximum, demande, montantOptionAchatTTCMaximum);
			result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMontantOptionAchat.MontantOptionAchatHTMaximum, demande, montantOptionAchatHTMaximum);
		}

		/// <summary>
		/// Relies on the minimum already being written to the metadata, so GereBornes must run
		/// before this on load.
		/// </summary>
		private void GereEtatCadenasAuChargementTarificationSauvegarder(IDemande demande, PropertyChangerResult result)
		{
			// Sync is on when deposit equals the TTC amount, including both null. Otherwise it
			// needs a zero or null deposit, an amount equal to the minimum (null counts as 0) and
			// rents that are not all identical. Example: deposit 0, amount 500, minimum 500,
			// varying rents gives true.
			var synchroniseMontantOptionAchatAvecMontantDepotGarantie = demande.Tarif.MontantDepotDeGarantie == demande.Tarif.MontantOptionAchatTTC
									|| (demande.Tarif.MontantDepotDeGarantie ?? 0) == 0 && (demande.Tarif.MontantOptionAchatTTC ?? 0) == (demande.MetaDonneesMontantOptionAchat.MontantOptionAchatTTCMinimum ?? 0) && !_referentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(demande.Tarif.StructureFinanciere);

			// This value is read back from the metadata in the next expression, so it must be
			// written before the editable flag is computed.
			result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMontantOptionAchat.SynchroniseMontantOptionAchatAvecMontantDepotGarantie, demande, synchroniseMontantOptionAchatAvecMontantDepotGarantie);

			// Le montant d'option d'achat est modifiable si :
			var estMontantOptionAchatModifiable = (demande.Bien.MontantPrixAchatTTC ?? 0) > 0
				&& _referentielRepository.TypesEngagementRepriseRepository.EstSansReprise(demande.Tarif.TypeEngagementReprise)
				&& _referentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(demande.Tarif.StructureFinanciere) || (!demande.MetaDonneesMontantOptionAchat.SynchroniseMontantOptionAchatAvecMontantDepotGarantie && demande.MetaDonneesMontantOptionAchat.PeutSynchroniserMontantOptionAchatAvecMontantDepotGarantie);

			// Editable when the price is above zero with no buyback and identical rents, or when
			// sync is off but allowed. The && group binds tighter than ||.
			result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMontantOptionAchat.EstMontantOptionAchatModifiable, demande, estMontantOptionAchatModifiable);
		}

		/// <summary>
		/// Met les flags ŗ jour
		/// </summary>
		/// <param name="demande">Demande</param>
		/// <param name="result">PropertyChangerResult</param>
		private void GereFlags(IDemande demande, PropertyChangerResult result)
		{
			// Written directly without notification; must be set before the editable flag below,
			// which reads it.
			demande.MetaDonneesMontantOptionAchat.PeutSynchroniserMontantOptionAchatAvecMontantDepotGarantie = _referentielRepository.TypesFinancement.EstLocationOptionAchatClassique(demande.Tarif.TypeFinancement);

			// Met ŗ jour la propriťtť EstMontantOptionAchatModifiable
			demande.MetaDonneesMontantOptionAchat.EstMontantOptionAchatModifiable = (demande.Bien.MontantPrixAchatTTC ?? 0) > 0
				&& _referentielRepository.TypesEngagementRepriseRepository.EstSansReprise(demande.Tarif.TypeEngagementReprise)
				&& _referentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(demande.Tarif.StructureFinanciere) || (!demande.MetaDonneesMontantOptionAchat.SynchroniseMontantOptionAchatAvecMontantDepotGarantie && demande.MetaDonneesMontantOptionAchat.PeutSynchroniserMontantOptionAchatAvecMontantDepotGarantie);

			// Si loyers identiques la synchronisation n'a pas de sens
			if (_referentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(demande.Tarif.StructureFinanciere))
			{
				// Runs after the editable flag was computed, so that flag may still reflect the
				// previous sync value until the next pass.
				result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMontantOptionAchat.SynchroniseMontantOptionAchatAvecMontantDepotGarantie, demande, false);
			}
		}

		/// <summary>
		/// Essaie de retourner le gestionnaire
		/// </summary>
		/// <param name="demande">Demande</param>
		/// <param name="gestionnaireMontantOptionAchat">Gestionnaire du montant d'option d'achat</param>
		/// <returns>True si un gestionnaire est trouve</returns>
		private bool TryGetGestionnaireMontantOptionAchat(IDemande demande, out IGestionnaireMontantOptionAchat gestionnaireMontantOptionAchat)
		{
			// Returns null when the list is empty or no handler accepts the request.
			gestionnaireMontantOptionAchat = _gestionnairesMontantOptionAchat.FirstOrDefault(g => g.EstGestionnaireMontantOptionAchat(demande));
			return gestionnaireMontantOptionAchat != null;
		}
	}
}
