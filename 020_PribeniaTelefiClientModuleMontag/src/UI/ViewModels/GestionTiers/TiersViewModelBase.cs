/*
 * Backs a tiers editing screen. It fills the bound dropdown lists from the request's referentials,
 * derives the person-type and visibility flags, and preselects the address cities, birth cities,
 * RCS city and APE code from the existing tiers. City searches are debounced by one-shot 300 ms
 * timers whose Elapsed handlers query the city referential, while APE and RCS searches run
 * synchronously inside their text setters. Each search keeps a typed text, a result list, a
 * has-result flag and a selected Pair whose First is the code and Second the label. Lost-focus
 * handlers turn that state into a code on Model or clear it, and subclasses choose which setup
 * half runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Timers;
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers
{
	/// <summary>
	/// Generic over the concrete tiers model, which must derive from TiersModelBase and have a
	/// parameterless constructor. The shared code reads and writes address, birth-place, RCS and
	/// APE codes on that model. Derived classes decide, through GereTiersPartie1 and
	/// GereTiersPartie2, whether the first setup half runs (address, APE, type flags) and whether
	/// the second runs (employment lists, professional address, birth places, RCS, family
	/// situation). The same two flags decide which debounce timers the constructor creates.
	/// </summary>
	public abstract class TiersViewModelBase<TTiersModel> : MontageDossierViewModelBase<TTiersModel> where TTiersModel : TiersModelBase, new()
	{
		/// <summary>
		/// Clock used only as the fallback date for the SaisieBeneficiairesEffectifs feature check
		/// when the tariff has no creation date.
		/// </summary>
		private readonly IApplicationDateTime ApplicationDateTime;

		#region variable

		private bool _estCoContractantDirigeantActif;
		private bool _estContratAvecEmployeur;
		private bool _estEtudiant;
		private bool _estParticulier;
		private bool _estPaysEtranger;
		private bool _estPaysEtrangerCivilite;
		private bool _estPaysEtrangerCiviliteDirigeant;
		private bool _estPersonneMorale;
		/// <summary>
		/// Backing field of EstEligibleSaisieBeneficiairesEffectifs. It holds the combined
		/// feature-date and private-company result, not a plain company-type flag.
		/// </summary>
		private bool _estEntreprisePrivee;
		/// <summary>
		/// Starts true, so the screen behaves as for a natural person until
		/// CompleteViewModelTiersPartie1 or CompleteViewModelTiersPartie2 recomputes it from the
		/// contractant type.
		/// </summary>
		private bool _estPersonnePhysique = true;
		private bool _estPersonnePhysiqueNonSalarie;
		private bool _estRechercheVilleAccessibleCivilite;
		private bool _estRechercheVilleAccessibleCiviliteDirigeant;
		/// <summary>
		/// State of the APE search used when EstPersonneMorale is true: has-result flag, result
		/// list, selected pair and typed text, which starts empty.
		/// </summary>
		private bool _gestionRechercheCodeAPEEntrepriseAResultat;
		private BindableCollection<Pair<string, string>> _gestionRechercheCodeAPEEntrepriseListeResultat;
		private Pair<string, string> _gestionRechercheCodeAPEEntrepriseResultatSelectionne;
		private string _gestionRechercheCodeAPEEntrepriseTexteRecherche = string.Empty;
		/// <summary>
		/// The same four pieces for the APE search used when EstPersonnePhysiqueNonSalarie is true.
		/// Both searches end by writing the same Model.CodeAPECode.
		/// </summary>
		private bool _gestionRechercheCodeAPEPPNSAResultat;
		private BindableCollection<Pair<string, string>> _gestionRechercheCodeAPEPPNSListeResultat;
		private Pair<string, string> _gestionRechercheCodeAPEPPNSResultatSelectionne;
		private string _gestionRechercheCodeAPEPPNSTexteRecherche = string.Empty;
		/// <summary>
		/// Professional-address city search: has-result flag, whether searching is allowed, result
		/// list, selection, typed text and debounce timer. The text starts null, and the timer
		/// exists only when GereTiersPartie2 is true.
		/// </summary>
		private bool _gestionRechercheVilleAdresseProfessionnelleAResultat;
		private bool _gestionRechercheVilleAdresseProfessionnelleEstRechercheAccessible;
		private BindableCollection<Pair<string, string>> _gestionRechercheVilleAdresseProfessionnelleListeResultat;
		private Pair<string, string> _gestionRechercheVilleAdresseProfessionnelleResultatSelectionne;
		private string _gestionRechercheVilleAdresseProfessionnelleTexteRecherche;
		private Timer _gestionRechercheVilleAdresseProfessionnelleTimer;
		/// <summary>
		/// Tiers-address city search with the same layout; its timer exists only when
		/// GereTiersPartie1 is true.
		/// </summary>
		private bool _gestionRechercheVilleAdresseTiersAResultat;
		private bool _gestionRechercheVilleAdresseTiersEstRechercheAccessible;
		private BindableCollection<Pair<string, string>> _gestionRechercheVilleAdresseTiersListeResultat;
		private Pair<string, string> _gestionRechercheVilleAdresseTiersResultatSelectionne;
		private string _gestionRechercheVilleAdresseTiersTexteRecherche;
		private Timer _gestionRechercheVilleAdresseTiersTimer;
		/// <summary>
		/// Show whether the birth-city, director birth-city and RCS dropdowns have results to
		/// offer. Only the matching search methods set them.
		/// </summary>
		private bool _hasItemsVilleNaissance;
		private bool _hasItemsVilleNaissanceDirigeant;
		private bool _hasItemsVilleRCSCode;
		/// <summary>
		/// Dropdown sources of code/label pairs, First being the code and Second the label. Most
		/// are rebuilt from the referentials during CompleteViewModelCustom, and the three city
		/// lists are refilled by their searches.
		/// </summary>
		private BindableCollection<Pair<string, string>> _listCivilites;
		private BindableCollection<Pair<string, string>> _listFormeJuridique;
		private BindableCollection<Pair<string, string>> _listPays;
		private BindableCollection<Pair<string, string>> _ListPaysResidenceFiscale;
		private BindableCollection<Pair<string, string>> _listPaysNaissance;
		private BindableCollection<Pair<string, string>> _listPaysNaissanceDirigeant;
		private BindableCollection<Pair<string, string>> _listPaysNationalite;
		private BindableCollection<Pair<string, string>> _listPaysImmatriculation;
		private BindableCollection<Pair<string, string>> _listSitFamiliale;
		private BindableCollection<Pair<string, string>> _listSituationFamiliale;
		private BindableCollection<Pair<string, string>> _listSituationImmobiliere;
		private BindableCollection<Pair<string, string>> _listTypeContrat;
		private BindableCollection<Pair<string, string>> _listTypeProfession;
		private BindableCollection<Pair<string, string>> _listTypeSecteur;
		private BindableCollection<Pair<string, string>> _listTypeTiers;
		private BindableCollection<Pair<string, string>> _listVilleNaissance;
		private BindableCollection<Pair<string, string>> _listVilleNaissanceDirigeant;
		private BindableCollection<Pair<string, string>> _listVilleRCS;
		private bool _peutAfficherInformationsDematClient;
		private bool _peutModifierSituationFamiliale;
		/// <summary>
		/// One-shot debounce timers for the two birth-city boxes, created only when
		/// GereTiersPartie2 is true.
		/// </summary>
		private Timer _timerVilleNaissanceAutoComplete;
		private Timer _timerVilleNaissanceDirigeantAutoComplete;
		/// <summary>
		/// Debounce interval in milliseconds shared by all four timers. Each text change restarts
		/// the countdown, so a search runs only after input pauses for 300 ms.
		/// </summary>
		private int timerAutocomplete = 300;
		private string _titleSection;
		/// <summary>
		/// Selected birth-city, director birth-city and RCS pairs with their typed texts. Assigning
		/// a PreSaisie pair copies its label into the matching text field.
		/// </summary>
		private Pair<string, string> _villeNaissanceDirigeantPreSaisie;
		private string _villeNaissanceAutoComplete = string.Empty;
		private string _villeNaissanceDirigeantAutoComplete = string.Empty;
		private Pair<string, string> _villeNaissancePreSaisie;
		private string _villeRCSCodeAutoComplete = string.Empty;
		private Pair<string, string> _villeRCSPreSaisie;
		#endregion variable

		#region Getter/Setter

		public bool EstCoContractantDirigeantActif
		{
			get
			{
				return _estCoContractantDirigeantActif;
			}
			set
			{
				_estCoContractantDirigeantActif = value;

				NotifyOfPropertyChange(() => EstCoContractantDirigeantActif);
			}
		}

		public bool EstContratAvecEmployeur
		{
			get
			{
				return _estContratAvecEmployeur;
			}
			set
			{
				_estContratAvecEmployeur = value;

				NotifyOfPropertyChange(() => EstContratAvecEmployeur);
			}
		}

		public bool EstEtudiant
		{
			get
			{
				return _estEtudiant;
			}
			set
			{
				_estEtudiant = value;

				NotifyOfPropertyChange(() => EstEtudiant);
			}
		}

		public bool EstParticulier
		{
			get
			{
				return _estParticulier;
			}
			set
			{
				_estParticulier = value;

				NotifyOfPropertyChange(() => EstParticulier);
			}
		}

		public bool EstPaysEtranger
		{
			get
			{
				return _estPaysEtranger;
			}
			set
			{
				_estPaysEtranger = value;

				NotifyOfPropertyChange(() => EstPaysEtranger);
			}
		}

		public bool EstPaysEtrangerCivilite
		{
			get
			{
				return _estPaysEtrangerCivilite;
			}
			set
			{
				_estPaysEtrangerCivilite = value;

				NotifyOfPropertyChange(() => EstPaysEtrangerCivilite);
			}
		}

		public bool EstPaysEtrangerCiviliteDirigeant
		{
			get
			{
				return _estPaysEtrangerCiviliteDirigeant;
			}
			set
			{
				_estPaysEtrangerCiviliteDirigeant = value;

				NotifyOfPropertyChange(() => EstPaysEtrangerCiviliteDirigeant);
			}
		}

		public bool EstPersonneMorale
		{
			get
			{
				return _estPersonneMorale;
			}
			set
			{
				_estPersonneMorale = value;

				NotifyOfPropertyChange(() => EstPersonneMorale);
			}
		}

		/// <summary>
		/// Exposed under this name but stored in _estEntreprisePrivee. Both setup halves set it
		/// true only when the SaisieBeneficiairesEffectifs feature is active at the tariff date and
		/// the contractant type is a private company.
		/// </summary>
		public bool EstEligibleSaisieBeneficiairesEffectifs
		{
			get
			{
				return _estEntreprisePrivee;
			}
			set
			{
				_estEntreprisePrivee = value;

				NotifyOfPropertyChange(() => EstEligibleSaisieBeneficiairesEffectifs);
			}
		}

		public bool EstPersonnePhysique
		{
			get
			{
				return _estPersonnePhysique;
			}
			set
			{
				_estPersonnePhysique = value;

				NotifyOfPropertyChange(() => EstPersonnePhysique);
			}
		}

		public bool EstPersonnePhysiqueNonSalarie
		{
			get
			{
				return _estPersonnePhysiqueNonSalarie;
			}
			set
			{
				_estPersonnePhysiqueNonSalarie = value;

				NotifyOfPropertyChange(() => EstPersonnePhysiqueNonSalarie);
			}
		}

		public bool EstRechercheVilleAccessibleCivilite
		{
			get
			{
				return _estRechercheVilleAccessibleCivilite;
			}
			set
			{
				_estRechercheVilleAccessibleCivilite = value;

				NotifyOfPropertyChange(() => EstRechercheVilleAccessibleCivilite);
			}
		}

		public bool EstRechercheVilleAccessibleCiviliteDirigeant
		{
			get
			{
				return _estRechercheVilleAccessibleCiviliteDirigeant;
			}
			set
			{
				_estRechercheVilleAccessibleCiviliteDirigeant = value;

				NotifyOfPropertyChange(() => EstRechercheVilleAccessibleCiviliteDirigeant);
			}
		}

		public bool GestionRechercheCodeAPEEntrepriseAResultat
		{
			get
			{
				return _gestionRechercheCodeAPEEntrepriseAResultat;
			}
			set
			{
				_gestionRechercheCodeAPEEntrepriseAResultat = value;

				NotifyOfPropertyChange(() => GestionRechercheCodeAPEEntrepriseAResultat);
			}
		}

		public BindableCollection<Pair<string, string>> GestionRechercheCodeAPEEntrepriseListeResultat
		{
			get
			{
				return _gestionRechercheCodeAPEEntrepriseListeResultat;
			}
			set
			{
				_gestionRechercheCodeAPEEntrepriseListeResultat = value;

				NotifyOfPropertyChange(() => GestionRechercheCodeAPEEntrepriseListeResultat);
			}
		}

		public Pair<string, string> GestionRechercheCodeAPEEntrepriseResultatSelectionne
		{
			get
			{
				return _gestionRechercheCodeAPEEntrepriseResultatSelectionne;
			}
			set
			{
				_gestionRechercheCodeAPEEntrepriseResultatSelectionne = value;
				// Writes the label straight into the backing text field instead of the
				// GestionRechercheCodeAPEEntrepriseTexteRecherche setter, so choosing a result
				// does not start a new APE search. Both properties are then notified so the box
				// shows the chosen label. The incoming pair must be non-null because its Second is
				// read.
				_gestionRechercheCodeAPEEntrepriseTexteRecherche = _gestionRechercheCodeAPEEntrepriseResultatSelectionne.Second;
				NotifyOfPropertyChange(() => GestionRechercheCodeAPEEntrepriseTexteRecherche);
				NotifyOfPropertyChange(() => GestionRechercheCodeAPEEntrepriseResultatSelectionne);
			}
		}

		public string GestionRechercheCodeAPEEntrepriseTexteRecherche
		{
			get
			{
				return _gestionRechercheCodeAPEEntrepriseTexteRecherche;
			}
			set
			{
				_gestionRechercheCodeAPEEntrepriseTexteRecherche = value;
				// Every text change queries the APE referential at once, without the debounce used
				// for city searches, before the binding is notified.
				GestionRechercheCodeAPEChangeCodeAPEEntreprise(value);
				NotifyOfPropertyChange(() => GestionRechercheCodeAPEEntrepriseTexteRecherche);
			}
		}

		public bool GestionRechercheCodeAPEPPNSAResultat
		{
			get
			{
				return _gestionRechercheCodeAPEPPNSAResultat;
			}
			set
			{
				_gestionRechercheCodeAPEPPNSAResultat = value;

				NotifyOfPropertyChange(() => GestionRechercheCodeAPEPPNSAResultat);
			}
		}

		public BindableCollection<Pair<string, string>> GestionRechercheCodeAPEPPNSListeResultat
		{
			get
			{
				return _gestionRechercheCodeAPEPPNSListeResultat;
			}
			set
			{
				_gestionRechercheCodeAPEPPNSListeResultat = value;

				NotifyOfPropertyChange(() => GestionRechercheCodeAPEPPNSListeResultat);
			}
		}

		public Pair<string, string> GestionRechercheCodeAPEPPNSResultatSelectionne
		{
			get
			{
				return _gestionRechercheCodeAPEPPNSResultatSelectionne;
			}
			set
			{
				_gestionRechercheCodeAPEPPNSResultatSelectionne = value;
				// Same as the legal-entity selection: the label goes into the text field without
				// triggering the search.
				_gestionRechercheCodeAPEPPNSTexteRecherche = _gestionRechercheCodeAPEPPNSResultatSelectionne.Second;
				NotifyOfPropertyChange(() => GestionRechercheCodeAPEPPNSTexteRecherche);
				NotifyOfPropertyChange(() => GestionRechercheCodeAPEPPNSResultatSelectionne);
			}
		}

		public string GestionRechercheCodeAPEPPNSTexteRecherche
		{
			get
			{
				return _gestionRechercheCodeAPEPPNSTexteRecherche;
			}
			set
			{
				_gestionRechercheCodeAPEPPNSTexteRecherche = value;
				// Synchronous APE lookup on each change, as for the legal-entity search.
				GestionRechercheCodeAPEChangeCodeAPEPPNS(value);
				NotifyOfPropertyChange(() => GestionRechercheCodeAPEPPNSTexteRecherche);
			}
		}

		public bool GestionRechercheVilleAdresseProfessionnelleAResultat
		{
			get
			{
				return _gestionRechercheVilleAdresseProfessionnelleAResultat;
			}
			set
			{
				_gestionRechercheVilleAdresseProfessionnelleAResultat = value;

				NotifyOfPropertyChange(() => GestionRechercheVilleAdresseProfessionnelleAResultat);
			}
		}

		public bool GestionRechercheVilleAdresseProfessionnelleEstRechercheAccessible
		{
			get
			{
				return _gestionRechercheVilleAdresseProfessionnelleEstRechercheAccessible;
			}
			set
			{
				_gestionRechercheVilleAdresseProfessionnelleEstRechercheAccessible = value;

				NotifyOfPropertyChange(() => GestionRechercheVilleAdresseProfessionnelleEstRechercheAccessible);
			}
		}

		public BindableCollection<Pair<string, string>> GestionRechercheVilleAdresseProfessionnelleListeResultat
		{
			get
			{
				return _gestionRechercheVilleAdresseProfessionnelleListeResultat;
			}
			set
			{
				_gestionRechercheVilleAdresseProfessionnelleListeResultat = value;

				NotifyOfPropertyChange(() => GestionRechercheVilleAdresseProfessionnelleListeResultat);
			}
		}

		public Pair<string, string> GestionRechercheVilleAdresseProfessionnelleResultatSelectionne
		{
			get
			{
				return _gestionRechercheVilleAdresseProfessionnelleResultatSelectionne;
			}
			set
			{
				_gestionRechercheVilleAdresseProfessionnelleResultatSelectionne = value;
				// Sets the backing text directly, so the debounce timer is not restarted and no
				// search follows a selection.
				_gestionRechercheVilleAdresseProfessionnelleTexteRecherche = _gestionRechercheVilleAdresseProfessionnelleResultatSelectionne.Second;
				NotifyOfPropertyChange(() => GestionRechercheVilleAdresseProfessionnelleTexteRecherche);
				NotifyOfPropertyChange(() => GestionRechercheVilleAdresseProfessionnelleResultatSelectionne);
			}
		}

		public string GestionRechercheVilleAdresseProfessionnelleTexteRecherche
		{
			get
			{
				return _gestionRechercheVilleAdresseProfessionnelleTexteRecherche;
			}
			set
			{
				_gestionRechercheVilleAdresseProfessionnelleTexteRecherche = value;
				// This setter does not notify; the view hears of the text only after the timer's
				// handler has searched. Stop followed by Start restarts the one-shot countdown.
				// For example, typing "Lyon" quickly yields one search on the whole word instead
				// of one per letter. The null check skips debouncing when GereTiersPartie2 is
				// false or after OnShutdown.
				if (null != _gestionRechercheVilleAdresseProfessionnelleTimer)
				{
					_gestionRechercheVilleAdresseProfessionnelleTimer.Stop();
					_gestionRechercheVilleAdresseProfessionnelleTimer.Start();
				}
			}
		}

		public bool GestionRechercheVilleAdresseTiersAResultat
		{
			get
			{
				return _gestionRechercheVilleAdresseTiersAResultat;
			}
			set
			{
				_gestionRechercheVilleAdresseTiersAResultat = value;

				NotifyOfPropertyChange(() => GestionRechercheVilleAdresseTiersAResultat);
			}
		}

		public bool GestionRechercheVilleAdresseTiersEstRechercheAccessible
		{
			get
			{
				return _gestionRechercheVilleAdresseTiersEstRechercheAccessible;
			}
			set
			{
				_gestionRechercheVilleAdresseTiersEstRechercheAccessible = value;

				NotifyOfPropertyChange(() => GestionRechercheVilleAdresseTiersEstRechercheAccessible);
			}
		}

		public BindableCollection<Pair<string, string>> GestionRechercheVilleAdresseTiersListeResultat
		{
			get
			{
				return _gestionRechercheVilleAdresseTiersListeResultat;
			}
			set
			{
				_gestionRechercheVilleAdresseTiersListeResultat = value;

				NotifyOfPropertyChange(() => GestionRechercheVilleAdresseTiersListeResultat);
			}
		}

		public Pair<string, string> GestionRechercheVilleAdresseTiersResultatSelectionne
		{
			get
			{
				return _gestionRechercheVilleAdresseTiersResultatSelectionne;
			}
			set
			{
				_gestionRechercheVilleAdresseTiersResultatSelectionne = value;
				_gestionRechercheVilleAdresseTiersTexteRecherche = _gestionRechercheVilleAdresseTiersResultatSelectionne.Second;
				NotifyOfPropertyChange(() => GestionRechercheVilleAdresseTiersTexteRecherche);
				NotifyOfPropertyChange(() => GestionRechercheVilleAdresseTiersResultatSelectionne);
			}
		}

		public string GestionRechercheVilleAdresseTiersTexteRecherche
		{
			get
			{
				return _gestionRechercheVilleAdresseTiersTexteRecherche;
			}
			set
			{
				_gestionRechercheVilleAdresseTiersTexteRecherche = value;
				// Same debounce as the professional address. The timer exists only when
				// GereTiersPartie1 is true and until OnShutdown.
				if (null != _gestionRechercheVilleAdresseTiersTimer)
				{
					_gestionRechercheVilleAdresseTiersTimer.Stop();
					_gestionRechercheVilleAdresseTiersTimer.Start();
				}
			}
		}

		public bool HasItemsVilleNaissance
		{
			get
			{
				return _hasItemsVilleNaissance;
			}
			set
			{
				_hasItemsVilleNaissance = value;

				NotifyOfPropertyChange(() => HasItemsVilleNaissance);
			}
		}

		public bool HasItemsVilleNaissanceDirigeant
		{
			get
			{
				return _hasItemsVilleNaissanceDirigeant;
			}
			set
			{
				_hasItemsVilleNaissanceDirigeant = value;

				NotifyOfPropertyChange(() => HasItemsVilleNaissanceDirigeant);
			}
		}

		public bool HasItemsVilleRCSCode
		{
			get
			{
				return _hasItemsVilleRCSCode;
			}
			set
			{
				_hasItemsVilleRCSCode = value;

				NotifyOfPropertyChange(() => HasItemsVilleRCSCode);
			}
		}

		public BindableCollection<Pair<string, string>> ListCivilites
		{
			get
			{
				return _listCivilites;
			}
			set
			{
				_listCivilites = value;

				NotifyOfPropertyChange(() => ListCivilites);
			}
		}

		public BindableCollection<Pair<string, string>> ListFormeJuridique
		{
			get
			{
				return _listFormeJuridique;
			}
			set
			{
				_listFormeJuridique = value;

				NotifyOfPropertyChange(() => ListFormeJuridique);
			}
		}

		public BindableCollection<Pair<string, string>> ListPays
		{
			get
			{
				return _listPays;
			}
			set
			{
				_listPays = value;

				NotifyOfPropertyChange(() => ListPays);
			}
		}

		public BindableCollection<Pair<string, string>> ListPaysResidenceFiscale
		{
			get
			{
				return _ListPaysResidenceFiscale;
			}
			set
			{
				_ListPaysResidenceFiscale = value;

				NotifyOfPropertyChange(() => ListPaysResidenceFiscale);
			}
		}

		public BindableCollection<Pair<string, string>> ListPaysNaissance
		{
			get
			{
				return _listPaysNaissance;
			}
			set
			{
				_listPaysNaissance = value;

				NotifyOfPropertyChange(() => ListPaysNaissance);
			}
		}

		public BindableCollection<Pair<string, string>> ListPaysNaissanceDirigeant
		{
			get
			{
				return _listPaysNaissanceDirigeant;
			}
			set
			{
				_listPaysNaissanceDirigeant = value;

				NotifyOfPropertyChange(() => ListPaysNaissanceDirigeant);
			}
		}

		public BindableCollection<Pair<string, string>> ListPaysNationalite
		{
			get
			{
				return _listPaysNationalite;
			}
			set
			{
				_listPaysNationalite = value;

				NotifyOfPropertyChange(() => ListPaysNationalite);
			}
		}

		public BindableCollection<Pair<string, string>> ListPaysImmatriculation
		{
			get
			{
				return _listPaysImmatriculation;
			}
			set
			{
				_listPaysImmatriculation = value;

				NotifyOfPropertyChange(() => ListPaysImmatriculation);
			}
		}

		public BindableCollection<Pair<string, string>> ListSitFamiliale
		{
			get
			{
				return _listSitFamiliale;
			}
			set
			{
				_listSitFamiliale = value;

				NotifyOfPropertyChange(() => ListSitFamiliale);
			}
		}

		public BindableCollection<Pair<string, string>> ListSituationFamiliale
		{
			get
			{
				return _listSituationFamiliale;
			}
			set
			{
				_listSituationFamiliale = value;

				NotifyOfPropertyChange(() => ListSituationFamiliale);
			}
		}

		public BindableCollection<Pair<string, string>> ListSituationImmobiliere
		{
			get
			{
				return _listSituationImmobiliere;
			}
			set
			{
				_listSituationImmobiliere = value;

				NotifyOfPropertyChange(() => ListSituationImmobiliere);
			}
		}

		public BindableCollection<Pair<string, string>> ListTypeContrat
		{
			get
			{
				return _listTypeContrat;
			}
			set
			{
				_listTypeContrat = value;

				NotifyOfPropertyChange(() => ListTypeContrat);
			}
		}

		public BindableCollection<Pair<string, string>> ListTypeProfession
		{
			get
			{
				return _listTypeProfession;
			}
			set
			{
				_listTypeProfession = value;

				NotifyOfPropertyChange(() => ListTypeProfession);
			}
		}

		public BindableCollection<Pair<string, string>> ListTypeSecteur
		{
			get
			{
				return _listTypeSecteur;
			}
			set
			{
				_listTypeSecteur = value;

				NotifyOfPropertyChange(() => ListTypeSecteur);
			}
		}

		public BindableCollection<Pair<string, string>> ListTypeTiers
		{
			get
			{
				return _listTypeTiers;
			}
			set
			{
				_listTypeTiers = value;

				NotifyOfPropertyChange(() => ListTypeTiers);
			}
		}

		public BindableCollection<Pair<string, string>> ListVilleNaissance
		{
			get
			{
				return _listVilleNaissance;
			}
			set
			{
				_listVilleNaissance = value;

				NotifyOfPropertyChange(() => ListVilleNaissance);
			}
		}

		public BindableCollection<Pair<string, string>> ListVilleNaissanceDirigeant
		{
			get
			{
				return _listVilleNaissanceDirigeant;
			}
			set
			{
				_listVilleNaissanceDirigeant = value;

				NotifyOfPropertyChange(() => ListVilleNaissanceDirigeant);
			}
		}

		public BindableCollection<Pair<string, string>> ListVilleRCS
		{
			get
			{
				return _listVilleRCS;
			}
			set
			{
				_listVilleRCS = value;

				NotifyOfPropertyChange(() => ListVilleRCS);
			}
		}

		public bool PeutAfficherInformationsDematClient
		{
			get
			{
				return _peutAfficherInformationsDematClient;
			}
			set
			{
				_peutAfficherInformationsDematClient = value;

				NotifyOfPropertyChange(() => PeutAfficherInformationsDematClient);
			}
		}

		public bool PeutModifierSituationFamiliale
		{
			get
			{
				return _peutModifierSituationFamiliale;
			}
			set
			{
				_peutModifierSituationFamiliale = value;

				NotifyOfPropertyChange(() => PeutModifierSituationFamiliale);
			}
		}

		public string TitleSection
		{
			get
			{
				return _titleSection;
			}
			set
			{
				_titleSection = value;

				NotifyOfPropertyChange(() => TitleSection);
			}
		}

		public string VilleNaissanceAutoComplete
		{
			get
			{
				return _villeNaissanceAutoComplete;
			}
			set
			{
				_villeNaissanceAutoComplete = value;
				// There is no null check here, unlike the address setters, so this setter relies
				// on the timer created when GereTiersPartie2 is true. Stop then Start restarts the
				// 300 ms countdown.
				_timerVilleNaissanceAutoComplete.Stop();
				_timerVilleNaissanceAutoComplete.Start();
			}
		}

		public string VilleNaissanceDirigeantAutoComplete
		{
			get
			{
				return _villeNaissanceDirigeantAutoComplete;
			}
			set
			{
				_villeNaissanceDirigeantAutoComplete = value;
				// Relies on the director birth-city timer in the same way.
				_timerVilleNaissanceDirigeantAutoComplete.Stop();
				_timerVilleNaissanceDirigeantAutoComplete.Start();
			}
		}

		public Pair<string, string> VilleNaissanceDirigeantPreSaisie
		{
			get
			{
				return _villeNaissanceDirigeantPreSaisie;
			}
			set
			{
				_villeNaissanceDirigeantPreSaisie = value;
				// Copies the label into the backing field, bypassing the setter, so the timer is
				// not restarted. Both properties are then notified.
				_villeNaissanceDirigeantAutoComplete = _villeNaissanceDirigeantPreSaisie.Second;
				NotifyOfPropertyChange(() => VilleNaissanceDirigeantAutoComplete);
				NotifyOfPropertyChange(() => VilleNaissanceDirigeantPreSaisie);
			}
		}

		public Pair<string, string> VilleNaissancePreSaisie
		{
			get
			{
				return _villeNaissancePreSaisie;
			}
			set
			{
				_villeNaissancePreSaisie = value;
				// Same bypass for the tiers birth city: a preselection never triggers a search.
				_villeNaissanceAutoComplete = _villeNaissancePreSaisie.Second;
				NotifyOfPropertyChange(() => VilleNaissanceAutoComplete);
				NotifyOfPropertyChange(() => VilleNaissancePreSaisie);
			}
		}

		public string VilleRCSCodeAutoComplete
		{
			get
			{
				return _villeRCSCodeAutoComplete;
			}
			set
			{
				_villeRCSCodeAutoComplete = value;
				// Unlike the city searches, RCS lookup is not debounced: ChangeVilleRCS runs
				// synchronously on every change.
				ChangeVilleRCS(value);
				NotifyOfPropertyChange(() => VilleRCSCodeAutoComplete);
			}
		}

		public Pair<string, string> VilleRCSPreSaisie
		{
			get
			{
				return _villeRCSPreSaisie;
			}
			set
			{
				_villeRCSPreSaisie = value;
				// Writes the label to the backing field, so ChangeVilleRCS is not called for a
				// preselection.
				_villeRCSCodeAutoComplete = _villeRCSPreSaisie.Second;
				NotifyOfPropertyChange(() => VilleRCSCodeAutoComplete);
				NotifyOfPropertyChange(() => VilleRCSPreSaisie);
			}
		}

		/// <summary>
		/// Handles the APE box losing focus by routing to the legal-entity or non-salaried check
		/// according to the current flags. Nothing happens before Model is set, and a tiers that is
		/// neither type keeps its Model.CodeAPECode untouched.
		/// </summary>
		public void GestionRechercheCodeAPELostFocus()
		{
			if (null == Model)
			{
				return;
			}

			if (EstPersonneMorale)
			{
				GestionRechercheCodeAPELostFocusEntreprise();
			}
			else if (EstPersonnePhysiqueNonSalarie)
			{
				GestionRechercheCodeAPELostFocusPPNS();
			}
		}

		/// <summary>
		/// Dispatches on the key passed by the view, "adresseTiers" or "adresseProfessionnelle".
		/// Any other key, null included, does nothing.
		/// </summary>
		public void GestionRechercheVilleLostFocus(string adresseType)
		{
			switch (adresseType)
			{
				case "adresseTiers":
					GestionRechercheVilleAdresseTiersLostFocus();
					break;

				case "adresseProfessionnelle":
					GestionRechercheVilleAdresseProfessionnelleLostFocus();
					break;
			}
		}

		public void OnLostFocusRadComboBoxVilleNaissance()
		{
			if (null == Model)
			{
				return;
			}

			// When text is present and exactly one candidate is listed, that candidate is
			// selected. The selection also replaces the typed text with its label, so the check
			// below then passes.
			if (!string.IsNullOrEmpty(VilleNaissanceAutoComplete) && null != ListVilleNaissance && 1 == ListVilleNaissance.Count)
			{
				VilleNaissancePreSaisie = ListVilleNaissance[0];
			}
			// The current selection's code is copied first and then validated. Text, code and
			// label must all be non-empty, and the label must contain the text (ordinal,
			// case-sensitive). Example: "Lyon 69001" was selected earlier and "Paris" is now typed
			// with several results; the old code is copied, then rejected, so code and text are
			// both emptied.
			Model.VilleNaissanceCode = VilleNaissancePreSaisie.First;
			if (string.IsNullOrEmpty(VilleNaissanceAutoComplete) || string.IsNullOrEmpty(Model.VilleNaissanceCode) || null == VilleNaissancePreSaisie.Second || !VilleNaissancePreSaisie.Second.Contains(VilleNaissanceAutoComplete))
			{
				Model.VilleNaissanceCode = string.Empty;
				// Clearing through the property restarts the birth-city timer. Its handler then
				// skips the search because the text is empty.
				VilleNaissanceAutoComplete = string.Empty;
				NotifyOfPropertyChange(() => Model.VilleNaissanceCode);
				NotifyOfPropertyChange(() => VilleNaissanceAutoComplete);
			}
		}

		public void OnLostFocusRadComboBoxVilleNaissanceDirigeant()
		{
			if (null == Model)
			{
				return;
			}

			// Same single-candidate selection and validation for the director's birth city,
			// writing Model.DirigeantVilleNaissanceCode.
			if (!string.IsNullOrEmpty(VilleNaissanceDirigeantAutoComplete) && null != ListVilleNaissanceDirigeant && 1 == ListVilleNaissanceDirigeant.Count)
			{
				VilleNaissanceDirigeantPreSaisie = ListVilleNaissanceDirigeant[0];
			}
			Model.DirigeantVilleNaissanceCode = VilleNaissanceDirigeantPreSaisie.First;
			if (string.IsNullOrEmpty(VilleNaissanceDirigeantAutoComplete) || string.IsNullOrEmpty(Model.DirigeantVilleNaissanceCode) || null == VilleNaissanceDirigeantPreSaisie.Second || !VilleNaissanceDirigeantPreSaisie.Second.Contains(VilleNaissanceDirigeantAutoComplete))
			{
				Model.DirigeantVilleNaissanceCode = string.Empty;
				VilleNaissanceDirigeantAutoComplete = string.Empty;
				NotifyOfPropertyChange(() => Model.DirigeantVilleNaissanceCode);
				NotifyOfPropertyChange(() => VilleNaissanceDirigeantAutoComplete);
			}
		}

		public void OnLostFocusRadComboBoxVilleRCS()
		{
			if (null == Model)
			{
				return;
			}

			// Same check for the RCS city. Clearing through VilleRCSCodeAutoComplete calls
			// ChangeVilleRCS, which returns at once on an empty string.
			if (!string.IsNullOrEmpty(VilleRCSCodeAutoComplete) && null != ListVilleRCS && 1 == ListVilleRCS.Count)
			{
				VilleRCSPreSaisie = ListVilleRCS[0];
			}
			Model.VilleRCSCode = VilleRCSPreSaisie.First;
			if (string.IsNullOrEmpty(VilleRCSCodeAutoComplete) || string.IsNullOrEmpty(Model.VilleRCSCode) || null == VilleRCSPreSaisie.Second || !VilleRCSPreSaisie.Second.Contains(VilleRCSCodeAutoComplete))
			{
				Model.VilleRCSCode = string.Empty;
				VilleRCSCodeAutoComplete = string.Empty;
				NotifyOfPropertyChange(() => Model.VilleRCSCode);
				NotifyOfPropertyChange(() => VilleRCSCodeAutoComplete);
			}
		}

		#endregion Getter/Setter

		#region Command & methode

		/// <summary>
		/// Birth-city search run by the timer. It stops, leaving the previous list in place, when
		/// searching is not allowed (foreign country or disconnected) or the text is empty.
		/// </summary>
		private void ChangeVilleNaissance(string recherche)
		{
			if (false == EstRechercheVilleAccessibleCivilite || string.IsNullOrEmpty(recherche))
			{
				return;
			}

			var result = RechercheVille(recherche, true);
			// True only with at least one result, a text different from the selected label, and a
			// set Model. The label comparison keeps the list closed right after a selection.
			HasItemsVilleNaissance = 1 <= result.Count() && VilleNaissanceAutoComplete != VilleNaissancePreSaisie.Second && null != Model;
			// The list is replaced even when the flag is false. Code becomes First and the commune
			// label with postal code becomes Second.
			ListVilleNaissance = result.ToBindableCollection(t => new Pair<string, string>(t.Code, t.LibelleCommuneWithCodePostal));
		}

		/// <summary>
		/// Director counterpart of ChangeVilleNaissance, guarded by the director's accessibility
		/// flag.
		/// </summary>
		private void ChangeVilleNaissanceDirigeant(string recherche)
		{
			if (false == EstRechercheVilleAccessibleCiviliteDirigeant || string.IsNullOrEmpty(recherche))
			{
				return;
			}

			var result = RechercheVille(recherche, true);
			HasItemsVilleNaissanceDirigeant = 1 <= result.Count() && VilleNaissanceDirigeantAutoComplete != VilleNaissanceDirigeantPreSaisie.Second && null != Model;
			ListVilleNaissanceDirigeant = result.ToBindableCollection(t => new Pair<string, string>(t.Code, t.LibelleCommuneWithCodePostal));
		}

		/// <summary>
		/// RCS search. The only guard is empty text: there is no minimum length and no country or
		/// connection check. Labels come from Libelle rather than the commune-with-postal-code
		/// label.
		/// </summary>
		private void ChangeVilleRCS(string recherche)
		{
			if (string.IsNullOrEmpty(recherche))
			{
				return;
			}

			var result = ReferentielRepository.VillesRCS.GetTop25ByValue(recherche).ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));
			HasItemsVilleRCSCode = 1 <= result.Count && VilleRCSCodeAutoComplete != VilleRCSPreSaisie.Second && null != Model;
			ListVilleRCS = result;
		}

		/// <summary>
		/// Sealed, so subclasses extend it only through CompleteViewModelTiersCustom. Order:
		/// country lists, tiers extraction, EstParticulier, the optional first and second halves,
		/// then the custom hook, which sees and may override everything set before it.
		/// </summary>
		protected sealed override void CompleteViewModelCustom(IDemande demande, TTiersModel model)
		{
			#region Initialisation des combobox

			// Five country dropdowns are each filled from the same Pays referential of the
			// request.
			ListPays = demande.ReferentielDemande.Pays.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));
			ListPaysResidenceFiscale = demande.ReferentielDemande.Pays.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));
			ListPaysNaissance = demande.ReferentielDemande.Pays.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));
			ListPaysNaissanceDirigeant = demande.ReferentielDemande.Pays.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));
			ListPaysImmatriculation = demande.ReferentielDemande.Pays.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));

			// The subclass picks the tiers of the request this screen edits and its referential.
			// tiers and its TypeContractant are dereferenced directly on the next line, so both
			// must be non-null.
			ExtractTiersEtReferentielTiers(demande, out var tiers, out var referentielTiers);
			EstParticulier = ReferentielRepository.TypesTiers.EstParticulier(tiers.TypeContractant.CodeTypeTiers);

			if (GereTiersPartie1)
			{
				CompleteViewModelTiersPartie1(demande, tiers, referentielTiers, model);
			}

			if (GereTiersPartie2)
			{
				CompleteViewModelTiersPartie2(demande, tiers, referentielTiers, model);
			}

			CompleteViewModelTiersCustom(demande, tiers, referentielTiers, model);
			#endregion Initialisation des combobox
		}

		protected virtual void CompleteViewModelTiersCustom(IDemande demande, ITiers tiers, IReferentielTiers referentielTiers, TTiersModel model)
		{
			
		}

		/// <summary>
		/// First setup half: identity lists, type flags, tiers-address city and APE preselection.
		/// It ends with the director flag for the co-contractant.
		/// </summary>
		private void CompleteViewModelTiersPartie1(IDemande demande, ITiers tiers, IReferentielTiers referentielTiers, TTiersModel model)
		{
			#region Initialisation des combobox

			ListCivilites = referentielTiers.Civilites.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));
			// Offers only the legal forms whose CodeSousTypeTiers equals the contractant's
			// CodeTypeSousTiers. If the type is null the comparison is against null, so only forms
			// with a null sub-type code remain.
			ListFormeJuridique = demande.ReferentielDemande.FormesJuridiques.Where(e => e.CodeSousTypeTiers == tiers?.TypeContractant?.CodeTypeSousTiers).ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));
			ListTypeTiers = referentielTiers.TypesContractant.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));

			// Demat client information is shown only when demande.Utilisateur.EstConcession()
			// returns true.
			PeutAfficherInformationsDematClient = demande.Utilisateur.EstConcession();

			#endregion Initialisation des combobox

			// These checks use null-conditional access, so a missing contractant type passes null
			// to the referential.
			EstPersonnePhysique = ReferentielRepository.TypesTiers.EstPersonnePhysique(tiers.TypeContractant?.CodeTypeTiers);
			EstPersonneMorale = ReferentielRepository.TypesTiers.EstEntreprise(tiers.TypeContractant?.CodeTypeTiers);

			// The feature is checked at the tariff's creation date, or at ApplicationDateTime.Now
			// when that date is null, and the contractant type must also be a private company.
			// CompleteViewModelTiersPartie2 repeats the same expression, so with both halves the
			// value is computed twice from the same inputs.
			EstEligibleSaisieBeneficiairesEffectifs = ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParDate.SaisieBeneficiairesEffectifs, demande.Tarif.DateCreation ?? ApplicationDateTime.Now)
																		 && ReferentielRepository.TypesContractant.EstEntreprisePrivee(tiers.TypeContractant);

			EstPersonnePhysiqueNonSalarie = ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(tiers.TypeContractant?.CodeTypeTiers);

			model.EstMadame = ReferentielRepository.Civilites.EstMadame(tiers.Civilite);

			#region Pays

			// Accessibility must be set first, since the branch below reads it. The helper also
			// writes AdresseEstPaysEtranger onto the model.
			GestionRechercheVilleAdresseTiersAccessibilite(tiers.Adresse.Pays.Code, ref model);

			if (GestionRechercheVilleAdresseTiersEstRechercheAccessible && null != tiers.Adresse.Ville)
			{
				// Assigning the selection copies the label into the search text without restarting
				// the timer. Otherwise the text is emptied through its setter, which restarts the
				// timer; its search then returns early on the empty text.
				GestionRechercheVilleAdresseTiersResultatSelectionne = new Pair<string, string>(tiers.Adresse.Ville.Code, tiers.Adresse.Ville.LibelleCommuneWithCodePostal);
			}
			else
			{
				GestionRechercheVilleAdresseTiersTexteRecherche = string.Empty;
				GestionRechercheVilleAdresseTiersListeResultat = new BindableCollection<Pair<string, string>>();
			}

			#endregion Pays

			#region CodeAPE

			// Without an APE code on the tiers nothing is preselected. Otherwise the code goes to
			// the legal-entity or non-salaried search according to the flags computed above. A
			// tiers that is neither leaves both searches as they were.
			if (null != tiers.CodeApe)
			{
				var codeApeSelectionne = new Pair<string, string>(tiers.CodeApe.Code, tiers.CodeApe.ValueWithLibelle);

				if (EstPersonneMorale)
				{
					GestionRechercheCodeAPEEntrepriseResultatSelectionne = codeApeSelectionne;
				}
				else if (EstPersonnePhysiqueNonSalarie)
				{
					GestionRechercheCodeAPEPPNSResultatSelectionne = codeApeSelectionne;
				}
			}
			#endregion CodeAPE

			// True only when the request's co-contractant is both director and active;
			// demande.CoContractant must be non-null.
			EstCoContractantDirigeantActif = demande.CoContractant.EstDirigeant && demande.CoContractant.EstActive;
		}

		/// <summary>
		/// Second setup half: employment lists, single-choice presets, type flags, professional
		/// address, the two birth places, RCS city and the family-situation permission.
		/// </summary>
		private void CompleteViewModelTiersPartie2(IDemande demande, ITiers tiers, IReferentielTiers referentielTiers, TTiersModel model)
		{
			#region Initialisation des combobox

			// ListTypeTiers and ListCivilites are rebuilt here as well, so when both halves run
			// these lists replace the ones built in the first half.
			ListTypeTiers = referentielTiers.TypesContractant.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));
			ListTypeContrat = referentielTiers.ContratsTravail.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));

			// When demande.Utilisateur.EstAgence() is false, the contract type with code "190" is
			// removed. IndexOf returns -1 when it is absent, and the list is then left as is.
			if (!demande.Utilisateur.EstAgence())
			{
				var indexPoleEmploi = ListTypeContrat.IndexOf(pair => pair.First == "190");
				if (indexPoleEmploi != -1)
				{
					ListTypeContrat.RemoveAt(indexPoleEmploi);
				}
			}

			ListTypeProfession = referentielTiers.Professions.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));

			// Same rule for the profession list and code "380".
			if (!demande.Utilisateur.EstAgence())
			{
				var indexEtudiant = ListTypeProfession.IndexOf(pair => pair.First == "380");
				if (indexEtudiant != -1)
				{
					ListTypeProfession.RemoveAt(indexEtudiant);
				}
			}

			ListTypeSecteur = referentielTiers.Secteurs.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));

			ListPaysNationalite = demande.ReferentielDemande.Pays.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));

			ListSituationFamiliale = referentielTiers.SituationFamiliale.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));

			// Concession users and external multi-site users get every SituationImmobiliere entry
			// except the one with code "A". All other users get the full list.
			if (demande.Utilisateur.IsUtilisateurConcession() || demande.Utilisateur.IsUtilisateurExterneMultiSite())
			{
				ListSituationImmobiliere = demande.ReferentielDemande.SituationImmobiliere.Where(s => s.Code != "A")
					.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));
			}
			else
			{
				ListSituationImmobiliere = demande.ReferentielDemande.SituationImmobiliere.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));
			}

			ListCivilites = referentielTiers.Civilites.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));

			#endregion Initialisation des combobox

			#region Selection des combobox

			// When a filtered list has exactly one entry, the matching referential object is
			// written onto the tiers itself, not onto the model, so the single choice is preset.
			// Example: if removing "190" leaves one contract type, that type becomes
			// tiers.ContratTravail.
			if (ListTypeContrat != null && 1 == ListTypeContrat.Count)
			{
				tiers.ContratTravail = ReferentielRepository.ContratTravails.Get(ListTypeContrat[0].First);
			}

			if (null != ListTypeProfession && 1 == ListTypeProfession.Count)
			{
				tiers.Profession = ReferentielRepository.Professions.Get(ListTypeProfession[0].First);
			}

			if (null != ListTypeSecteur && 1 == ListTypeSecteur.Count)
			{
				tiers.SecteurActivite = ReferentielRepository.SecteursActivite.Get(ListTypeSecteur[0].First);
			}

			#endregion Selection des combobox

			// Type flags are recomputed from the same code as in the first half, so either half
			// alone leaves them set.
			var codeTypeTiers = tiers.TypeContractant?.CodeTypeTiers;
			EstPersonnePhysique = ReferentielRepository.TypesTiers.EstPersonnePhysique(codeTypeTiers);
			EstParticulier = ReferentielRepository.TypesTiers.EstParticulier(codeTypeTiers);
			EstPersonneMorale = ReferentielRepository.TypesTiers.EstEntreprise(codeTypeTiers);

			EstEligibleSaisieBeneficiairesEffectifs = ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParDate.SaisieBeneficiairesEffectifs, demande.Tarif.DateCreation ?? ApplicationDateTime.Now)
																			  && ReferentielRepository.TypesContractant.EstEntreprisePrivee(tiers.TypeContractant);

			EstPersonnePhysiqueNonSalarie = ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(codeTypeTiers);

			// Evaluated after the single-entry presets above, so a contract type set there is
			// taken into account.
			EstContratAvecEmployeur = ReferentielRepository.ContratTravails.EstContratTravailAvecEmployeur(tiers.ContratTravail);

			// Read from the co-contractant's civility, not the edited tiers.
			model.DirigeantEstMadame = ReferentielRepository.Civilites.EstMadame(demande.CoContractant.Civilite);

			#region Pays

			// Same pattern as the tiers address: the foreign flag goes onto the model,
			// accessibility is set, then the city is preselected or the search is emptied.
			GereRechercheVilleAccessiblePourAdresseProfessionnelle(tiers.AdresseProfessionnelle.Pays.Code, ref model);

			if (GestionRechercheVilleAdresseProfessionnelleEstRechercheAccessible && null != tiers.AdresseProfessionnelle.Ville)
			{
				GestionRechercheVilleAdresseProfessionnelleResultatSelectionne = new Pair<string, string>(tiers.AdresseProfessionnelle.Ville.Code, tiers.AdresseProfessionnelle.Ville.LibelleCommuneWithCodePostal);
			}
			else
			{
				GestionRechercheVilleAdresseProfessionnelleTexteRecherche = string.Empty;
				GestionRechercheVilleAdresseProfessionnelleListeResultat = new BindableCollection<Pair<string, string>>();
			}

			#endregion Pays

			#region Lieu naissance

			// The birth-city search is allowed only for France while connected. A known birth city
			// is preselected. Otherwise the text is emptied through VilleNaissanceAutoComplete,
			// which restarts its timer, and that search stops on the empty text.
			GereRechercheVilleAccessibleCivilite(tiers.LieuNaissance.Pays.Code);

			if (EstRechercheVilleAccessibleCivilite && null != tiers.LieuNaissance.Ville)
			{
				VilleNaissancePreSaisie = new Pair<string, string>(tiers.LieuNaissance.Ville.Code, tiers.LieuNaissance.Ville.LibelleCommuneWithCodePostal);
			}
			else
			{
				VilleNaissanceAutoComplete = string.Empty;
				ListVilleNaissance = new BindableCollection<Pair<string, string>>();
			}
			#endregion Lieu naissance

			#region Lieu naissance Dirigeant
			// Director birth place comes from the request's co-contractant and follows the same
			// pattern with its own timer.
			GereRechercheVilleAccessibleCiviliteDirigeant(demande.CoContractant.LieuNaissance.Pays.Code);

			if (EstRechercheVilleAccessibleCiviliteDirigeant && null != demande.CoContractant.LieuNaissance.Ville)
			{
				VilleNaissanceDirigeantPreSaisie = new Pair<string, string>(demande.CoContractant.LieuNaissance.Ville.Code, demande.CoContractant.LieuNaissance.Ville.LibelleCommuneWithCodePostal);
			}
			else
			{
				VilleNaissanceDirigeantAutoComplete = string.Empty;
				ListVilleNaissanceDirigeant = new BindableCollection<Pair<string, string>>();
			}
			#endregion Lieu naissance Dirigeant

			#region VilleRCS

			// The RCS city is preselected only when the tiers has one; otherwise the RCS search
			// state is left untouched.
			if (null != tiers.VilleRCS)
			{
				VilleRCSPreSaisie = new Pair<string, string>(tiers.VilleRCS.Code, tiers.VilleRCS.Libelle);
			}
			#endregion VilleRCS

			#region MAJ demande

			// A contractant can always change the family situation. A co-contractant or caution
			// can only when not in a couple with the contractant. Any other role leaves the
			// current value, false unless set earlier.
			if (ReferentielRepository.RolesTiers.EstContractant(tiers.RoleTiers))
			{
				PeutModifierSituationFamiliale = true;
			}
			else if (ReferentielRepository.RolesTiers.EstCoContractant(tiers.RoleTiers))
			{
				PeutModifierSituationFamiliale = !demande.CoContractant.EstEnCoupleAvecContractant;
			}
			else if (ReferentielRepository.RolesTiers.EstCaution(tiers.RoleTiers))
			{
				PeutModifierSituationFamiliale = !demande.Caution.EstEnCoupleAvecContractant;
			}
			#endregion MAJ demande
		}

		/// <summary>
		/// Override called by the base class. It re-derives all four city-search accessibilities
		/// from the country codes currently in Model. The helpers read the inherited
		/// disconnected-mode flag, so the result follows that flag at call time.
		/// </summary>
		protected override void GereDeconnection()
		{
			if (null == Model)
			{
				return;
			}

			// The helpers take the model by ref only to set its foreign-country flags; they never
			// reassign it.
			var model = Model;
			GestionRechercheVilleAdresseTiersAccessibilite(Model.AdressePaysCode, ref model);
			GereRechercheVilleAccessiblePourAdresseProfessionnelle(Model.AdresseProfessionnellePaysCode, ref model);
			GereRechercheVilleAccessibleCivilite(Model.PaysNaissanceCode);
			GereRechercheVilleAccessibleCiviliteDirigeant(Model.DirigeantPaysNaissanceCode);
		}

		/// <summary>
		/// The foreign flag is the negation of EstFrance, and searching is allowed only for France
		/// while not disconnected. Example: a foreign code gives EstPaysEtrangerCivilite true with
		/// search off; France while disconnected gives false and search still off.
		/// </summary>
		private void GereRechercheVilleAccessibleCivilite(string codePays)
		{
			EstPaysEtrangerCivilite = !ReferentielRepository.Pays.EstFrance(codePays);
			EstRechercheVilleAccessibleCivilite = !EstPaysEtrangerCivilite && false == EstEnModeDeconnecteAuServiceMetierTelefi;
		}

		/// <summary>
		/// Same rule for the director's birth country.
		/// </summary>
		private void GereRechercheVilleAccessibleCiviliteDirigeant(string codePays)
		{
			EstPaysEtrangerCiviliteDirigeant = !ReferentielRepository.Pays.EstFrance(codePays);
			EstRechercheVilleAccessibleCiviliteDirigeant = !EstPaysEtrangerCiviliteDirigeant && false == EstEnModeDeconnecteAuServiceMetierTelefi;
		}

		/// <summary>
		/// Unlike the birth-place helpers, the foreign flag is written onto the model rather than
		/// onto a view-model property.
		/// </summary>
		private void GereRechercheVilleAccessiblePourAdresseProfessionnelle(string codePays, ref TTiersModel model)
		{
			model.AdresseProfessionnelleEstPaysEtranger = !ReferentielRepository.Pays.EstFrance(codePays);
			GestionRechercheVilleAdresseProfessionnelleEstRechercheAccessible = ReferentielRepository.Pays.EstFrance(codePays) && false == EstEnModeDeconnecteAuServiceMetierTelefi;
		}

		/// <summary>
		/// Identical to GereDeconnection: both recompute accessibility from Model's country codes
		/// and the current disconnected-mode flag.
		/// </summary>
		protected override void GereReconnection()
		{
			if (null == Model)
			{
				return;
			}

			var model = Model;

			GestionRechercheVilleAdresseTiersAccessibilite(Model.AdressePaysCode, ref model);

			GereRechercheVilleAccessiblePourAdresseProfessionnelle(Model.AdresseProfessionnellePaysCode, ref model);

			GereRechercheVilleAccessibleCivilite(Model.PaysNaissanceCode);

			GereRechercheVilleAccessibleCiviliteDirigeant(Model.DirigeantPaysNaissanceCode);
		}

		/// <summary>
		/// Synchronous APE lookup by value. Empty text leaves the previous list and flag. The
		/// has-result flag also needs the text to differ from the selected label, so the list stays
		/// closed after a selection.
		/// </summary>
		private void GestionRechercheCodeAPEChangeCodeAPEEntreprise(string recherche)
		{
			if (!string.IsNullOrEmpty(recherche))
			{
				var result = ReferentielRepository.CodesAPE.GetTop25ByValue(recherche).ToBindableCollection(e => new Pair<string, string>(e.Code, e.ValueWithLibelle));
				GestionRechercheCodeAPEEntrepriseAResultat = 1 <= result.Count && !GestionRechercheCodeAPEEntrepriseTexteRecherche.Equals(GestionRechercheCodeAPEEntrepriseResultatSelectionne.Second) && null != Model;
				GestionRechercheCodeAPEEntrepriseListeResultat = result;
			}
		}

		/// <summary>
		/// Non-salaried counterpart, with identical logic on its own fields.
		/// </summary>
		private void GestionRechercheCodeAPEChangeCodeAPEPPNS(string recherche)
		{
			if (!string.IsNullOrEmpty(recherche))
			{
				var result = ReferentielRepository.CodesAPE.GetTop25ByValue(recherche).ToBindableCollection(e => new Pair<string, string>(e.Code, e.ValueWithLibelle));
				GestionRechercheCodeAPEPPNSAResultat = 1 <= result.Count && !GestionRechercheCodeAPEPPNSTexteRecherche.Equals(GestionRechercheCodeAPEPPNSResultatSelectionne.Second) && null != Model;
				GestionRechercheCodeAPEPPNSListeResultat = result;
			}
		}

		/// <summary>
		/// Called only after GestionRechercheCodeAPELostFocus has checked Model. Auto-selects a
		/// single result, copies the selected code into Model.CodeAPECode, then clears code and
		/// text unless the label contains the typed text.
		/// </summary>
		private void GestionRechercheCodeAPELostFocusEntreprise()
		{
			if (!string.IsNullOrEmpty(GestionRechercheCodeAPEEntrepriseTexteRecherche) && null != GestionRechercheCodeAPEEntrepriseListeResultat && 1 == GestionRechercheCodeAPEEntrepriseListeResultat.Count)
			{
				GestionRechercheCodeAPEEntrepriseResultatSelectionne = GestionRechercheCodeAPEEntrepriseListeResultat[0];
			}

			Model.CodeAPECode = GestionRechercheCodeAPEEntrepriseResultatSelectionne.First;

			if (string.IsNullOrEmpty(GestionRechercheCodeAPEEntrepriseTexteRecherche) || string.IsNullOrEmpty(Model.CodeAPECode) || null == GestionRechercheCodeAPEEntrepriseResultatSelectionne.Second || !GestionRechercheCodeAPEEntrepriseResultatSelectionne.Second.Contains(GestionRechercheCodeAPEEntrepriseTexteRecherche))
			{
				Model.CodeAPECode = string.Empty;
				// Clearing through the property calls the APE search, which does nothing for empty
				// text.
				GestionRechercheCodeAPEEntrepriseTexteRecherche = string.Empty;
				NotifyOfPropertyChange(() => Model.CodeAPECode);
				NotifyOfPropertyChange(() => GestionRechercheCodeAPEEntrepriseTexteRecherche);
			}
		}

		/// <summary>
		/// Non-salaried counterpart, writing the same Model.CodeAPECode.
		/// </summary>
		private void GestionRechercheCodeAPELostFocusPPNS()
		{
			if (!string.IsNullOrEmpty(GestionRechercheCodeAPEPPNSTexteRecherche) && null != GestionRechercheCodeAPEPPNSListeResultat && 1 == GestionRechercheCodeAPEPPNSListeResultat.Count)
			{
				GestionRechercheCodeAPEPPNSResultatSelectionne = GestionRechercheCodeAPEPPNSListeResultat[0];
			}

			Model.CodeAPECode = GestionRechercheCodeAPEPPNSResultatSelectionne.First;

			if (string.IsNullOrEmpty(GestionRechercheCodeAPEPPNSTexteRecherche) || string.IsNullOrEmpty(Model.CodeAPECode) || null == GestionRechercheCodeAPEPPNSResultatSelectionne.Second || !GestionRechercheCodeAPEPPNSResultatSelectionne.Second.Contains(GestionRechercheCodeAPEPPNSTexteRecherche))
			{
				Model.CodeAPECode = string.Empty;
				GestionRechercheCodeAPEPPNSTexteRecherche = string.Empty;
				NotifyOfPropertyChange(() => Model.CodeAPECode);
				NotifyOfPropertyChange(() => GestionRechercheCodeAPEPPNSTexteRecherche);
			}
		}

		/// <summary>
		/// System.Timers.Timer raises Elapsed on a thread-pool thread when no SynchronizingObject
		/// is set, and none is set here. The search and the notification that follows therefore run
		/// off the UI thread.
		/// </summary>
		private void GestionRechercheVilleAdresseProfessionnelleElapsed(object sender, ElapsedEventArgs e)
		{
			GestionRechercheVilleAdresseProfessionnelleLanceRecherche();
		}

		/// <summary>
		/// Reads the text at fire time, so only the value present after the 300 ms pause is
		/// searched. This is the only place the text property is notified after typing.
		/// </summary>
		private void GestionRechercheVilleAdresseProfessionnelleLanceRecherche()
		{
			if (null == Model)
			{
				return;
			}
			var recherche = GestionRechercheVilleAdresseProfessionnelleTexteRecherche;

			GestionRechercheVilleAdressProfessionnelleChangeVille(recherche);

			NotifyOfPropertyChange(() => GestionRechercheVilleAdresseProfessionnelleTexteRecherche);
		}

		/// <summary>
		/// Same single-result selection and validation as the birth-city handlers, writing
		/// Model.AdresseProfessionnelleVilleCode. Clearing the text restarts the
		/// professional-address timer.
		/// </summary>
		private void GestionRechercheVilleAdresseProfessionnelleLostFocus()
		{
			if (null == Model)
			{
				return;
			}

			if (!string.IsNullOrEmpty(GestionRechercheVilleAdresseProfessionnelleTexteRecherche) && null != GestionRechercheVilleAdresseProfessionnelleListeResultat && 1 == GestionRechercheVilleAdresseProfessionnelleListeResultat.Count)
			{
				GestionRechercheVilleAdresseProfessionnelleResultatSelectionne = GestionRechercheVilleAdresseProfessionnelleListeResultat[0];
			}

			Model.AdresseProfessionnelleVilleCode = GestionRechercheVilleAdresseProfessionnelleResultatSelectionne.First;

			if (string.IsNullOrEmpty(GestionRechercheVilleAdresseProfessionnelleTexteRecherche) || string.IsNullOrEmpty(Model.AdresseProfessionnelleVilleCode) || null == GestionRechercheVilleAdresseProfessionnelleResultatSelectionne.Second || false == GestionRechercheVilleAdresseProfessionnelleResultatSelectionne.Second.Contains(GestionRechercheVilleAdresseProfessionnelleTexteRecherche))
			{
				Model.AdresseProfessionnelleVilleCode = string.Empty;
				GestionRechercheVilleAdresseProfessionnelleTexteRecherche = string.Empty;
				NotifyOfPropertyChange(() => Model.AdresseProfessionnelleVilleCode);
				NotifyOfPropertyChange(() => GestionRechercheVilleAdresseProfessionnelleTexteRecherche);
			}
		}

		/// <summary>
		/// Writes AdresseEstPaysEtranger onto the model. Searching is allowed only for France while
		/// not disconnected.
		/// </summary>
		private void GestionRechercheVilleAdresseTiersAccessibilite(string codePays, ref TTiersModel model)
		{
			model.AdresseEstPaysEtranger = !ReferentielRepository.Pays.EstFrance(codePays);
			GestionRechercheVilleAdresseTiersEstRechercheAccessible = ReferentielRepository.Pays.EstFrance(codePays) && false == EstEnModeDeconnecteAuServiceMetierTelefi;
		}

		/// <summary>
		/// Address searches call RechercheVille with false, unlike the birth-city searches. The
		/// static string.Equals comparison also handles a null text or label.
		/// </summary>
		private void GestionRechercheVilleAdresseTiersChangeVille(string recherche)
		{
			if (false == GestionRechercheVilleAdresseTiersEstRechercheAccessible || string.IsNullOrEmpty(recherche))
			{
				return;
			}

			var result = RechercheVille(recherche, false);
			GestionRechercheVilleAdresseTiersAResultat = 1 <= result.Count && !string.Equals(GestionRechercheVilleAdresseTiersTexteRecherche, GestionRechercheVilleAdresseTiersResultatSelectionne.Second) && null != Model;
			GestionRechercheVilleAdresseTiersListeResultat = result.ToBindableCollection(t => new Pair<string, string>(t.Code, t.LibelleCommuneWithCodePostal));
		}

		/// <summary>
		/// Tiers-address timer callback; like the professional one it runs on a thread-pool thread.
		/// </summary>
		private void GestionRechercheVilleAdresseTiersElapsed(object sender, ElapsedEventArgs e)
		{
			GestionRechercheVilleAdresseTiersLanceRecherche();
		}

		/// <summary>
		/// Does nothing without Model. Otherwise it searches the latest text, then notifies the
		/// text property.
		/// </summary>
		private void GestionRechercheVilleAdresseTiersLanceRecherche()
		{
			if (null == Model)
			{
				return;
			}
			var recherche = GestionRechercheVilleAdresseTiersTexteRecherche;

			GestionRechercheVilleAdresseTiersChangeVille(recherche);

			NotifyOfPropertyChange(() => GestionRechercheVilleAdresseTiersTexteRecherche);
		}

		/// <summary>
		/// Resolves the tiers-address text into Model.AdresseVilleCode. A single result is
		/// auto-selected, and the code is kept only if its label contains the typed text; otherwise
		/// both are cleared.
		/// </summary>
		private void GestionRechercheVilleAdresseTiersLostFocus()
		{
			if (null == Model)
			{
				return;
			}

			if (!string.IsNullOrEmpty(GestionRechercheVilleAdresseTiersTexteRecherche) && null != GestionRechercheVilleAdresseTiersListeResultat && 1 == GestionRechercheVilleAdresseTiersListeResultat.Count)
			{
				GestionRechercheVilleAdresseTiersResultatSelectionne = GestionRechercheVilleAdresseTiersListeResultat[0];
			}

			Model.AdresseVilleCode = GestionRechercheVilleAdresseTiersResultatSelectionne.First;

			if (string.IsNullOrEmpty(GestionRechercheVilleAdresseTiersTexteRecherche) || string.IsNullOrEmpty(Model.AdresseVilleCode) || null == GestionRechercheVilleAdresseTiersResultatSelectionne.Second || !GestionRechercheVilleAdresseTiersResultatSelectionne.Second.Contains(GestionRechercheVilleAdresseTiersTexteRecherche))
			{
				Model.AdresseVilleCode = string.Empty;
				GestionRechercheVilleAdresseTiersTexteRecherche = string.Empty;
				NotifyOfPropertyChange(() => Model.AdresseVilleCode);
				NotifyOfPropertyChange(() => GestionRechercheVilleAdresseTiersTexteRecherche);
			}
		}

		/// <summary>
		/// Protected, so subclasses can run the professional-address search directly, with the same
		/// accessibility and empty-text guards.
		/// </summary>
		protected void GestionRechercheVilleAdressProfessionnelleChangeVille(string recherche)
		{
			if (false == GestionRechercheVilleAdresseProfessionnelleEstRechercheAccessible || string.IsNullOrEmpty(recherche))
			{
				return;
			}

			var result = RechercheVille(recherche, false);
			GestionRechercheVilleAdresseProfessionnelleAResultat = 1 <= result.Count && !string.Equals(GestionRechercheVilleAdresseProfessionnelleTexteRecherche, GestionRechercheVilleAdresseProfessionnelleResultatSelectionne.Second) && null != Model;
			GestionRechercheVilleAdresseProfessionnelleListeResultat = result.ToBindableCollection(t => new Pair<string, string>(t.Code, t.LibelleCommuneWithCodePostal));
		}

		/// <summary>
		/// Shared city lookup for addresses and birth places. Text shorter than two characters
		/// yields an empty list without querying the referential.
		/// </summary>
		private IList<IVille> RechercheVille(string recherche, bool estVilleNaissance)
		{
			if (string.IsNullOrEmpty(recherche) || recherche.Length < 2)
			{
				return new List<IVille>();
			}

			// Digit-only input of one to five characters is treated as an incomplete postal code
			// unless it has exactly five digits. Example: "69" gives an empty list; "69001", "Ly"
			// and "6900123" (seven digits fail the pattern) all reach the repository.
			if (Regex.IsMatch(recherche, @"^\d{1,5}$", RegexOptions.Compiled | RegexOptions.Singleline) && recherche.Length != 5)
			{
				return new List<IVille>();
			}

			// estVilleNaissance is passed through unchanged: true from the birth-city searches,
			// false from the address searches.
			return ReferentielRepository.Villes.GetAllActiveByVilleOrCodePostal(recherche, estVilleNaissance);
		}

		/// <summary>
		/// Birth-city timer callback. It reads the backing field, so it sees the last text typed,
		/// then notifies so the view shows it.
		/// </summary>
		private void TimerVilleNaissanceAutoCompleteElapsed(object sender, ElapsedEventArgs e)
		{
			ChangeVilleNaissance(_villeNaissanceAutoComplete);
			NotifyOfPropertyChange(() => VilleNaissanceAutoComplete);
		}

		/// <summary>
		/// Director birth-city timer callback, same steps on the director fields.
		/// </summary>
		private void TimerVilleNaissanceDirigeantAutoCompleteElapsed(object sender, ElapsedEventArgs e)
		{
			ChangeVilleNaissanceDirigeant(_villeNaissanceDirigeantAutoComplete);
			NotifyOfPropertyChange(() => VilleNaissanceDirigeantAutoComplete);
		}

		#endregion Command & methode

		#region Constructeur & methode protected

		/// <summary>
		/// Creates only the timers the subclass needs: the tiers-address timer when
		/// GereTiersPartie1 is true, the other three when GereTiersPartie2 is true. The abstract
		/// flags are read while the base constructor runs, before any derived constructor body, so
		/// overrides must not depend on derived fields set there.
		/// </summary>
		protected TiersViewModelBase(	ITelefiGlobalContext telefiGlobalContext,
										ITelefiGeneralRescueProvider generalRescueProvider,
										IReferentielRepository referentielRepository,
										IShellViewModel shellviewModel,
										MontageDossierContext montageDossierContext,
										ConverterServices converterServices,
										MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown,
										IApplicationDateTime applicationDateTime)
			: base(	telefiGlobalContext,
					generalRescueProvider,
					referentielRepository,
					shellviewModel,
					montageDossierContext,
					converterServices,
					montageDossierViewModelCustomShutdown)
		{
			ApplicationDateTime = applicationDateTime;
			if (GereTiersPartie1)
			{
				_gestionRechercheVilleAdresseTiersTimer = new Timer(timerAutocomplete);
				_gestionRechercheVilleAdresseTiersTimer.Elapsed += GestionRechercheVilleAdresseTiersElapsed;
				// AutoReset false makes each timer one-shot, firing once per Start; the setters'
				// Stop/Start pair restarts it.
				_gestionRechercheVilleAdresseTiersTimer.AutoReset = false;
			}

			if (GereTiersPartie2)
			{
				_gestionRechercheVilleAdresseProfessionnelleTimer = new Timer(timerAutocomplete);
				_gestionRechercheVilleAdresseProfessionnelleTimer.Elapsed += GestionRechercheVilleAdresseProfessionnelleElapsed;
				_gestionRechercheVilleAdresseProfessionnelleTimer.AutoReset = false;

				_timerVilleNaissanceAutoComplete = new Timer(timerAutocomplete);
				_timerVilleNaissanceAutoComplete.Elapsed += TimerVilleNaissanceAutoCompleteElapsed;
				_timerVilleNaissanceAutoComplete.AutoReset = false;

				_timerVilleNaissanceDirigeantAutoComplete = new Timer(timerAutocomplete);
				_timerVilleNaissanceDirigeantAutoComplete.Elapsed += TimerVilleNaissanceDirigeantAutoCompleteElapsed;
				_timerVilleNaissanceDirigeantAutoComplete.AutoReset = false;
			}
		}

		/// <summary>
		/// Detaches each Elapsed handler and drops the timer reference before base.OnShutdown runs.
		/// The null checks in the address text setters then skip debouncing.
		/// </summary>
		protected override void OnShutdown()
		{
			if (null != _gestionRechercheVilleAdresseTiersTimer)
			{
				_gestionRechercheVilleAdresseTiersTimer.Elapsed -= GestionRechercheVilleAdresseTiersElapsed;
				_gestionRechercheVilleAdresseTiersTimer = null;
			}

			if (null != _gestionRechercheVilleAdresseProfessionnelleTimer)
			{
				_gestionRechercheVilleAdresseProfessionnelleTimer.Elapsed -= GestionRechercheVilleAdresseProfessionnelleElapsed;
				_gestionRechercheVilleAdresseProfessionnelleTimer = null;
			}

			if (null != _timerVilleNaissanceAutoComplete)
			{
				_timerVilleNaissanceAutoComplete.Elapsed -= TimerVilleNaissanceAutoCompleteElapsed;
				_timerVilleNaissanceAutoComplete = null;
			}

			if (null != _timerVilleNaissanceDirigeantAutoComplete)
			{
				_timerVilleNaissanceDirigeantAutoComplete.Elapsed -= TimerVilleNaissanceDirigeantAutoCompleteElapsed;
				_timerVilleNaissanceDirigeantAutoComplete = null;
			}

			base.OnShutdown();
		}

		/// <summary>
		/// Decides whether the first setup half and the tiers-address timer are used. Read in the
		/// constructor and in CompleteViewModelCustom.
		/// </summary>
		protected abstract bool GereTiersPartie1 { get; }

		/// <summary>
		/// Decides whether the second setup half and its three timers are used; read at the same
		/// points.
		/// </summary>
		protected abstract bool GereTiersPartie2 { get; }

		/// <summary>
		/// Supplies the tiers this screen edits and the referential for it. Called once per
		/// CompleteViewModelCustom, before any tiers-specific setup.
		/// </summary>
		protected abstract void ExtractTiersEtReferentielTiers(IDemande demande, out ITiers tiers, out IReferentielTiers referentielTiers);

		#endregion Constructeur & methode protected
	}
}
