using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.Client;
using System.Collections.Generic;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Client
{
	/// <summary>
	/// ViewModel de l'écran de saisie des informations complémentaires des tiers (Caution et CoContractant) d'une souscription
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.InstancePerDescendantRequest)]
	public class Tiers03ViewModel : MontageDossierViewModelBase<Tiers03Model>
	{
		#region Champs

		private bool _EstCaution;
		private bool _EstCautionDesactivable;
		private bool _EstCoContractant;
		private bool _EstCoContractantDesactivable;
		private bool _EstCoContractantDirigeantActif;
		private bool _EstMadameCaution;
		private bool _EstMadameCoContractant;
		private BindableCollection<Pair<string, string>> _ListCivilitesCaution;
		private BindableCollection<Pair<string, string>> _ListCivilitesCoContractant;
		private BindableCollection<Pair<string, string>> _ListSituationFamilialeCaution;
		private BindableCollection<Pair<string, string>> _ListSituationFamilialeCoContractant;
		private BindableCollection<Pair<string, string>> _ListTypeRelationTiersCaution;
		private BindableCollection<Pair<string, string>> _ListTypeRelationTiersCoContractant;
		private BindableCollection<Pair<string, string>> _ListTypeTiersCaution;
		private BindableCollection<Pair<string, string>> _ListTypeTiersCoContractant;
		private bool _PeutModifierSituationFamilialeCaution;
		private bool _PeutModifierSituationFamilialeCoContractant;

		#endregion Champs

		#region Constructeur public

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="Tiers03ViewModel" />.
		/// </summary>
		/// <param name="telefiGlobalContext">Le <see cref="ITelefiGlobalContext" />.</param>
		/// <param name="generalRescueProvider">Objet <see cref="ITelefiGeneralRescueProvider"/>.</param>
		/// <param name="referentielRepository">Le <see cref="IReferentielRepository" />.</param>
		/// <param name="shellviewModel">Le <see cref="IShellViewModel" />.</param>
		/// <param name="montageDossierContext">Le <see cref="MontageDossierContext" />.</param>
		/// <param name="converterServices">Le <see cref="ConverterServices" />.</param>
		/// <param name="montageDossierViewModelCustomShutdown">Le <see cref="MontageDossierViewModelCustomShutdown" />.</param>
		public Tiers03ViewModel(ITelefiGlobalContext telefiGlobalContext, ITelefiGeneralRescueProvider generalRescueProvider,
			IReferentielRepository referentielRepository, IShellViewModel shellviewModel, MontageDossierContext montageDossierContext,
			ConverterServices converterServices, MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown) : base(
				telefiGlobalContext, generalRescueProvider, referentielRepository, shellviewModel,
				montageDossierContext, converterServices, montageDossierViewModelCustomShutdown)
		{
		}
		#endregion Constructeur public

		#region Propriétés de classe
		/// <summary>
		/// Gets le type de l'écran.
		/// </summary>
		protected override EcranValidateurType EcranValidateurType => EcranValidateurType.Tiers03;

		/// <summary>
		/// Indique si le tiers est une caution (personne mise à part)
		/// </summary>
		public bool EstCaution
		{
			get { return _EstCaution; }
			// Every setter raises change notification unconditionally, even when the value is
			// unchanged, so bindings refresh on each initialisation.
			set { _EstCaution = value; NotifyOfPropertyChange(() => EstCaution); }
		}

		/// <summary>
		/// Indique si la caution est désactivable
		/// </summary>
		public bool EstCautionDesactivable
		{
			get { return _EstCautionDesactivable; }
			set
			{
				_EstCautionDesactivable = value;
				NotifyOfPropertyChange(() => EstCautionDesactivable);
			}
		}

		/// <summary>
		/// Indique si le contractant a un co-contractant
		/// </summary>
		public bool EstCoContractant
		{
			get { return _EstCoContractant; }
			set { _EstCoContractant = value; NotifyOfPropertyChange(() => EstCoContractant); }
		}

		/// <summary>
		/// Indique si le CoContractant est désactivable.
		/// </summary>
		public bool EstCoContractantDesactivable
		{
			get => _EstCoContractantDesactivable;
			set
			{
				_EstCoContractantDesactivable = value;
				NotifyOfPropertyChange(() => EstCoContractantDesactivable);
			}
		}

		/// <summary>
		/// Indique si le cocontractant dirigeant est Actif
		/// </summary>
		public bool EstCoContractantDirigeantActif
		{
			get { return _EstCoContractantDirigeantActif; }
			set { _EstCoContractantDirigeantActif = value; NotifyOfPropertyChange(() => EstCoContractantDirigeantActif); }
		}

		/// <summary>
		/// Indique si la civilité de la caution est Madame
		/// </summary>
		public bool EstMadameCaution
		{
			get { return _EstMadameCaution; }
			set { _EstMadameCaution = value; NotifyOfPropertyChange(() => EstMadameCaution); }
		}

		/// <summary>
		/// Indique si la civilité du cocontractant est madame
		/// </summary>
		public bool EstMadameCoContractant
		{
			get { return _EstMadameCoContractant; }
			set { _EstMadameCoContractant = value; NotifyOfPropertyChange(() => EstMadameCoContractant); }
		}

		/// <summary>
		/// Liste des civilités de la caution
		/// </summary>
		public BindableCollection<Pair<string, string>> ListCivilitesCaution
		{
			get { return _ListCivilitesCaution; }
			set
			{
				_ListCivilitesCaution = value;
				NotifyOfPropertyChange(() => ListCivilitesCaution);
			}
		}

		/// <summary>
		/// Liste des civilités du co-contractant
		/// </summary>
		public BindableCollection<Pair<string, string>> ListCivilitesCoContractant
		{
			get => _ListCivilitesCoContractant;
			set
			{
				_ListCivilitesCoContractant = value;
				NotifyOfPropertyChange(() => ListCivilitesCoContractant);
			}
		}

		/// <summary>
		/// Liste des Situations Familiales de la caution
		/// </summary>
		public BindableCollection<Pair<string, string>> ListSituationFamilialeCaution
		{
			get { return _ListSituationFamilialeCaution; }
			set
			{
				_ListSituationFamilialeCaution = value;
				NotifyOfPropertyChange(() => ListSituationFamilialeCaution);
			}
		}

		/// <summary>
		/// Liste des Situations Familiales du Co-Contractant
		/// </summary>
		public BindableCollection<Pair<string, string>> ListSituationFamilialeCoContractant
		{
			get { return _ListSituationFamilialeCoContractant; }
			set
			{
				_ListSituationFamilialeCoContractant = value;
				NotifyOfPropertyChange(() => ListSituationFamilialeCoContractant);
			}
		}

		/// <summary>
		/// Liste des type de RelationTiers de la caution
		/// </summary>
		public BindableCollection<Pair<string, string>> ListTypeRelationTiersCaution
		{
			get => _ListTypeRelationTiersCaution;
			set
			{
				_ListTypeRelationTiersCaution = value;
				NotifyOfPropertyChange(() => ListTypeRelationTiersCaution);
			}
		}

		/// <summary>
		/// Liste des typeRelationTiers du Cocontractant
		/// </summary>
		public BindableCollection<Pair<string, string>> ListTypeRelationTiersCoContractant
		{
			get { return _ListTypeRelationTiersCoContractant; }
			set
			{
				_ListTypeRelationTiersCoContractant = value;
				NotifyOfPropertyChange(() => ListTypeRelationTiersCoContractant);
			}
		}

		/// <summary>
		/// Liste des type de Tiers de la caution
		/// </summary>
		public BindableCollection<Pair<string, string>> ListTypeTiersCaution
		{
			get => _ListTypeTiersCaution;
			set
			{
				_ListTypeTiersCaution = value;
				NotifyOfPropertyChange(() => ListTypeTiersCaution);
			}
		}

		/// <summary>
		/// Liste des type de Tiers du Cocontractant
		/// </summary>
		public BindableCollection<Pair<string, string>> ListTypeTiersCoContractant
		{
			get { return _ListTypeTiersCoContractant; }
			set
			{
				_ListTypeTiersCoContractant = value;
				NotifyOfPropertyChange(() => ListTypeTiersCoContractant);
			}
		}

		/// <summary>
		/// Indique si on peut modifier ou non la situation familiale de la caution
		/// </summary>
		public bool PeutModifierSituationFamilialeCaution
		{
			get => _PeutModifierSituationFamilialeCaution;
			set
			{
				_PeutModifierSituationFamilialeCaution = value;
				NotifyOfPropertyChange(() => PeutModifierSituationFamilialeCaution);
			}
		}

		/// <summary>
		/// Indique si on peut modifier ou non la situation familiale du cocontractant
		/// </summary>
		public bool PeutModifierSituationFamilialeCoContractant
		{
			get => _PeutModifierSituationFamilialeCoContractant;
			set
			{
				_PeutModifierSituationFamilialeCoContractant = value;
				NotifyOfPropertyChange(() => PeutModifierSituationFamilialeCoContractant);
			}
		}
		#endregion Propriétés de classe

		#region Méthodes de classe

		/// <summary>
		/// Permet d'initialiser le viewModel à partir du model passé en paramètre.
		/// </summary>
		/// <param name="demande">La demande.</param>
		/// <param name="model">Le <see cref="Tiers03Model" /> à utiliser pour l'initialisation.</param>
		protected override void CompleteViewModelCustom(IDemande demande, Tiers03Model model)
		{
			// Liste des civilités
			ListCivilitesCaution = demande.ReferentielDemande.ReferentielCaution.Civilites.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));
			// Each list is rebuilt from the application's own reference data as code/label pairs;
			// the code in First is what TryGet and the mapped Code properties rely on. Relation
			// types are filled before the auto-selection further down, which reads these lists.
			ListTypeRelationTiersCaution = demande.ReferentielDemande.ReferentielCaution.TypeRelationTiers.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));
			ListTypeTiersCaution = demande.ReferentielDemande.ReferentielCaution.TypesContractant.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));
			ListSituationFamilialeCaution = demande.ReferentielDemande.ReferentielCaution.SituationFamiliale.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));

			// The co-borrower's lists come from ReferentielCoContractant rather than the
			// guarantor's reference data, so the two parties can be offered different choices.
			ListCivilitesCoContractant = demande.ReferentielDemande.ReferentielCoContractant.Civilites.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));
			ListTypeRelationTiersCoContractant = demande.ReferentielDemande.ReferentielCoContractant.TypeRelationTiers.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));
			ListTypeTiersCoContractant = demande.ReferentielDemande.ReferentielCoContractant.TypesContractant.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));
			ListSituationFamilialeCoContractant = demande.ReferentielDemande.ReferentielCoContractant.SituationFamiliale.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));

			// indicateurs de civilité
			EstMadameCaution = ReferentielRepository.Civilites.EstMadame(demande.Caution.Civilite);
			// Reads Civilite on both parties without a null check, so CompleteViewModelCustom
			// expects Caution and CoContractant to be present on the application.
			EstMadameCoContractant = ReferentielRepository.Civilites.EstMadame(demande.CoContractant.Civilite);

			// le cocontractant et la caution peuvent-ils être désactivées ?
			EstCoContractantDesactivable = !demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourCoContractant;
			EstCautionDesactivable = !demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourCaution;

			// Indique si le cocontractant est dirigeant et actif en même temps.
			EstCoContractantDirigeantActif = (!demande.CoContractant.EstDirigeant) || (demande.CoContractant.EstDirigeant && demande.CoContractant.EstActive);

			// Dans le cas d'une personne morale on force la sélection du type de contractant 'DIRIGEANT'
			if (ReferentielRepository.TypesContractant.EstEntreprise(demande.Contractant.TypeContractant))
			{
				// For a company contractor the co-borrower's relation type is overwritten with the
				// director relation every time the screen is initialised, whatever was chosen
				// before; the single-entry auto-selection below runs afterwards and replaces it
				// again when the co-borrower list holds exactly one resolvable code.
				demande.CoContractant.TypeRelationTiers = ReferentielRepository.TypesRelationTiers.DIRIGEANT;
			}

			// Initialisation des combos
			if (ListTypeRelationTiersCaution != null && ListTypeRelationTiersCaution.Count == 1)
			{
				// Same rule as for the co-borrower: only a one-entry list whose code TryGet
				// resolves updates the guarantor's relation type; otherwise the current value is
				// kept.
				ITypeRelationTiers caution = null;
				if (ReferentielRepository.TypesRelationTiers.TryGet(ListTypeRelationTiersCaution[0].First, out caution))
				{
					demande.Caution.TypeRelationTiers = caution;
				}
			}
			// With exactly one relation type offered there is no real choice, so it is written
			// straight into the application. Nothing is set when the list is null, empty or has
			// several entries, or when TryGet cannot resolve the code, so the existing value
			// stays.
			if (ListTypeRelationTiersCoContractant != null && ListTypeRelationTiersCoContractant.Count == 1)
			{
				ITypeRelationTiers coContractant = null;
				if (ReferentielRepository.TypesRelationTiers.TryGet(ListTypeRelationTiersCoContractant[0].First, out coContractant))
				{
					demande.CoContractant.TypeRelationTiers = coContractant;
				}
			}
			// Marital status is editable only for an active guarantor who is not in a couple with
			// the contractor. Example: active and not in a couple gives true; in a couple, or
			// inactive, gives false. The conditional operator binds looser than ||, so this equals
			// !(EstEnCoupleAvecContractant || !EstActive).
			PeutModifierSituationFamilialeCaution = demande.Caution.EstEnCoupleAvecContractant || !demande.Caution.EstActive ? false : true;
			// Same rule for the co-borrower: editable only when active and not in a couple with
			// the contractor.
			PeutModifierSituationFamilialeCoContractant = demande.CoContractant.EstEnCoupleAvecContractant || !demande.CoContractant.EstActive ? false : true;
		}

		/// <summary>
		///	Fonction utilisée pour mapper les propriétés de modèle vue avec le modèle donnée.
		/// </summary>
		/// <returns>Une énumeration de <see cref="PropertyMapping"/> qui contient les mapping entre les propriétés.</returns>
		protected override IEnumerable<PropertyMapping> GetMapping()
		{
			//Contractant: PAS DE MAPPING A FAIRE, PAS DE MODIFICATION DEPUIS CET ECRAN

			// Coco
			yield return MapProperty(m => m.CiviliteCodeCoContractant, d => d.CoContractant.Civilite.Code);
			// Mappings go through Code on nested objects (Civilite, RoleTiers, SituationFamiliale,
			// TypeRelationTiers, TypeContractant), so those objects are expected to be set on the
			// co-borrower for the mapping to resolve.
			yield return MapProperty(m => m.EstActifCoContractant, d => d.CoContractant.EstActive);
			yield return MapProperty(m => m.NomCoContractant, d => d.CoContractant.Nom);
			yield return MapProperty(m => m.NomJFCoContractant, d => d.CoContractant.NomJeuneFille);
			yield return MapProperty(m => m.PrenomCoContractant, d => d.CoContractant.Prenom);
			yield return MapProperty(m => m.RoleTiersCodeCoContractant, d => d.CoContractant.RoleTiers.Code);
			yield return MapProperty(m => m.SituationFamilialeCodeCoContractant, d => d.CoContractant.SituationFamiliale.Code);
			yield return MapProperty(m => m.TypeRelationTiersCodeCoContractant, d => d.CoContractant.TypeRelationTiers.Code);
			yield return MapProperty(m => m.TypeTiersCodeCoContractant, d => d.CoContractant.TypeContractant.Code);

			// Attention, ne pas écraser la valeur de 'EstDirigeant' qui a été renseigneé lors d'un autre écran (on ne modifie pas cette valeur sur cet écran)
			yield return MapProperty(m => m.EstDirigeant, d => d.CoContractant.EstDirigeant);

			// Caution
			yield return MapProperty(m => m.CiviliteCodeCaution, d => d.Caution.Civilite.Code);
			// The guarantor mappings mirror the co-borrower ones field for field; a field added to
			// one side usually needs its counterpart on the other.
			yield return MapProperty(m => m.EstActifCaution, d => d.Caution.EstActive);
			yield return MapProperty(m => m.NomCaution, d => d.Caution.Nom);
			yield return MapProperty(m => m.NomJFCaution, d => d.Caution.NomJeuneFille);
			yield return MapProperty(m => m.PrenomCaution, d => d.Caution.Prenom);
			yield return MapProperty(m => m.RoleTiersCodeCaution, d => d.Caution.RoleTiers.Code);
			yield return MapProperty(m => m.SituationFamilialeCodeCaution, d => d.Caution.SituationFamiliale.Code);
			yield return MapProperty(m => m.TypeRelationTiersCodeCaution, d => d.Caution.TypeRelationTiers.Code);
			yield return MapProperty(m => m.TypeTiersCodeCaution, d => d.Caution.TypeContractant.Code);
		}

		#endregion Méthodes de classe
	}
}
