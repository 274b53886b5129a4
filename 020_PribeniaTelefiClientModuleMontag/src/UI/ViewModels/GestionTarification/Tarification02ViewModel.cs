/*
 * Drives the second tarification screen of a dossier. CompleteViewModelCustom reads the current
 * demande and its referential, sets the screen's display and edit flags, builds the bindable lists
 * the view shows, and writes a few derived values into the Tarification02Model. GetMapping pairs
 * model properties with paths in the demande, with optional double-to-text conversion. User
 * actions either change codes in the model (price level, price and prestation policies, pledge
 * choice) or start PREVAR and CYSATIX quotes through the current business manager, with a wait
 * screen and errors and warnings pushed to the shell's notification zone. The price-policy list is
 * filtered again whenever the model's TypePolitiqueFiltreCode changes, and fields are not reset
 * between refreshes, so each refresh overwrites only what it recomputes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.PresentationFramework;
using Caliburn.PresentationFramework.Actions;
using Caliburn.PresentationFramework.Filters;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTarification;
using Pribenia.Telefi.Bo.Habilitation;
using InversionOfControlAttribute = Pribenia.Telefi.Client.Infrastructure.InversionOfControl.InversionOfControlComponentAttribute;
using InversionOfControlComponentLifeCycle = Pribenia.Telefi.Client.Infrastructure.InversionOfControl.ComponentLifeCycle;
using InversionOfControlLifeCycle = Pribenia.Telefi.Client.Infrastructure.InversionOfControl.ComponentServiceType;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification
{
    /// <summary>
    /// ViewModel pour la Tarification02
    /// </summary>
    [InversionOfControl(InversionOfControlComponentLifeCycle.Singleton, InversionOfControlLifeCycle.SelfService)]
    public class Tarification02ViewModel : MontageDossierViewModelBase<Tarification02Model>
    {
        #region Champs

        /// <summary>
        /// Local settings read in CompleteViewModelCustom to decide whether the palier and
        /// prestation lists are refreshed while slowness-diagnosis mode is on; the constructor
        /// rejects a null value.
        /// </summary>
        private readonly IParametreurLocal ParametreurLocal;
        private bool _AfficherConserverDureeTotale;
        private bool _AfficherDetailEcheancier;
        private bool _AfficherDetailsCotation;
        private bool _AfficherMontantHT;
        private bool _afficherMontantLoyersOffertsTTC;
        private bool _AfficherPolitiquePrestationPossible;
        private bool _AfficherPolitiquePrixPossible;
        private bool _afficherTauxBareme;
        private bool _AfficherTauxRepriseValeurRachatHTPerso;
        private bool _AfficherTauxRepriseValeurRachatHTSDG;
        private bool _AfficherTauxRepriseCYSATIX;
        private bool _APaiementDifferer;
        private bool _boutonGageEstVisible;
        private bool _CotationCYSATIXPeutEtreAfficher;
        private bool _CotationPrevarPeutEtreAfficher;
        private bool _EstApportModifiable;
        private bool _EstCredit;
        private bool _EstDepotModifiable;
        private bool _estDifferentDeLoaOuLld;
        private bool _EstFraisCalculer;
        private bool _EstLLD;
        private bool _EstLoa;
        private bool _estLoaOuLld;
        private bool _EstModeleArgus;
        private bool _EstModeleConfigure;
        private bool _EstOptionAchatModifiable;
        private bool _EstPremierLoyerModifiable;
        private bool _EstSaisieMontantRepriseVisible;
        private bool _estTaegCible;
        private bool _estTarifEnErreur;
        private bool _estTegCible;
        private bool _estTicaCible;
        private bool _EstToutLoyerIdentiques;
        private bool _EstUnMontant;
        private bool _gageLibelleLectureSeule;
        private bool _gageLibelleModification;
        private bool _gageZoneDetailsEstActif;
        private bool _gageZoneDetailsEstVisible;
        private bool _gageZoneSaisieEstActif;
        private bool _gageZoneSaisieEstVisible;
        private bool _gestionGageAvecGage;
        private string _infoPrestationTechniqueAppliquee;
        private string _libelleGage;
        /// <summary>
        /// One text line per palier, holding its duration and its formatted HT amount, rebuilt from
        /// scratch on every refresh for the grey table beside the paliers.
        /// </summary>
        private BindableCollection<string> _ListEcheancierHt;
        private BindableCollection<Pair<string, string>> _ListFiltreTypePolitiquePrix;
        private BindableCollection<Pair<string, string>> _ListFraisGage;
        /// <summary>
        /// Price levels A to D are kept here and levels E to G in the next collection, so the seven
        /// levels are split across two bindable lists.
        /// </summary>
        private BindableCollection<NiveauPrixModel> _ListNiveauPrixScinderPart1;
        private BindableCollection<NiveauPrixModel> _ListNiveauPrixScinderPart2;
        /// <summary>
        /// The filtered lists are what the user picks from, and the possible lists hold every
        /// policy taken from the demande. The prestation filtered list is always the same instance
        /// as its full list, while the price filtered list is either a new, narrower collection or
        /// the full list itself.
        /// </summary>
        private BindableCollection<PolitiquePrestationPossibleModel> _listPolitiquePrestationFiltree;
        private BindableCollection<PolitiquePrestationPossibleModel> _listPolitiquePrestationPossible;
        private BindableCollection<PolitiquePrixPossibleModel> _listPolitiquePrixFiltree;
        private BindableCollection<PolitiquePrixPossibleModel> _listPolitiquePrixPossible;
        private BindableCollection<Pair<string, string>> _ListStructureFinanciere;
        private BindableCollection<Pair<string, string>> _ListTypeEngagementReprise;
        private BindableCollection<Pair<int, string>> _ListTypeFinancement;
        /// <summary>
        /// Child view models for the paliers and the prestations, injected through the constructor
        /// and refreshed from CompleteViewModelCustom.
        /// </summary>
        private Tarification02PalierListViewModel _palierListViewModel;
        private bool _peutAfficherInformationsCachees;
        private bool _PeutCiblerTaux;
        private bool _peutLancerCotationCYSATIX;
        private bool _peutLancerCotationPrevar;
        private bool _peutSaisirTauxCode;
        private bool _peutSaisirTauxPourcentage;
        private bool _peutAfficherTaux;
        private bool _piloteVisibiliteCadenas;
        private PolitiquePrestationPossibleModel _PolitiquePrestationPossibleSelected;
        private PolitiquePrixPossibleModel _PolitiquePrixPossibleSelected;
        private bool _PolitiquesPrestationsPossiblesPeutFiltrer;
        private bool _PolitiquesPrixPossiblesPeutFiltrer;
        private Tarification02PrestationListViewModel _prestationListViewModel;
        /// <summary>
        /// Creates a fresh business manager on each CompleteViewModelCustom call; that instance
        /// gives the tarification validity check and the expert-function right used for rate entry.
        /// </summary>
        private readonly IGestionnaireAffaireFactory _gestionnaireAffaireFactory;

        #endregion Champs

        #region Constructeur

        /// <summary>
        /// Passes the shared services to the base class and keeps the two child list view models
        /// and the two extra services. A null local-settings service or factory throws
        /// ArgumentNullException. The child view models are stored through their property setters,
        /// so change notifications are already raised during construction.
        /// </summary>
        public Tarification02ViewModel(ITelefiGlobalContext telefiGlobalContext
            , ITelefiGeneralRescueProvider generalRescueProvider
            , IReferentielRepository referentielRepository
            , IShellViewModel shellviewModel, MontageDossierContext montageDossierContext
            , ConverterServices converterServices
            , MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown
            , Tarification02PalierListViewModel palierListViewModel
            , Tarification02PrestationListViewModel prestationListViewModel
            , IParametreurLocal parametreurLocal
            , IGestionnaireAffaireFactory gestionnaireAffaireFactory)
            : base(telefiGlobalContext
            , generalRescueProvider
            , referentielRepository
            , shellviewModel, montageDossierContext
            , converterServices
            , montageDossierViewModelCustomShutdown)
        {
            PalierListViewModel = palierListViewModel;
            PrestationListViewModel = prestationListViewModel;
            ParametreurLocal = parametreurLocal ?? throw new ArgumentNullException(nameof(parametreurLocal));
            _gestionnaireAffaireFactory = gestionnaireAffaireFactory ?? throw new ArgumentNullException(nameof(gestionnaireAffaireFactory));
        }

        #endregion Constructeur

        /// <summary>
        /// Only a change of TypePolitiqueFiltreCode is handled: the price policies are filtered
        /// again against the current Model, so the choice list follows the filter the user picks.
        /// Every other property name is ignored here.
        /// </summary>
        protected override void OnModelPropertyChanged(string propertyName)
        {
            if (propertyName == "TypePolitiqueFiltreCode")
            {
                FiltrerPolitiquePrix(Model);
            }
        }

        #region Proprietes

        /// <summary>
        /// Set true only when the tariff has more than one palier and no offered rent is in effect.
        /// </summary>
        public bool AfficherConserverDureeTotale
        {
            get { return _AfficherConserverDureeTotale; }
            set
            {
                _AfficherConserverDureeTotale = value;
                NotifyOfPropertyChange(() => AfficherConserverDureeTotale);
            }
        }

        /// <summary>
        /// Also raises a change for AfficherFraisDossierHT, because that read-only value is derived
        /// from this flag and has no setter of its own.
        /// </summary>
        public bool AfficherDetailEcheancier
        {
            get { return _AfficherDetailEcheancier; }
            set
            {
                _AfficherDetailEcheancier = value;
                NotifyOfPropertyChange(() => AfficherDetailEcheancier);
                NotifyOfPropertyChange(() => AfficherFraisDossierHT);
            }
        }

        /// <summary>
        /// True only when both the detailed schedule and the HT amounts are shown. For example, a
        /// professional LOA with the detail open gives true, while the same case with the detail
        /// closed gives false.
        /// </summary>
        public bool AfficherFraisDossierHT
        {
            get { return AfficherDetailEcheancier && AfficherMontantHT; }
        }

        public bool AfficherDetailsCotation
        {
            get { return _AfficherDetailsCotation; }
            set
            {
                _AfficherDetailsCotation = value;
                NotifyOfPropertyChange(() => AfficherDetailsCotation);
            }
        }

        /// <summary>
        /// Set true in CompleteViewModelCustom for LOA or LLD products whose asset has a
        /// professional usage type.
        /// </summary>
        public bool AfficherMontantHT
        {
            get { return _AfficherMontantHT; }
            set
            {
                _AfficherMontantHT = value;
                NotifyOfPropertyChange(() => AfficherMontantHT);
            }
        }

        /// <summary>
        /// True when at least one offered rent is in effect, that is, when LoyersOffertsEffectifs
        /// is above zero.
        /// </summary>
        public bool AfficherMontantLoyersOffertsTTC
        {
            get { return _afficherMontantLoyersOffertsTTC; }
            set
            {
                _afficherMontantLoyersOffertsTTC = value;
                NotifyOfPropertyChange(() => AfficherMontantLoyersOffertsTTC);
            }
        }

        public bool AfficherPolitiquePrestationPossible
        {
            get { return _AfficherPolitiquePrestationPossible; }
            set
            {
                _AfficherPolitiquePrestationPossible = value;
                NotifyOfPropertyChange(() => AfficherPolitiquePrestationPossible);
            }
        }

        public bool AfficherPolitiquePrixPossible
        {
            get { return _AfficherPolitiquePrixPossible; }
            set
            {
                _AfficherPolitiquePrixPossible = value;
                NotifyOfPropertyChange(() => AfficherPolitiquePrixPossible);
            }
        }

        /// <summary>
        /// Uses the same test as AfficherMontantLoyersOffertsTTC, so the scale rate and the
        /// offered-rent amount appear together.
        /// </summary>
        public bool AfficherTauxBareme
        {
            get { return _afficherTauxBareme; }
            set
            {
                _afficherTauxBareme = value;
                NotifyOfPropertyChange(() => AfficherTauxBareme);
            }
        }

        /// <summary>
        /// Chosen together with the SDG and CYSATIX rate flags at the end of
        /// CompleteViewModelCustom.
        /// </summary>
        public bool AfficherTauxRepriseValeurRachatHTPerso
        {
            get { return _AfficherTauxRepriseValeurRachatHTPerso; }
            set
            {
                _AfficherTauxRepriseValeurRachatHTPerso = value;
                NotifyOfPropertyChange(() => AfficherTauxRepriseValeurRachatHTPerso);
            }
        }

        public bool AfficherTauxRepriseValeurRachatHTSDG
        {
            get { return _AfficherTauxRepriseValeurRachatHTSDG; }
            set
            {
                _AfficherTauxRepriseValeurRachatHTSDG = value;
                NotifyOfPropertyChange(() => AfficherTauxRepriseValeurRachatHTSDG);
            }
        }

        public bool AfficherTauxRepriseCYSATIX
        {
            get { return _AfficherTauxRepriseCYSATIX; }
            set
            {
                _AfficherTauxRepriseCYSATIX = value;
                NotifyOfPropertyChange(() => AfficherTauxRepriseCYSATIX);
            }
        }

        public bool APaiementDifferer
        {
            get { return _APaiementDifferer; }
            set
            {
                _APaiementDifferer = value;
                NotifyOfPropertyChange(() => APaiementDifferer);
            }
        }

        /// <summary>
        /// CompleteViewModelCustom always sets this to false, unlike its PREVAR counterpart, which
        /// depends on the model and on the trade-in data.
        /// </summary>
        public bool CotationCYSATIXPeutEtreAfficher
        {
            get { return _CotationCYSATIXPeutEtreAfficher; }
            set
            {
                _CotationCYSATIXPeutEtreAfficher = value;
                NotifyOfPropertyChange(() => CotationCYSATIXPeutEtreAfficher);
            }
        }

        /// <summary>
        /// Requires a referential model, trade-in information to enter and an Argus model, and
        /// excludes the combination of the Atout Maintenance Prioris product with a no-trade-in
        /// engagement.
        /// </summary>
        public bool CotationPrevarPeutEtreAfficher
        {
            get { return _CotationPrevarPeutEtreAfficher; }
            set
            {
                _CotationPrevarPeutEtreAfficher = value;
                NotifyOfPropertyChange(() => CotationPrevarPeutEtreAfficher);
            }
        }

        /// <summary>
        /// Shown only when there is a real choice. A null list or a list with zero or one entry
        /// gives false, and two or more entries give true.
        /// </summary>
        public bool DoitAfficherListeStructureFinanciere
        {
            get { return ListStructureFinanciere != null && ListStructureFinanciere.Count > 1; }
        }

        /// <summary>
        /// The editable flags for the down payment, the first rent and the security deposit are
        /// copied from the apport-ventilation metadata of the demande on each refresh.
        /// </summary>
        public bool EstApportModifiable
        {
            get { return _EstApportModifiable; }
            set
            {
                _EstApportModifiable = value;
                NotifyOfPropertyChange(() => EstApportModifiable);
            }
        }

        public bool EstCredit
        {
            get { return _EstCredit; }
            set
            {
                _EstCredit = value;
                NotifyOfPropertyChange(() => EstCredit);
            }
        }

        public bool EstDepotModifiable
        {
            get { return _EstDepotModifiable; }
            set
            {
                _EstDepotModifiable = value;
                NotifyOfPropertyChange(() => EstDepotModifiable);
            }
        }

        /// <summary>
        /// After a refresh this is always the opposite of EstLoaOuLld, since both come from the
        /// same EstLoa and EstLLD values; credit products are not part of this pair.
        /// </summary>
        public bool EstDifferentDeLoaOuLld
        {
            get { return _estDifferentDeLoaOuLld; }
            set
            {
                _estDifferentDeLoaOuLld = value;
                NotifyOfPropertyChange(() => EstDifferentDeLoaOuLld);
            }
        }

        public bool EstFraisCalculer
        {
            get { return _EstFraisCalculer; }
            set
            {
                _EstFraisCalculer = value;
                NotifyOfPropertyChange(() => EstFraisCalculer);
            }
        }

        public bool EstLLD
        {
            get { return _EstLLD; }
            set
            {
                _EstLLD = value;
                NotifyOfPropertyChange(() => EstLLD);
            }
        }

        public bool EstLoa
        {
            get { return _EstLoa; }
            set
            {
                _EstLoa = value;
                NotifyOfPropertyChange(() => EstLoa);
            }
        }

        public bool EstLoaOuLld
        {
            get { return _estLoaOuLld; }
            set
            {
                _estLoaOuLld = value;
                NotifyOfPropertyChange(() => EstLoaOuLld);
            }
        }

        /// <summary>
        /// True when the asset's external base is Argus; it is also one of the conditions for
        /// showing the PREVAR quote.
        /// </summary>
        public bool EstModeleArgus
        {
            get { return _EstModeleArgus; }
            set
            {
                _EstModeleArgus = value;
                NotifyOfPropertyChange(() => EstModeleArgus);
            }
        }

        public bool EstModeleConfigure
        {
            get { return _EstModeleConfigure; }
            set
            {
                _EstModeleConfigure = value;
                NotifyOfPropertyChange(() => EstModeleConfigure);
            }
        }

        public bool EstOptionAchatModifiable
        {
            get { return _EstOptionAchatModifiable; }
            set
            {
                _EstOptionAchatModifiable = value;
                NotifyOfPropertyChange(() => EstOptionAchatModifiable);
            }
        }

        public bool EstPremierLoyerModifiable
        {
            get { return _EstPremierLoyerModifiable; }
            set
            {
                _EstPremierLoyerModifiable = value;
                NotifyOfPropertyChange(() => EstPremierLoyerModifiable);
            }
        }

        /// <summary>
        /// Trade-in amount entry is visible only when trade-in information must be entered and the
        /// engagement type is one that includes a trade-in.
        /// </summary>
        public bool EstSaisieMontantRepriseVisible
        {
            get { return _EstSaisieMontantRepriseVisible; }
            set
            {
                _EstSaisieMontantRepriseVisible = value;
                NotifyOfPropertyChange(() => EstSaisieMontantRepriseVisible);
            }
        }

        /// <summary>
        /// The TEG, TAEG and TICA target flags are recomputed only when rate targeting is allowed.
        /// Each one compares its referential rate type with the rate type of the current price
        /// policy.
        /// </summary>
        public bool EstTaegCible
        {
            get { return _estTaegCible; }
            set
            {
                _estTaegCible = value;
                NotifyOfPropertyChange(() => EstTaegCible);
            }
        }

        /// <summary>
        /// Mirrors whether the demande's validation metadata holds an error at the time of the
        /// refresh.
        /// </summary>
        public bool EstTarifEnErreur
        {
            get { return _estTarifEnErreur; }
            set
            {
                _estTarifEnErreur = value;
                NotifyOfPropertyChange(() => EstTarifEnErreur);
            }
        }

        public bool EstTegCible
        {
            get { return _estTegCible; }
            set
            {
                _estTegCible = value;
                NotifyOfPropertyChange(() => EstTegCible);
            }
        }

        public bool EstTicaCible
        {
            get { return _estTicaCible; }
            set
            {
                _estTicaCible = value;
                NotifyOfPropertyChange(() => EstTicaCible);
            }
        }

        /// <summary>
        /// Comes from the financial structure repository for the tariff's current structure.
        /// </summary>
        public bool EstToutLoyerIdentiques
        {
            get { return _EstToutLoyerIdentiques; }
            set
            {
                _EstToutLoyerIdentiques = value;
                NotifyOfPropertyChange(() => EstToutLoyerIdentiques);
            }
        }

        public bool EstUnMontant
        {
            get { return _EstUnMontant; }
            set
            {
                _EstUnMontant = value;
                NotifyOfPropertyChange(() => EstUnMontant);
            }
        }

        /// <summary>
        /// The pledge properties raise a change only when the value really changes, so the repeated
        /// identical assignments made on each refresh stay silent.
        /// </summary>
        public bool GageBoutonEstVisible
        {
            get { return _boutonGageEstVisible; }
            set
            {
                if (_boutonGageEstVisible == value)
                {
                    return;
                }
                _boutonGageEstVisible = value;
                NotifyOfPropertyChange(() => GageBoutonEstVisible);
            }
        }

        public bool GageLibelleLectureSeule
        {
            get { return _gageLibelleLectureSeule; }
            set
            {
                if (_gageLibelleLectureSeule == value)
                {
                    return;
                }
                _gageLibelleLectureSeule = value;
                NotifyOfPropertyChange(() => GageLibelleLectureSeule);
            }
        }

        public bool GageLibelleModification
        {
            get { return _gageLibelleModification; }
            set
            {
                if (_gageLibelleModification == value)
                {
                    return;
                }
                _gageLibelleModification = value;
                NotifyOfPropertyChange(() => GageLibelleModification);
            }
        }

        /// <summary>
        /// The setters of the zone flags are private, so these flags change only through
        /// CompleteViewModelCustom.
        /// </summary>
        public bool GageZoneDetailsEstActif
        {
            get { return _gageZoneDetailsEstActif; }
            private set
            {
                if (_gageZoneDetailsEstActif == value)
                {
                    return;
                }
                _gageZoneDetailsEstActif = value;
                NotifyOfPropertyChange(() => GageZoneDetailsEstActif);
            }
        }

        public bool GageZoneDetailsEstVisible
        {
            get { return _gageZoneDetailsEstVisible; }
            private set
            {
                if (_gageZoneDetailsEstVisible == value)
                {
                    return;
                }
                _gageZoneDetailsEstVisible = value;
                NotifyOfPropertyChange(() => GageZoneDetailsEstVisible);
            }
        }

        public bool GageZoneSaisieEstActif
        {
            get { return _gageZoneSaisieEstActif; }
            private set
            {
                if (_gageZoneSaisieEstActif == value)
                {
                    return;
                }
                _gageZoneSaisieEstActif = value;
                NotifyOfPropertyChange(() => GageZoneSaisieEstActif);
            }
        }

        public bool GageZoneSaisieEstVisible
        {
            get { return _gageZoneSaisieEstVisible; }
            private set
            {
                if (_gageZoneSaisieEstVisible == value)
                {
                    return;
                }
                _gageZoneSaisieEstVisible = value;
                NotifyOfPropertyChange(() => GageZoneSaisieEstVisible);
            }
        }

        /// <summary>
        /// Holds the pledge choice. GestionGageBasculer copies it into the model, and each refresh
        /// resets it from the demande's pledge metadata.
        /// </summary>
        public bool GestionGageAvecGage
        {
            get { return _gestionGageAvecGage; }
            set
            {
                if (_gestionGageAvecGage == value)
                {
                    return;
                }
                _gestionGageAvecGage = value;
                NotifyOfPropertyChange(() => GestionGageAvecGage);
            }
        }

        [Obsolete("Information pour les tests")]
        public string InfoPrestationTechniqueAppliquee
        {
            get { return _infoPrestationTechniqueAppliquee; }
            set
            {
                _infoPrestationTechniqueAppliquee = value;
                NotifyOfPropertyChange(() => InfoPrestationTechniqueAppliquee);
            }
        }

        /// <summary>
        /// Label of the selected pledge fee, or an empty string when the demande has no fee object.
        /// </summary>
        public string LibelleGage
        {
            get { return _libelleGage; }
            set
            {
                _libelleGage = value;
                NotifyOfPropertyChange(() => LibelleGage);
            }
        }

        public BindableCollection<string> ListEcheancierHT
        {
            get { return _ListEcheancierHt; }
            set
            {
                _ListEcheancierHt = value;
                NotifyOfPropertyChange(() => ListEcheancierHT);
            }
        }

        public BindableCollection<Pair<string, string>> ListFiltreTypePolitiquePrix
        {
            get { return _ListFiltreTypePolitiquePrix; }
            set
            {
                _ListFiltreTypePolitiquePrix = value;
                NotifyOfPropertyChange(() => ListFiltreTypePolitiquePrix);
            }
        }

        public BindableCollection<Pair<string, string>> ListFraisGage
        {
            get { return _ListFraisGage; }
            set
            {
                _ListFraisGage = value;
                NotifyOfPropertyChange(() => ListFraisGage);
            }
        }

        public BindableCollection<NiveauPrixModel> ListNiveauPrixScinderPart1
        {
            get { return _ListNiveauPrixScinderPart1; }
            set
            {
                _ListNiveauPrixScinderPart1 = value;
                NotifyOfPropertyChange(() => ListNiveauPrixScinderPart1);
            }
        }

        public BindableCollection<NiveauPrixModel> ListNiveauPrixScinderPart2
        {
            get { return _ListNiveauPrixScinderPart2; }
            set
            {
                _ListNiveauPrixScinderPart2 = value;
                NotifyOfPropertyChange(() => ListNiveauPrixScinderPart2);
            }
        }

        public BindableCollection<PolitiquePrestationPossibleModel> ListPolitiquePrestationFiltree
        {
            get { return _listPolitiquePrestationFiltree; }
            set
            {
                _listPolitiquePrestationFiltree = value;
                NotifyOfPropertyChange(() => ListPolitiquePrestationFiltree);
            }
        }

        public BindableCollection<PolitiquePrestationPossibleModel> ListPolitiquePrestationPossible
        {
            get { return _listPolitiquePrestationPossible; }
            set
            {
                _listPolitiquePrestationPossible = value;
                NotifyOfPropertyChange(() => ListPolitiquePrestationPossible);
            }
        }

        public BindableCollection<PolitiquePrixPossibleModel> ListPolitiquePrixFiltree
        {
            get { return _listPolitiquePrixFiltree; }
            set
            {
                _listPolitiquePrixFiltree = value;
                NotifyOfPropertyChange(() => ListPolitiquePrixFiltree);
            }
        }

        public BindableCollection<PolitiquePrixPossibleModel> ListPolitiquePrixPossible
        {
            get { return _listPolitiquePrixPossible; }
            set
            {
                _listPolitiquePrixPossible = value;
                NotifyOfPropertyChange(() => ListPolitiquePrixPossible);
            }
        }

        public BindableCollection<Pair<string, string>> ListStructureFinanciere
        {
            get { return _ListStructureFinanciere; }
            set
            {
                _ListStructureFinanciere = value;
                NotifyOfPropertyChange(() => ListStructureFinanciere);
            }
        }

        public BindableCollection<Pair<string, string>> ListTypeEngagementReprise
        {
            get { return _ListTypeEngagementReprise; }
            set
            {
                _ListTypeEngagementReprise = value;
                NotifyOfPropertyChange(() => ListTypeEngagementReprise);
            }
        }

        /// <summary>
        /// Financing types are keyed by an integer code, unlike the other referential lists here,
        /// which use string codes.
        /// </summary>
        public BindableCollection<Pair<int, string>> ListTypeFinancement
        {
            get { return _ListTypeFinancement; }
            set
            {
                _ListTypeFinancement = value;
                NotifyOfPropertyChange(() => ListTypeFinancement);
            }
        }

        public Tarification02PalierListViewModel PalierListViewModel
        {
            get { return _palierListViewModel; }
            set
            {
                _palierListViewModel = value;
                NotifyOfPropertyChange(() => PalierListViewModel);
            }
        }

        public bool PeutAfficherInformationsCachees
        {
            get { return _peutAfficherInformationsCachees; }
            set
            {
                _peutAfficherInformationsCachees = value;
                NotifyOfPropertyChange(() => PeutAfficherInformationsCachees);
            }
        }

        /// <summary>
        /// Copied from the financial engine metadata; only when it is true are the TEG, TAEG and
        /// TICA target flags refreshed.
        /// </summary>
        public bool PeutCiblerTaux
        {
            get { return _PeutCiblerTaux; }
            set
            {
                _PeutCiblerTaux = value;
                NotifyOfPropertyChange(() => PeutCiblerTaux);
            }
        }

        public bool PeutLancerCotationCYSATIX
        {
            get { return _peutLancerCotationCYSATIX; }
            set
            {
                _peutLancerCotationCYSATIX = value;
                NotifyOfPropertyChange(() => PeutLancerCotationCYSATIX);
            }
        }

        public bool PeutLancerCotationPrevar
        {
            get { return _peutLancerCotationPrevar; }
            set
            {
                _peutLancerCotationPrevar = value;
                NotifyOfPropertyChange(() => PeutLancerCotationPrevar);
            }
        }

        /// <summary>
        /// Rate entry by code and rate entry by percentage are split by the expert-functions right
        /// of the same business manager, so at most one of the two is true after a refresh.
        /// </summary>
        public bool PeutSaisirTauxCode
        {
            get { return _peutSaisirTauxCode; }
            set
            {
                _peutSaisirTauxCode = value;
                NotifyOfPropertyChange(() => PeutSaisirTauxCode);
            }
        }

        public bool PeutSaisirTauxPourcentage
        {
            get { return _peutSaisirTauxPourcentage; }
            set
            {
                _peutSaisirTauxPourcentage = value;
                NotifyOfPropertyChange(() => PeutSaisirTauxPourcentage);
            }
        }

        public bool PeutAfficherTaux
        {
            get { return _peutAfficherTaux; }
            set
            {
                _peutAfficherTaux = value;
                NotifyOfPropertyChange(() => PeutAfficherTaux);
            }
        }

        /// <summary>
        /// Read live from the current business manager rather than from the instance created in
        /// CompleteViewModelCustom, and it raises no change notification of its own.
        /// </summary>
        public bool PeutUtiliserFonctionsExpertes
        {
            get { return GestionnaireAffaireEnCours.PeutUtiliserFonctionsExpertes; }
        }

        /// <summary>
        /// True when the option-purchase amount can be synchronised with the security deposit
        /// amount.
        /// </summary>
        public bool PiloteVisibiliteCadenas
        {
            get { return _piloteVisibiliteCadenas; }
            set
            {
                _piloteVisibiliteCadenas = value;
                NotifyOfPropertyChange(() => PiloteVisibiliteCadenas);
            }
        }

        /// <summary>
        /// The item currently highlighted in the policy pickers; it reaches the model only when the
        /// matching Valider action runs.
        /// </summary>
        public PolitiquePrestationPossibleModel PolitiquePrestationPossibleSelected
        {
            get { return _PolitiquePrestationPossibleSelected; }
            set
            {
                _PolitiquePrestationPossibleSelected = value;
                NotifyOfPropertyChange(() => PolitiquePrestationPossibleSelected);
            }
        }

        public PolitiquePrixPossibleModel PolitiquePrixPossibleSelected
        {
            get { return _PolitiquePrixPossibleSelected; }
            set
            {
                _PolitiquePrixPossibleSelected = value;
                NotifyOfPropertyChange(() => PolitiquePrixPossibleSelected);
            }
        }

        public bool PolitiquesPrestationsPossiblesPeutFiltrer
        {
            get { return _PolitiquesPrestationsPossiblesPeutFiltrer; }
            set
            {
                _PolitiquesPrestationsPossiblesPeutFiltrer = value;
                NotifyOfPropertyChange(() => PolitiquesPrestationsPossiblesPeutFiltrer);
            }
        }

        public bool PolitiquesPrixPossiblesPeutFiltrer
        {
            get { return _PolitiquesPrixPossiblesPeutFiltrer; }
            set
            {
                _PolitiquesPrixPossiblesPeutFiltrer = value;
                NotifyOfPropertyChange(() => PolitiquesPrixPossiblesPeutFiltrer);
            }
        }

        public Tarification02PrestationListViewModel PrestationListViewModel
        {
            get { return _prestationListViewModel; }
            set
            {
                _prestationListViewModel = value;
                NotifyOfPropertyChange(() => PrestationListViewModel);
            }
        }

        /// <summary>
        /// Tells the base class which screen validator type applies to this screen.
        /// </summary>
        protected override EcranValidateurType EcranValidateurType
        {
            get { return EcranValidateurType.Tarification02; }
        }

        #endregion Proprietes

        #region Actions

        /// <summary>
        /// Has the same effect as PrixVenteSelectionne: both write the chosen level code into the
        /// model, and anything that follows comes from that model change.
        /// </summary>
        public void EcheancierModifierNiveauPrix(string niveauPrix)
        {
            Model.NiveauPrixCode = niveauPrix;
        }

        /// <summary>
        /// Does nothing when no model is bound yet. Otherwise the view model flag and the model
        /// flag get the same value, while the activity of the details zone is only recomputed at
        /// the next refresh.
        /// </summary>
        public void GestionGageBasculer(bool avecGage)
        {
            if (Model == null)
            {
                return;
            }
            GestionGageAvecGage = avecGage;
            Model.GestionGageAvecGage = GestionGageAvecGage;
        }

        /// <summary>
        /// Starts a PREVAR quote only when this screen allows it and the trade-in metadata asks for
        /// one. The call is direct, so it runs on the caller's thread without the Caliburn filters,
        /// which is why the guard is checked here by hand.
        /// </summary>
        public override void DeclancherCotationChangement()
        {
            if (PeutLancerCotationPrevar && GestionnaireAffaireEnCours.Demande.MetaDonneesEngagementReprise.DoitLancerCotationPrevar)
            {
                LancerCotationPrevar();
            }
        }

        /// <summary>
        /// The Caliburn filters tie this action to PeutLancerCotationPrevar: Preview checks the
        /// guard before running, and Dependencies re-evaluates availability when the guard changes.
        /// AsyncAction with BlockInteraction runs the action in the background and blocks
        /// interaction while it runs.
        /// </summary>
        [Dependencies("PeutLancerCotationPrevar")]
        [Preview("PeutLancerCotationPrevar")]
        [AsyncAction(BlockInteraction = true)]
        public void LancerCotationPrevar()
        {
            // The wait screen starts inside the try, so the finally always stops it, even when the
            // quote throws.
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                GestionnaireAffaireEnCours.LancerCotationPrevar();
                // After the quote, any error or warning in the demande's validation metadata
                // replaces the content of the notification zone. With neither, the zone is
                // emptied, so messages left from earlier disappear.
                if (GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.ContientErreur
                    || GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.ContientAvertissement)
                {
                    var avertissements = GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.GetAvertissements();
                    var erreurs = GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.GetErreurs();
                    // Only errors and warnings are passed; the information slot gets null.
                    ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(erreurs, avertissements, null);
                }
                else
                {
                    ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                }
                // Navigation availability is re-evaluated after PREVAR only, not after CYSATIX.
                ShellViewModel.NotifyNavigationPossibilityChange();
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Same guard filters and blocking background run as the PREVAR action, keyed on
        /// PeutLancerCotationCYSATIX.
        /// </summary>
        [Dependencies("PeutLancerCotationCYSATIX")]
        [Preview("PeutLancerCotationCYSATIX")]
        [AsyncAction(BlockInteraction = true)]
        public void LancerCotationCYSATIX()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                // The business manager runs the CYSATIX quote, and its validation result is then
                // shown the same way as for PREVAR.
                GestionnaireAffaireEnCours.LancementCotationCYSATIX();
                if (GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.ContientErreur
                    || GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.ContientAvertissement)
                {
                    var avertissements = GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.GetAvertissements();
                    var erreurs = GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.GetErreurs();
                    ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(erreurs, avertissements, null);
                }
                else
                {
                    ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                }
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Clears the chosen prestation policy by writing an empty code into the model, then closes
        /// the picker.
        /// </summary>
        public void PolitiquePrestationPossibleDeselectionner()
        {
            Model.CodePoliquePrestationPossible = string.Empty;
            AfficherPolitiquePrestationPossible = false;
        }

        /// <summary>
        /// Closes the picker without touching the model.
        /// </summary>
        public void PolitiquePrestationPossibleRetour()
        {
            AfficherPolitiquePrestationPossible = false;
        }

        public void PolitiquePrestationPossibleSelection()
        {
            AfficherPolitiquePrestationPossible = true;
        }

        /// <summary>
        /// With nothing highlighted, the picker stays open and the model is unchanged. Otherwise
        /// the id of the highlighted policy becomes the model code and the picker closes.
        /// </summary>
        public void PolitiquePrestationPossibleValider()
        {
            if (PolitiquePrestationPossibleSelected != null)
            {
                Model.CodePoliquePrestationPossible = PolitiquePrestationPossibleSelected.IdPolitiquePrestation;
                AfficherPolitiquePrestationPossible = false;
            }
        }

        /// <summary>
        /// Follows the same pattern as the prestation picker, applied to the price policy code.
        /// </summary>
        public void PolitiquePrixPossibleDeselectionner()
        {
            Model.CodePoliquePrixPossible = string.Empty;
            AfficherPolitiquePrixPossible = false;
        }

        public void PolitiquePrixPossibleRetour()
        {
            AfficherPolitiquePrixPossible = false;
        }

        public void PolitiquePrixPossibleSelection()
        {
            AfficherPolitiquePrixPossible = true;
        }

        public void PolitiquePrixPossibleValider()
        {
            if (PolitiquePrixPossibleSelected != null)
            {
                Model.CodePoliquePrixPossible = PolitiquePrixPossibleSelected.IdPolitiquePrix;
                AfficherPolitiquePrixPossible = false;
            }
        }

        /// <summary>
        /// Writes the sale price level chosen in the view; the parameter is a level code, like
        /// those in the two split level lists.
        /// </summary>
        public void PrixVenteSelectionne(string param)
        {
            Model.NiveauPrixCode = param;
        }

        #endregion Actions

        #region Methodes

        /// <summary>
        /// Refreshes every screen flag and list from the demande. Order matters in places:
        /// GerePolitiquePrixPossible must run before FiltrerPolitiquePrix, which returns at once
        /// while the possible list is null, and EstLoa and EstLLD must be set before EstLoaOuLld
        /// and EstDifferentDeLoaOuLld read them. Several results also go into the model, such as
        /// the hidden restitution strings and the pledge fee flags.
        /// </summary>
        protected override void CompleteViewModelCustom(IDemande demande, Tarification02Model model)
        {
            var referentiel = demande.ReferentielDemande;

            // Evaluated once here and read back through _EstModeleArgus in the PREVAR display
            // condition.
            EstModeleArgus = ReferentielRepository.BaseModeleContainer.EstArgus(demande.Bien.BaseExterne);

            // A new business manager for this refresh; its validity and expert flags drive the
            // contextual buttons and the rate entry.
            var gestionnaireAffaire = _gestionnaireAffaireFactory.Create(this);

            var isGestionnaireAffaireValide = gestionnaireAffaire.GestionValidationEstTarificationValide();
            var estEnModeConnecte = EstEnModeConnecteAuServiceMetierTelefi;
            EstModeleConfigure = demande.MetaDonneesConfigurationBien.EstConfigure;

            EstBoutonContextuelImprimerVisible = isGestionnaireAffaireValide && estEnModeConnecte;
            // Both comparison save buttons and the buyback sales-aid button depend only on the
            // tarification being valid.
            BoutonContextuelComparatifSauvegarderEn1EstVisible = isGestionnaireAffaireValide;
            BoutonContextuelComparatifSauvegarderEn2EstVisible = isGestionnaireAffaireValide;
            BoutonContextuelOutilAideVenteValeurRachatEstVisible = isGestionnaireAffaireValide;
            // The print button is visible only for a valid tarification and a user allowed to edit
            // a quote or a price tag.
            EstBoutonContextuelImprimerVisible = isGestionnaireAffaireValide
                && (demande.Utilisateur.IsActif_EditerDevis || demande.Utilisateur.IsActif_EditerPortePrix);

            // Affichage des paliers sauf si on est en diagnostique de lenteur et qu'on a pas le paramètre actif
            if (!ParametreurLocal.ModeDiagnosticLenteurActive
                || ParametreurLocal.ModeDiagnosticLenteurActive && ParametreurLocal.AfficheListePaliers)
            {
                // The condition reduces to this: diagnosis mode off, or the palier-list setting
                // on. With diagnosis on and the setting off, the child list keeps whatever it
                // showed before.
                PalierListViewModel.RafraichirPaliers(demande.Tarif.Paliers);
            }
            // Any positive count of effective offered rents counts as offered rents, while zero or
            // less does not. This flag also blocks rate entry further down.
            var isLoyerOfert = demande.MetaDonneesMoteurFinancier.LoyersOffertsEffectifs > 0;
            // Example: three paliers and no offered rent give true, while a single palier or any
            // offered rent gives false.
            AfficherConserverDureeTotale = demande.Tarif.Paliers.Count > 1 && !isLoyerOfert;

            // Affichage des prestations sauf si on est en diagnostique de lenteur et qu'on a pas le paramètre actif
            if (!ParametreurLocal.ModeDiagnosticLenteurActive
                || ParametreurLocal.ModeDiagnosticLenteurActive && ParametreurLocal.AfficheListePrestations)
            {
                // Reduces the same way as for the paliers, using the prestation-list setting; the
                // child view model reads the whole demande.
                PrestationListViewModel.RafraichirPrestations(demande);
            }

            EstToutLoyerIdentiques = ReferentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(
                demande.Tarif.StructureFinanciere);

            // The order is price levels, then price policies, then the optional prestation
            // policies, then filtering, because the filter needs the freshly built possible list.
            GereListNiveauPrix(demande, model);
            GerePolitiquePrixPossible(demande);
            // Prestation policies are rebuilt only for a Web or Web vendor provenance and a user
            // with the promotional prestation-policy right. In every other case the prestation
            // lists from an earlier refresh are kept.
            if (ReferentielRepository.ProvenanceContainer.EstWeb(demande.Tarif.Provenance) ||
                ReferentielRepository.ProvenanceContainer.EstWebVendeur(demande.Tarif.Provenance))
            {
                if (GestionnaireAffaireEnCours.Demande.Utilisateur.IsActif_TarificationPolPrestaPromo)
                {
                    GerePolitiquePrestationPossible(demande);
                }
            }
            FiltrerPolitiquePrix(model);
            // Writes the encoded rate string and the encoded fee string into the model.
            GereAffichageCache(demande, model);

            EstLoa = ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier);
            EstCredit = ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier);
            EstLLD = ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier);
            // Example: an LLD product gives EstLoaOuLld true and EstDifferentDeLoaOuLld false, and
            // a credit product gives the reverse.
            EstLoaOuLld = EstLoa || EstLLD;
            EstDifferentDeLoaOuLld = !EstLoa && !EstLLD;
            EstApportModifiable = demande.MetaDonneesVentilationApport.EstMontantApportModifiable;
            EstPremierLoyerModifiable = demande.MetaDonneesVentilationApport.EstMontantPremierLoyerModifiable;
            EstDepotModifiable = demande.MetaDonneesVentilationApport.EstMontantDepotGarantieModifiable;
            PiloteVisibiliteCadenas = demande.MetaDonneesMontantOptionAchat.PeutSynchroniserMontantOptionAchatAvecMontantDepotGarantie;
            EstOptionAchatModifiable = demande.MetaDonneesMontantOptionAchat.EstMontantOptionAchatModifiable;
            CotationCYSATIXPeutEtreAfficher = false;
            var isAtoutMaintenanceOuPrioris = ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenancePrioris(demande.Tarif.ProduitCommercial);
            var isSansReprise = ReferentielRepository.TypesEngagementRepriseRepository.EstSansReprise(demande.Tarif.TypeEngagementReprise);
            // PREVAR display is refused for the combination of the Atout Maintenance Prioris
            // commercial product with a no-trade-in engagement; either condition alone still
            // allows it, provided the other three conditions hold.
            CotationPrevarPeutEtreAfficher =
                demande.Bien.AModeleReferentiel
                && demande.MetaDonneesEngagementReprise.DoitSaisirInformationsReprise
                && _EstModeleArgus
                && !(isAtoutMaintenanceOuPrioris && isSansReprise);

            // Quote details need both the PREVAR display and the user's right to view quote
            // details.
            AfficherDetailsCotation = CotationPrevarPeutEtreAfficher && demande.Utilisateur.IsActif_VisualiserDetailsCotations;

            #region List référentiels à binder à l'ihm
            // Each referential entry becomes a code and label pair. For engagement types and
            // financing types, DoitExclureEnModeDeconnecte is passed to the conversion as an extra
            // predicate.
            ListTypeEngagementReprise = referentiel.TypesEngagementReprise.ToBindableCollection(t => new Pair<string, string>(t.Code, t.Libelle), t => DoitExclureEnModeDeconnecte(t));
            ListStructureFinanciere = referentiel.StructuresFinancieres.ToBindableCollection(t => new Pair<string, string>(t.Code, t.Libelle));
            ListTypeFinancement = referentiel.TypesFinancement.ToBindableCollection(t => new Pair<int, string>(t.Code, t.Libelle), t => DoitExclureEnModeDeconnecte(t));
            ListFiltreTypePolitiquePrix = referentiel.TypesFiltrePolitiquePrix.ToBindableCollection(t => new Pair<string, string>(t.Code, t.Libelle));
            #endregion

            EstSaisieMontantRepriseVisible = demande.MetaDonneesEngagementReprise.DoitSaisirInformationsReprise
                && ReferentielRepository.TypesEngagementRepriseRepository.EstAvecReprise(demande.Tarif.TypeEngagementReprise);

            // Both launch rights come straight from the trade-in metadata, and they feed the
            // Preview and Dependencies filters of the two quote actions.
            PeutLancerCotationCYSATIX = demande.MetaDonneesEngagementReprise.PeutCoterCYSATIX;
            PeutLancerCotationPrevar = demande.MetaDonneesEngagementReprise.PeutCoterPrevar;
            EstTarifEnErreur = demande.MetaDonneesValidation.ContientErreur;

            PeutCiblerTaux = demande.MetaDonneesMoteurFinancier.PeutCiblerTaux;

            if (PeutCiblerTaux)
            {
                EstTegCible = ReferentielRepository.TypesTaux.TEG == demande.MetaDonneesPolitiquePrix.TypeTauxPolitiquePrixEnCours;
                EstTaegCible = ReferentielRepository.TypesTaux.TAEG == demande.MetaDonneesPolitiquePrix.TypeTauxPolitiquePrixEnCours;
                EstTicaCible = ReferentielRepository.TypesTaux.TICA == demande.MetaDonneesPolitiquePrix.TypeTauxPolitiquePrixEnCours;
            }

            // Applies the same LOA-or-LLD test as EstLoaOuLld, restricted to professional usage,
            // so a private LOA gives false.
            AfficherMontantHT = (ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier)
                || ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier))
                && ReferentielRepository.TypesUsage.EstProfessionnel(demande.Bien.TypeUsage);

            // remplir le tableau grise à droite des paliers
            ListEcheancierHT = new BindableCollection<string>();

            // A null or empty palier list leaves the schedule empty.
            if (demande.Tarif.Paliers != null && demande.Tarif.Paliers.Count > 0)
            {
                foreach (var palier in demande.Tarif.Paliers)
                {
                    // Example: a palier with Duree 36 and MontantHT 250.5 gives 36 x, then 250.5
                    // formatted by DoubleToString with two decimals, then the euro sign.
                    var mensualiteHT = string.Format("{0} x {1} €", palier.Duree, ConverterServices.DoubleToString(palier.MontantHT, 2));
                    ListEcheancierHT.Add(mensualiteHT);
                }
            }

            var gestionGageAvecGage = demande.MetaDonneesGage.AvecGage;
            // This local stays false, so the pledge input zone is never made active here. With a
            // pledge, the zones are visible, the input zone is inactive, the button is hidden and
            // the label is read-only; without a pledge, all these flags are false.
            var gestionGageEstActif = false;

            GestionGageAvecGage = demande.MetaDonneesGage.AvecGage;
            GageZoneSaisieEstVisible = gestionGageAvecGage;
            GageZoneSaisieEstActif = gestionGageEstActif;

            GageZoneDetailsEstVisible = gestionGageAvecGage;
            // The details zone is active only when the demande allows a pledge and the model
            // currently holds the pledge choice.
            GageZoneDetailsEstActif = gestionGageAvecGage && model.GestionGageAvecGage;

            GageBoutonEstVisible = gestionGageAvecGage && gestionGageEstActif;
            GageLibelleLectureSeule = GestionGageAvecGage && !gestionGageEstActif;
            GageLibelleModification = GestionGageAvecGage && gestionGageEstActif;

            // AFraisGage is tested before FraisGage is read, so the fee object is not dereferenced
            // when there is no fee. Both flags are false whenever the details zone is hidden.
            model.GestionGageAvecGageExonere = GageZoneDetailsEstVisible
                && demande.MetaDonneesGage.AFraisGage
                && demande.MetaDonneesGage.FraisGage.EstExonere;

            model.GestionGageAvecGagePayant = GageZoneDetailsEstVisible
                && demande.MetaDonneesGage.AFraisGage
                && demande.MetaDonneesGage.FraisGage.EstPayant;

            ListFraisGage = demande.ReferentielDemande.FraisGage.ToBindableCollection(t => new Pair<string, string>(t.Code, t.Libelle));
            LibelleGage = demande.MetaDonneesGage.FraisGage?.Libelle ?? "";

            // Example: applicable levels A false and B true give true, while a null or empty
            // dictionary, or one with every value false, gives false.
            var hasNiveauxPrixAutorises = !demande.MetaDonneesPolitiquePrix.NiveauxPrixApplicables.IsNullOrEmpty()
                && demande.MetaDonneesPolitiquePrix.NiveauxPrixApplicables.Any(kvp => kvp.Value);

            // The Atout Maintenance, Atout Maintenance Prioris and LOA Plus products all block
            // rate entry.
            var isProduitCommercialAtout = ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenance(demande.Tarif.ProduitCommercial)
                || ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenancePrioris(demande.Tarif.ProduitCommercial)
                || ReferentielRepository.ProduitCommercialRepository.EstLoaPlus(demande.Tarif.ProduitCommercial);

            // Each of these three flags combines the user type with a referential setting that
            // hides something. An agency user counts only if agency rates are not hidden. A
            // non-agency user counts as mandataire if apporteur rates are not hidden, and as
            // apporteur if the apporteur code is not hidden.
            var estAgence = demande.Utilisateur.EstAgence() && !ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(
                ReferentielRepository.ParametreContainer.MasquerTauxAgence);
            var estMandataire = !demande.Utilisateur.EstAgence() && !ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(
                ReferentielRepository.ParametreContainer.MasquerTauxApporteur);
            var estApporteur = !demande.Utilisateur.EstAgence() && !ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(
                ReferentielRepository.ParametreContainer.MasquerCodeApporteur);

            // A positive amount to reintegrate, or any delta rate from the TL3 simulation, blocks
            // both kinds of rate entry.
            var estTL3SimuMontantAReIntegrer = demande.MetaDonneesMoteurFinancier.TL3SimuMontantAReIntegrer > 0;
            var estTL3SimuDeltaTaux = demande.MetaDonneesMoteurFinancier.TL3SimuDeltaTaux.HasValue;

            // Example: a non-expert agency user with agency rates shown, one allowed level, a
            // plain product, no offered rent and no TL3 values can enter a rate code. The same
            // user with expert functions gets percentage entry instead.
            PeutSaisirTauxCode = !gestionnaireAffaire.PeutUtiliserFonctionsExpertes && hasNiveauxPrixAutorises &&
                                  !isProduitCommercialAtout && !isLoyerOfert && !estTL3SimuMontantAReIntegrer &&
                                  !estTL3SimuDeltaTaux && (estAgence || estApporteur);

            PeutSaisirTauxPourcentage = gestionnaireAffaire.PeutUtiliserFonctionsExpertes && hasNiveauxPrixAutorises &&
                                         !isProduitCommercialAtout && !isLoyerOfert && !estTL3SimuMontantAReIntegrer &&
                                         !estTL3SimuDeltaTaux && (estAgence || estMandataire);

            // Showing rates needs expert functions and an agency or mandataire user whose rates
            // are not hidden; no level or product condition applies.
            PeutAfficherTaux = gestionnaireAffaire.PeutUtiliserFonctionsExpertes && (estAgence || estMandataire);

            // These three run after the lists and flags above. The last two set their flags from
            // the offered-rent count alone.
            GerePeutAfficherInformationCachees(demande, gestionnaireAffaire);
            GereLoyersOfferts(demande, model);
            GereTauxBareme(demande, model);

            // Exactly one of the three trade-in rate displays is turned on. Management-company
            // trade-in on an Argus model shows the SDG rate, other Argus trade-ins show the
            // personal rate, and any non-Argus model shows the CYSATIX rate.
            if (ReferentielRepository.BaseModeleContainer.EstArgus(demande.Bien.BaseExterne)
                && ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise))
            {
                AfficherTauxRepriseValeurRachatHTSDG = true;
                AfficherTauxRepriseValeurRachatHTPerso = false;
                AfficherTauxRepriseCYSATIX = false;
            }
            else if (ReferentielRepository.BaseModeleContainer.EstArgus(demande.Bien.BaseExterne)
                && !ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise))
            {
                AfficherTauxRepriseValeurRachatHTSDG = false;
                AfficherTauxRepriseValeurRachatHTPerso = true;
                AfficherTauxRepriseCYSATIX = false;
            }
            else
            {
                AfficherTauxRepriseValeurRachatHTSDG = false;
                AfficherTauxRepriseValeurRachatHTPerso = false;
                AfficherTauxRepriseCYSATIX = true;
            }
        }

        /// <summary>
        /// When the possible list has not been built yet, the filtered list is left as it is. A
        /// null model, an empty filter code or the referential all-types code shows the whole list
        /// by sharing the same collection instance, and any other code builds a new collection.
        /// </summary>
        private void FiltrerPolitiquePrix(Tarification02Model model)
        {
            if (ListPolitiquePrixPossible == null)
            {
                return;
            }
            if (model != null && !string.IsNullOrEmpty(model.TypePolitiqueFiltreCode)
                && !ReferentielRepository.TypesFiltrePolitiquePrix.EstToutes(model.TypePolitiqueFiltreCode))
            {
                // creation et filtrage
                var listeFiltree = new BindableCollection<PolitiquePrixPossibleModel>();
                foreach (var politiquePrix in ListPolitiquePrixPossible)
                {
                    // Both codes are resolved through the referential and the resolved entries are
                    // compared with ==, so a policy is kept when its type resolves to the same
                    // entry as the filter. Example: filter code X with policies of types X, Y and
                    // X keeps the first and the third.
                    if (ReferentielRepository.TypesFiltrePolitiquePrix.Get(model.TypePolitiqueFiltreCode) ==
                        ReferentielRepository.TypesFiltrePolitiquePrix.Get(politiquePrix.TypesPolitiquePrixPossibleCode))
                    {
                        listeFiltree.Add(politiquePrix);
                    }
                }
                ListPolitiquePrixFiltree = listeFiltree;
            }
            else
            {
                ListPolitiquePrixFiltree = ListPolitiquePrixPossible;
            }
        }

        /// <summary>
        /// Builds two digit strings in the model from the tariff; nothing is written when the
        /// demande has no tariff.
        /// </summary>
        private void GereAffichageCache(IDemande demande, Tarification02Model model)
        {
            if (demande.Tarif == null)
            {
                return;
            }

            // A missing rate contributes this default string instead of a formatted value.
            var tauxTICA = "00000";
            var tauxTEG = "00000";
            var tauxTAEG = "00000";
            // The culture's currency decimal separator is removed from both results at the end, so
            // the formatted rates keep only their digits.
            var decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

            if (demande.Tarif.TauxTICA != null)
            {
                // The 00.00 format pads to two integer digits and rounds to two decimals using the
                // current culture. Example: 5.25 gives 05 and 25 around the separator, which
                // becomes 0525 once the separator is removed.
                tauxTICA = demande.Tarif.TauxTICA.Value.ToString("00.00");
            }

            if (demande.Tarif.TauxTEG != null)
            {
                tauxTEG = demande.Tarif.TauxTEG.Value.ToString("00.00");
            }

            if (demande.Tarif.TauxTAEG != null)
            {
                tauxTAEG = demande.Tarif.TauxTAEG.Value.ToString("00.00");
            }

            // Rates are joined in the order TICA, TEG, TAEG. Example: 5.25, 6.1 and 6.4 in a
            // culture with a comma separator give 05,25, 06,10 and 06,40 joined, which becomes
            // 052506100640.
            model.TauxRestitutionCacher = tauxTICA + tauxTEG + tauxTAEG;
            // The duration surrounds the total file fee padded to four digits. Example: a duration
            // of 48 and a fee of 350 give 48, 0350 and 48, that is 48035048; a missing duration
            // gives 00 on both sides.
            var dureeFormatee = demande.Tarif.Duree != null ? $"{demande.Tarif.Duree.Value:00}" : "00";
            model.FraisDossierRestitutionCacher = dureeFormatee +
                                                  $"{demande.MetaDonneesMoteurFinancier.FraisDossierMontantTotalTTC:0000}"
                                                  + dureeFormatee;
            model.TauxRestitutionCacher = model.TauxRestitutionCacher.Replace(decimalSeparator, "");
            model.FraisDossierRestitutionCacher = model.FraisDossierRestitutionCacher.Replace(decimalSeparator, "");
        }

        /// <summary>
        /// Rebuilds the seven price-level entries. The two lists are created once and then cleared
        /// rather than replaced, so the same collection instances stay bound across refreshes. With
        /// no applicable-level dictionary, both lists stay empty.
        /// </summary>
        private void GereListNiveauPrix(IDemande demande, Tarification02Model model)
        {
            if (ListNiveauPrixScinderPart1 == null)
                ListNiveauPrixScinderPart1 = new BindableCollection<NiveauPrixModel>();
            ListNiveauPrixScinderPart1.Clear();

            if (ListNiveauPrixScinderPart2 == null)
                ListNiveauPrixScinderPart2 = new BindableCollection<NiveauPrixModel>();
            ListNiveauPrixScinderPart2.Clear();

            if (demande.MetaDonneesPolitiquePrix.NiveauxPrixApplicables == null)
            {
                return;
            }

            // The tariff's own level code wins; the policy's default level is used only when the
            // tariff has no level code.
            var niveauPrixCodeTarif = !Equals(demande.Tarif.NiveauPrix, null) ? demande.Tarif.NiveauPrix.Code : string.Empty;
            if (string.IsNullOrEmpty(niveauPrixCodeTarif) && (demande.MetaDonneesPolitiquePrix.NiveauPrixParDefaut != null))
            {
                niveauPrixCodeTarif = demande.MetaDonneesPolitiquePrix.NiveauPrixParDefaut.Code;
            }

            // A level is active when it is listed as applicable with the value true and also has
            // an entry in the sale-price table. It is selectable under the same conditions, plus
            // rate targeting being off. Example: with A applicable and priced and targeting on, A
            // is active but not selectable.
            Func<INiveauPrix, NiveauPrixModel> create = n => new NiveauPrixModel
            {
                Code = n.Code,
                EstActif = demande.MetaDonneesPolitiquePrix.NiveauxPrixApplicables.ContainsKey(n.Code)
                    && demande.MetaDonneesPolitiquePrix.NiveauxPrixApplicables[n.Code]
                    && demande.MetaDonneesPolitiquePrix.TableauNiveauPrixVente.ContainsKey(n.Code),
                EstSelectionnable = !demande.MetaDonneesMoteurFinancier.TauxCible
                    && demande.MetaDonneesPolitiquePrix.NiveauxPrixApplicables.ContainsKey(n.Code)
                    && demande.MetaDonneesPolitiquePrix.NiveauxPrixApplicables[n.Code]
                    && demande.MetaDonneesPolitiquePrix.TableauNiveauPrixVente.ContainsKey(n.Code),
                EstSelectionne = String.Equals(n.Code, niveauPrixCodeTarif)
            };

            // Levels A to D always go to the first list and E to G to the second, in this order.
            ListNiveauPrixScinderPart1.Add(create(ReferentielRepository.NiveauPrix.NiveauA));
            ListNiveauPrixScinderPart1.Add(create(ReferentielRepository.NiveauPrix.NiveauB));
            ListNiveauPrixScinderPart1.Add(create(ReferentielRepository.NiveauPrix.NiveauC));
            ListNiveauPrixScinderPart1.Add(create(ReferentielRepository.NiveauPrix.NiveauD));

            ListNiveauPrixScinderPart2.Add(create(ReferentielRepository.NiveauPrix.NiveauE));
            ListNiveauPrixScinderPart2.Add(create(ReferentielRepository.NiveauPrix.NiveauF));
            ListNiveauPrixScinderPart2.Add(create(ReferentielRepository.NiveauPrix.NiveauG));
        }

        private void GereLoyersOfferts(IDemande demande, Tarification02Model model)
        {
            AfficherMontantLoyersOffertsTTC = demande.MetaDonneesMoteurFinancier.LoyersOffertsEffectifs > 0;
        }

        /// <summary>
        /// Agency users see the hidden information exactly when they lack expert functions. Other
        /// users also need no expert functions, plus a commercial product outside the four Atout
        /// and LOA Plus products and a deal that is not an asynchronous VR one. Non-agency users
        /// with expert functions never see it.
        /// </summary>
        private void GerePeutAfficherInformationCachees(IDemande demande, IGestionnaireAffaire gestionnaireAffaire)
        {
            var afficher = false;

            if (demande.Utilisateur.EstAgence())
            {
                afficher = !gestionnaireAffaire.PeutUtiliserFonctionsExpertes;
            }
            else if (!gestionnaireAffaire.PeutUtiliserFonctionsExpertes)
            {
                // Products in this set hide the information. The set includes Atout Tranquillite,
                // which the rate-entry test in CompleteViewModelCustom does not list.
                var hashAtoutTranquillite = new HashSet<IProduitCommercial>
                {
                    ReferentielRepository.ProduitCommercialRepository.AtoutMaintenance
                    , ReferentielRepository.ProduitCommercialRepository.AtoutMaintenancePrioris
                    , ReferentielRepository.ProduitCommercialRepository.AtoutTranquillite
                    , ReferentielRepository.ProduitCommercialRepository.LoaPlus
                };

                afficher = demande.Tarif.ProduitCommercial != null
                           && !hashAtoutTranquillite.Contains(demande.Tarif.ProduitCommercial)
                           && !demande.Tarif.EstAffaireVrAsynchrone;
            }

            PeutAfficherInformationsCachees = afficher;
        }

        /// <summary>
        /// Rebuilds the prestation-policy list from the demande's metadata, and a null source gives
        /// an empty list. The filtered list is set to the very same instance as the full list.
        /// </summary>
        private void GerePolitiquePrestationPossible(IDemande demande)
        {
            ListPolitiquePrestationPossible = new BindableCollection<PolitiquePrestationPossibleModel>();
            if (demande.MetaDonneesPolitiquePrestation.ListPolitiquePrestationPossible != null)
            {
                // Filtering is offered when the policies span more than one filter type. Example:
                // types X, X and Y give two distinct values, hence true, while policies all of
                // type X give false.
                PolitiquesPrestationsPossiblesPeutFiltrer = demande.MetaDonneesPolitiquePrestation.ListPolitiquePrestationPossible
                        .Select(p => p.TypeFiltrePolitiquePrix)
                        .Distinct()
                        .Count() > 1;
                foreach (var politiquePrestation in demande.MetaDonneesPolitiquePrestation.ListPolitiquePrestationPossible)
                {
                    // Each entry copies the source fields and keeps only the code of its filter
                    // type.
                    ListPolitiquePrestationPossible.Add(new PolitiquePrestationPossibleModel
                    {
                        IdPolitiquePrestation = politiquePrestation.IdPolitiquePrestation,
                        Libelle = politiquePrestation.Libelle,
                        Commentaire = politiquePrestation.Commentaire,
                        Details = politiquePrestation.Details,
                        EstSelectionnable = politiquePrestation.EstSelectionnable,
                        TypesPolitiquePrestationPossibleCode = politiquePrestation.TypeFiltrePolitiquePrix.Code
                    });
                }
            }
            ListPolitiquePrestationFiltree = ListPolitiquePrestationPossible;
        }

        /// <summary>
        /// Builds the price-policy list the same way. Unlike for prestation policies, the filtered
        /// list is not set here but by FiltrerPolitiquePrix, which runs right after in
        /// CompleteViewModelCustom.
        /// </summary>
        private void GerePolitiquePrixPossible(IDemande demande)
        {
            ListPolitiquePrixPossible = new BindableCollection<PolitiquePrixPossibleModel>();
            if (demande.MetaDonneesPolitiquePrix.ListPolitiquePrixPossible != null)
            {
                PolitiquesPrixPossiblesPeutFiltrer = demande.MetaDonneesPolitiquePrix.ListPolitiquePrixPossible
                        .Select(p => p.TypeFiltrePolitiquePrix)
                        .Distinct()
                        .Count() > 1;
                foreach (var politiquePrix in demande.MetaDonneesPolitiquePrix.ListPolitiquePrixPossible)
                {
                    // The filter type code stored here is what FiltrerPolitiquePrix resolves and
                    // compares with the model's filter code.
                    ListPolitiquePrixPossible.Add(new PolitiquePrixPossibleModel
                    {
                        IdPolitiquePrix = politiquePrix.IdPolitiquePrix,
                        Libelle = politiquePrix.Libelle,
                        Commentaire = politiquePrix.Commentaire,
                        Details = politiquePrix.Details,
                        EstSelectionnable = politiquePrix.EstSelectionnable,
                        TypesPolitiquePrixPossibleCode = politiquePrix.TypeFiltrePolitiquePrix.Code
                    });
                }
            }
        }

        /// <summary>
        /// Shares the offered-rent test with GereLoyersOfferts, so the scale rate and the
        /// offered-rent amount are shown together.
        /// </summary>
        private void GereTauxBareme(IDemande demande, Tarification02Model model)
        {
            AfficherTauxBareme = demande.MetaDonneesMoteurFinancier.LoyersOffertsEffectifs > 0;
        }

        #endregion

        /// <summary>
        /// Declares, one pair at a time, which model property goes with which path in the demande.
        /// Where a converter is given, the double value is formatted by
        /// ConverterServices.DoubleToString, with four decimals for the entered TAEG, TEG and TICA
        /// rates and the default precision otherwise. Paths such as Tarif.NiveauPrix.Code go
        /// through nested objects of the demande.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            yield return MapProperty(m => m.CodePoliquePrixPossible, d => d.PolitiquePrixPossibleCode);
            yield return MapProperty(m => m.CodePoliquePrestationPossible, d => d.PolitiquePrestationPossibleCode);
            yield return MapProperty(m => m.PolitiquePrixLibelle, d => d.MetaDonneesPolitiquePrix.PolitiquePrixLibelle);
            yield return MapProperty(m => m.PolitiquePrestationLibelle, d => d.MetaDonneesPolitiquePrestation.PolitiquePrestationLibelle);
            yield return MapProperty(m => m.SynchroniseMontantOptionAchatAvecMontantDepotGarantie, d => d.MetaDonneesMontantOptionAchat.SynchroniseMontantOptionAchatAvecMontantDepotGarantie);
            yield return MapProperty(m => m.TotalMontantAssurances, d => d.MetaDonneesPolitiquePrestation.MontantPrestationGlobalTTC);
            yield return MapProperty(m => m.MontantPrixAchatTTC, d => d.Bien.MontantPrixAchatTTC);
            // Amounts held as text in the model use the converter, while rates and totals given
            // without a third argument are mapped without conversion.
            yield return MapProperty(m => m.Apport, d => d.Tarif.MontantApportTTC, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.CodeSaisi, d => d.Tarif.TauxSaisiCode);
            yield return MapProperty(m => m.Duree, d => d.Tarif.Duree);
            yield return MapProperty(m => m.KilometragePrevisionnel, d => d.Tarif.EngagementDeReprise.KilometragePrevisionnel);
            yield return MapProperty(m => m.MontantAFinancerTTC, d => d.Tarif.MontantValeurPreteeTTC);
            yield return MapProperty(m => m.MontantDepotDeGarantie, d => d.Tarif.MontantDepotDeGarantie, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.MontantPremierLoyer, d => d.Tarif.MontantPremierLoyerTTC, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.MontantPremierLoyerHT, d => d.Tarif.MontantPremierLoyerHT, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.MontantOptionAchatTTC, d => d.Tarif.MontantOptionAchatTTC, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.NiveauPrixCode, d => d.Tarif.NiveauPrix.Code);
            yield return MapProperty(m => m.ProduitCommercialCode, d => d.Tarif.ProduitCommercial.Code);
            yield return MapProperty(m => m.ProduitCommercialLibelle, d => d.Tarif.ProduitCommercial.Libelle);
            yield return MapProperty(m => m.ProduitFinancierCode, d => d.Tarif.ProduitFinancier.Code);
            yield return MapProperty(m => m.RepriseTTC, d => d.Tarif.MontantRepriseTTC, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.TauxTaeg, d => d.Tarif.TauxTAEG);
            // Entered rates keep four decimals, which is more than the amounts above.
            yield return MapProperty(m => m.TauxTAEGSaisi, d => d.Tarif.TauxTAEGSaisi, o => ConverterServices.DoubleToString(o, 4));
            yield return MapProperty(m => m.TauxTeg, d => d.Tarif.TauxTEG);
            yield return MapProperty(m => m.TauxTEGSaisi, d => d.Tarif.TauxTEGSaisi, o => ConverterServices.DoubleToString(o, 4));
            yield return MapProperty(m => m.TauxTica, d => d.Tarif.TauxTICA);
            yield return MapProperty(m => m.TauxPeriodique, d => d.Tarif.TauxPeriodique);
            yield return MapProperty(m => m.TauxTICASaisi, d => d.Tarif.TauxTICASaisi, o => ConverterServices.DoubleToString(o, 4));
            yield return MapProperty(m => m.TauxBareme, d => d.Tarif.TauxBareme);
            yield return MapProperty(m => m.TotalAvecAssurance, d => d.Tarif.TotalAvecAssurance);
            yield return MapProperty(m => m.TotalHorsAssurance, d => d.Tarif.TotalHorsAssurance);
            yield return MapProperty(m => m.TypeEngagementRepriseCode, d => d.Tarif.TypeEngagementReprise.Code);
            yield return MapProperty(m => m.StructureFinanciereCode, d => d.Tarif.StructureFinanciere.Code);
            yield return MapProperty(m => m.FraisDossierBorneMax, d => d.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumTTC);
            yield return MapProperty(m => m.FraisDossierBorneMin, d => d.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumTTC);
            yield return MapProperty(m => m.FraisDossierEtalement, d => d.MetaDonneesMoteurFinancier.FraisDossierEtalementEnCours);
            yield return MapProperty(m => m.FraisDossierEtalementMin, d => d.MetaDonneesPolitiquePrix.FraisDossierEtalementMin);
            yield return MapProperty(m => m.FraisDossierEtalementMax, d => d.MetaDonneesPolitiquePrix.FraisDossierEtalementMax);
            yield return MapProperty(m => m.FraisDossierMontantTotal, d => d.MetaDonneesMoteurFinancier.FraisDossierMontantTotalTTC);
            yield return MapProperty(m => m.TotalMontantAssurancesHT, d => d.MetaDonneesPolitiquePrestation.MontantPrestationGlobalHT);
            yield return MapProperty(m => m.TotalAvecAssuranceHT, d => d.Tarif.TotalAvecAssuranceHT);
            yield return MapProperty(m => m.TotalHorsAssuranceHT, d => d.Tarif.TotalHorsAssuranceHT);
            yield return MapProperty(m => m.FraisDossierMontantTotalHT, d => d.MetaDonneesMoteurFinancier.FraisDossierMontantTotalHT);
            yield return MapProperty(m => m.FraisDossierTaux, d => d.MetaDonneesMoteurFinancier.FraisDossierTauxTTC);
            yield return MapProperty(m => m.FraisDossierMontantForfaitaire, d => d.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireTTC);
            yield return MapProperty(m => m.DoitSaisirInformationsReprise, d => d.MetaDonneesEngagementReprise.DoitSaisirInformationsReprise);
            yield return MapProperty(m => m.TauxRepriseTTC, d => d.Tarif.TauxRepriseTTC, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.TauxApportTTC, d => d.Tarif.TauxApportTTC, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.TauxPremierLoyerTTC, d => d.Tarif.TauxPremierLoyerTTC, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.TauxDepotDeGarantieTTC, d => d.Tarif.TauxDepotDeGarantie, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.TauxOptionAchatTTC, d => d.Tarif.TauxOptionAchatTTC, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.EstTauxCible, d => d.MetaDonneesMoteurFinancier.TauxCible);
            yield return MapProperty(m => m.ConserverDureeTotale, d => d.MetaDonneesMoteurFinancier.ConserverDureeTotale);
            yield return MapProperty(m => m.TauxTaea, d => d.Tarif.TauxTAEA);
            yield return MapProperty(m => m.CoutMensuelADP, d => d.MetaDonneesPolitiquePrestation.AssuranceDePersonneMontantParPeriodeTTC);
            yield return MapProperty(m => m.CoutTotaliteFinancementADP, d => d.MetaDonneesPolitiquePrestation.AssuranceDePersonneMontantGlobalTTC);

            // Pledge values come from the pledge metadata, including the chosen fee code and the
            // spreading bounds.
            yield return MapProperty(m => m.GestionGageAvecGage, d => d.MetaDonneesGage.AvecGage);
            yield return MapProperty(m => m.GestionGageFraisGageCode, d => d.MetaDonneesGage.FraisGage.Code);
            yield return MapProperty(m => m.GestionGageMontantGlobalTTC, d => d.MetaDonneesGage.MontantGlobalTTC);
            yield return MapProperty(m => m.GestionGageMontantParPeriodeTTC, d => d.MetaDonneesGage.MontantParPeriodeTTC);
            yield return MapProperty(m => m.GestionGageEtalement, d => d.MetaDonneesGage.Etalement);
            yield return MapProperty(m => m.GestionGageEtalementMin, d => d.MetaDonneesGage.EtalementMin);
            yield return MapProperty(m => m.GestionGageEtalementMax, d => d.MetaDonneesGage.EtalementMax);

            // The offered-rent count mapped here is the same value that drives
            // AfficherMontantLoyersOffertsTTC and AfficherTauxBareme.
            yield return MapProperty(m => m.LoyersOffertsNombre, d => d.MetaDonneesMoteurFinancier.LoyersOffertsEffectifs);
            yield return MapProperty(m => m.LoyersOffertsMontant, d => d.MetaDonneesMoteurFinancier.LoyersOffertsMontant);

            // The partner and management-company future-value amounts are turned into text with
            // the default converter precision.
            yield return MapProperty(m => m.ValeurRachat_HT, d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireHT, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.ValeurRachat_TTC, d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireTtc, o => ConverterServices.DoubleToString(o));

            yield return MapProperty(m => m.ValeurRachat_HT_SDG, d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionHT, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.ValeurRachat_TTC_SDG, d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionTtc, o => ConverterServices.DoubleToString(o));

            yield return MapProperty(m => m.ValeurFutureBruteTtc, d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureBruteTtc, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.ValeurFutureAvecOptionTtc, d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureAvecOptionTtc, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.ValeurFuturePersoSocieteGestionTtc, d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionTtc, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.ValeurFuturesPersoPartenaireTtc, d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireTtc, o => ConverterServices.DoubleToString(o));

            // The quote method and the quoting organism come from the trade-in metadata, the same
            // source as the PREVAR and CYSATIX launch rights.
            yield return MapProperty(m => m.MethodeCotation, d => d.MetaDonneesEngagementReprise.MethodeCotation);
            yield return MapProperty(m => m.OrganismeCotation, d => d.MetaDonneesEngagementReprise.OrganismeCotation);
        }
    }
}
