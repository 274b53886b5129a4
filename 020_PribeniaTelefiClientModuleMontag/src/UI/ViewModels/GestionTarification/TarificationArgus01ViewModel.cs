/*
 * Drives the first tarification screen of a file being put together: it turns the current demand
 * and the referential into visibility and enablement flags plus bindable code/label lists, and it
 * maps each field of TarificationArgus01Model to a path in the demand. CompleteViewModelCustom
 * does nearly all of the setup in one pass. Its steps depend on each other: the "base Argus" flag
 * and EstNeuf are read first, and ListGammes is read only after the range/model search has run.
 * The public action methods are called afterwards from the view. The financing-approach and
 * typed-model switches write to the model or to flags. The two quote actions run the business
 * manager under a wait screen and then publish its validation messages to the shell.
 * InitiliserModeleComplet does nothing until CompleteViewModelCustom has set _EstBaseArgusActiver,
 * because that field starts out false.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Bo.Habilitation;
    using Pribenia.Telefi.Client.Infrastructure.Collections;
    using Pribenia.Telefi.Client.Infrastructure.Converter;
    using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
    using Pribenia.Telefi.Client.Infrastructure.Exceptions;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Module.MontageDossier.Services;
    using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
    using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models;
    using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTarification;
    using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun;
    using Caliburn.PresentationFramework;
    using Caliburn.PresentationFramework.Filters;
    using Caliburn.PresentationFramework.Actions;

    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.DefaultService)]
    public class TarificationArgus01ViewModel : MontageDossierViewModelBase<TarificationArgus01Model>, IRechercheGammeModeleViewModel
    {
        /// <summary>
        /// Range/model search helper taken from the constructor. CompleteViewModelCustom calls it
        /// with this view model and the demand, and the RechercheGammeModele property exposes it to
        /// the view.
        /// </summary>
        private readonly OutilRechercheGammeModele _rechercheGammeModele;

        private readonly IApplicationDateTime ApplicationDateTime;

        /// <summary>
        /// Starts true so that bindings read a value before setup. CompleteViewModelCustom then
        /// recomputes it from the demand's financial product, as it does _EstLoa and _estLoaOuLld.
        /// </summary>
        private bool _EstLLD = true;

        private bool _EstLoa = true;

        private bool _estLoaOuLld = true;

        private bool _AfficherDateMiseEnCirculationPourMobileHome;
        private bool _AfficherFiltre;
        private bool _AfficherDetailsCotation;
        private bool _AfficherSuperBonus;
        private bool _AfficherPromoAtoutMaintenance;
        private bool _ApprocheParBudget;
        private bool _AfficherSelectionGamme;
        private bool _AfficherSwitchSaisiSelectionModele;
        private bool _AfficherTauxRepriseCYSATIX;
        private bool _AfficherTauxRepriseValeurRachatHTPerso;
        private bool _AfficherTauxRepriseValeurRachatHTSDG;
        private bool _AfficherToolTipModele;
        private bool _CotationCYSATIXPeutEtreAfficher;
        private bool _CotationPrevarPeutEtreAfficher;
        private bool _DoitAfficherKilometragePrevisionnel;
        private bool _DoitSaisirModele;
        private bool _EstApportModifiable;
        private bool _EstBienCYSATIXBaseArgus;
        private bool _EstBienModelEtGammeVisible;
        private bool _EstBienIdentifier;
        private bool _EstBienIdentifierRecherchePlaque;
        private bool _EstCaravane;
        private bool _estCaravaneOuMobileHome;
        private bool _EstCredit;
        private bool _EstMarcheAuto;
        private bool _estMarcheMoto;
        private bool _EstMobileHome;
        /// <summary>
        /// No property exposes this flag. CompleteViewModelCustom writes it once from a referential
        /// parameter. InitiliserModeleComplet and several branches of the setup read it directly.
        /// </summary>
        private bool _EstBaseArgusActiver;
        private bool _EstModeleArgus;
        private bool _EstModeleConfigure;
        private bool _EstModeleSaisi;
        private bool _EstNatureVUL;
        private bool _EstNeuf;
        private bool _EstSaisiePossibleDateMiseEnCirculation;
        private bool _EstSaisieMontantRepriseVisible;
        private bool _EstSelectionPossibleMarque;
        private bool _EstSelectionPossibleGamme;
        private bool _EstSelectionPossibleModele;
        private bool _EstToutLoyerIdentiques;
        private bool _EstUnMontant;
        private bool _EstValeurRepriseModifiable;
        /// <summary>
        /// Pair of a model index and its search result, shown in the model tooltip.
        /// CompleteViewModelCustom reads its Second value when it decides AfficherToolTipModele.
        /// </summary>
        private Pair<int, RechercheGammeModele> _InfoToolTipModeleSelected;
        private BindableCollection<Pair<string, string>> _ListApprocheFinancement;
        private BindableCollection<Pair<string, string>> _ListEcoTaxe;
        private BindableCollection<Pair<string, string>> _ListEnergie;
        private BindableCollection<Pair<string, string>> _ListEtatVehicule;
        private BindableCollection<Pair<string, string>> _ListGammes;
        private BindableCollection<IMarque> _ListMarques;
        /// <summary>
        /// Candidate models as pairs of an integer key and the search result describing the
        /// range/model, bound to the model selector.
        /// </summary>
        private BindableCollection<Pair<int, RechercheGammeModele>> _ListModeles;
        private BindableCollection<Pair<string, string>> _ListNatureVehicule;
        private BindableCollection<Pair<string, string>> _ListProduitCommercial;
        private BindableCollection<Pair<string, string>> _ListProduitFinancier;
        private BindableCollection<Pair<string, string>> _ListOrigineApport;
        private BindableCollection<Pair<string, string>> _ListStructureFinanciere;
        private BindableCollection<Pair<string, string>> _ListTypeEngagementReprise;
        private BindableCollection<Pair<string, string>> _ListTypeTiers;
        private BindableCollection<Pair<string, string>> _ListTypeUsage;
        /// <summary>
        /// Starts true. InitialiseRechercheModele resets it to true and CompleteViewModelCustom
        /// recomputes it. A false value forces DoitSaisirModele to true.
        /// </summary>
        private bool _ModeleTrouver = true;
        private bool _PeutAfficherDateMiseEnCirculation;
        private bool _PeutChoisirGamme;
        private bool _PeutChoisirModele;
        private bool _peutLancerCotationCYSATIX;
        private bool _peutLancerCotationPrevar;
        private ITypeApprocheFinancement _TypeApprocheFinancementSelectionne;
        private string _TextPromoAtoutMaintenance;
        /// <summary>
        /// Context taken from the constructor and also passed to the base. Setup uses its
        /// GestionnaireAffaireEnCours to record how the vehicle was identified.
        /// </summary>
        private MontageDossierContext MontageDossierContext;

        public TarificationArgus01ViewModel(
            ITelefiGlobalContext telefiGlobalContext,
            ITelefiGeneralRescueProvider generalRescueProvider,
            IReferentielRepository referentielRepository,
            IShellViewModel shellviewModel,
            MontageDossierContext montageDossierContext,
            ConverterServices converterServices,
            MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown,
            OutilRechercheGammeModele rechercheGammeModele,
            IApplicationDateTime applicationDateTime)
            : base(
                telefiGlobalContext,
                generalRescueProvider,
                referentielRepository,
                shellviewModel,
                montageDossierContext,
                converterServices,
                montageDossierViewModelCustomShutdown)
        {
            // Only this argument is null-checked here. The others go to the base constructor or
            // are stored as given, so an ArgumentNullException names only applicationDateTime.
            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }

            this.ApplicationDateTime = applicationDateTime;
            this._rechercheGammeModele = rechercheGammeModele;
            this.MontageDossierContext = montageDossierContext;
        }

        #region Propriétés

        #region Gestion des affichages

        /// <summary>
        /// Every property with a backing field stores the value and then raises change
        /// notification, so the bound view refreshes. Most of these flags are written by
        /// CompleteViewModelCustom in one pass rather than by the view.
        /// </summary>
        public bool AfficherDateMiseEnCirculationPourMobileHome
        {
            get
            {
                return _AfficherDateMiseEnCirculationPourMobileHome;
            }
            set
            {
                _AfficherDateMiseEnCirculationPourMobileHome = value;
                NotifyOfPropertyChange(() => this.AfficherDateMiseEnCirculationPourMobileHome);
            }
        }

        public bool AfficherFiltre
        {
            get
            {
                return _AfficherFiltre;
            }
            set
            {
                _AfficherFiltre = value;
                NotifyOfPropertyChange(() => this.AfficherFiltre);
            }
        }

        public bool AfficherDetailsCotation
        {
            get
            {
                return _AfficherDetailsCotation;
            }
            set
            {
                _AfficherDetailsCotation = value;
                NotifyOfPropertyChange(() => this.AfficherDetailsCotation);
            }
        }

        public bool AfficherSuperBonus
        {
            get
            {
                return _AfficherSuperBonus;
            }
            set
            {
                _AfficherSuperBonus = value;
                NotifyOfPropertyChange(() => this.AfficherSuperBonus);
            }
        }

        public bool AfficherTauxRepriseCYSATIX
        {
            get
            {
                return _AfficherTauxRepriseCYSATIX;
            }
            set
            {
                _AfficherTauxRepriseCYSATIX = value;
                NotifyOfPropertyChange(() => this.AfficherTauxRepriseCYSATIX);
            }
        }

        public bool AfficherTauxRepriseValeurRachatHTPerso
        {
            get
            {
                return _AfficherTauxRepriseValeurRachatHTPerso;
            }
            set
            {
                _AfficherTauxRepriseValeurRachatHTPerso = value;
                NotifyOfPropertyChange(() => this.AfficherTauxRepriseValeurRachatHTPerso);
            }
        }

        public bool AfficherTauxRepriseValeurRachatHTSDG
        {
            get
            {
                return _AfficherTauxRepriseValeurRachatHTSDG;
            }
            set
            {
                _AfficherTauxRepriseValeurRachatHTSDG = value;
                NotifyOfPropertyChange(() => this.AfficherTauxRepriseValeurRachatHTSDG);
            }
        }

        public bool AfficherToolTipModele
        {
            get
            {
                return _AfficherToolTipModele;
            }
            set
            {
                _AfficherToolTipModele = value;
                NotifyOfPropertyChange(() => this.AfficherToolTipModele);
            }
        }

        /// <summary>
        /// Constant true with no setter, so the usage-type field is always offered and never needs
        /// a change notification.
        /// </summary>
        public bool AfficherTypeUsageBien
        {
            get
            {
                return true;
            }
        }

        public bool AfficherPromoAtoutMaintenance
        {
            get
            {
                return _AfficherPromoAtoutMaintenance;
            }
            set
            {
                _AfficherPromoAtoutMaintenance = value;
                NotifyOfPropertyChange(() => this.AfficherPromoAtoutMaintenance);
            }
        }

        public bool AfficherSelectionGamme
        {
            get
            {
                return _AfficherSelectionGamme;
            }
            set
            {
                _AfficherSelectionGamme = value;
                NotifyOfPropertyChange(() => this.AfficherSelectionGamme);
            }
        }

        public bool AfficherSwitchSaisiSelectionModele
        {
            get
            {
                return _AfficherSwitchSaisiSelectionModele;
            }
            set
            {
                _AfficherSwitchSaisiSelectionModele = value;
                NotifyOfPropertyChange(() => this.AfficherSwitchSaisiSelectionModele);
            }
        }

        #endregion

        /// <summary>
        /// Mirrors the chosen financing approach. CompleteViewModelCustom sets it from the demand,
        /// and ChangerApprocheFinancement sets it when the user switches.
        /// </summary>
        public bool ApprocheParBudget
        {
            get
            {
                return _ApprocheParBudget;
            }
            set
            {
                _ApprocheParBudget = value;
                NotifyOfPropertyChange(() => this.ApprocheParBudget);
            }
        }

        /// <summary>
        /// CompleteViewModelCustom always sets this to false, unlike the Prevar counterpart, which
        /// it derives from the demand.
        /// </summary>
        public bool CotationCYSATIXPeutEtreAfficher
        {
            get
            {
                return _CotationCYSATIXPeutEtreAfficher;
            }
            set
            {
                _CotationCYSATIXPeutEtreAfficher = value;
                NotifyOfPropertyChange(() => this.CotationCYSATIXPeutEtreAfficher);
            }
        }

        /// <summary>
        /// True only for a referential model on which buy-back information must be entered, with
        /// the Argus-model flag set, and outside the "Atout Maintenance" no-buy-back case.
        /// AfficherDetailsCotation also depends on it.
        /// </summary>
        public bool CotationPrevarPeutEtreAfficher
        {
            get
            {
                return _CotationPrevarPeutEtreAfficher;
            }
            set
            {
                _CotationPrevarPeutEtreAfficher = value;
                NotifyOfPropertyChange(() => this.CotationPrevarPeutEtreAfficher);
            }
        }

        public bool DoitAfficherKilometragePrevisionnel
        {
            get
            {
                return _DoitAfficherKilometragePrevisionnel;
            }
            set
            {
                _DoitAfficherKilometragePrevisionnel = value;
                NotifyOfPropertyChange(() => this.DoitAfficherKilometragePrevisionnel);
            }
        }

        /// <summary>
        /// Set when the model has to be typed rather than picked from the catalogue, for example
        /// for a non-automobile market, a disconnected mode, a used vehicle or an empty range list.
        /// </summary>
        public bool DoitSaisirModele
        {
            get
            {
                return _DoitSaisirModele;
            }
            set
            {
                _DoitSaisirModele = value;
                NotifyOfPropertyChange(() => this.DoitSaisirModele);
            }
        }

        /// <summary>
        /// Tells the base class which screen validator applies to this view model, here the one for
        /// the first tarification screen.
        /// </summary>
        protected override EcranValidateurType EcranValidateurType
        {
            get
            {
                return EcranValidateurType.Tarification01;
            }
        }

        public bool EstApportModifiable
        {
            get
            {
                return _EstApportModifiable;
            }
            set
            {
                _EstApportModifiable = value;
                NotifyOfPropertyChange(() => this.EstApportModifiable);
            }
        }

        public bool EstBienCYSATIXBaseArgus
        {
            get
            {
                return _EstBienCYSATIXBaseArgus;
            }
            set
            {
                _EstBienCYSATIXBaseArgus = value;
                NotifyOfPropertyChange(() => this.EstBienCYSATIXBaseArgus);
            }
        }

        /// <summary>
        /// Written true on every setup, so range and model fields are always visible once the
        /// screen is completed.
        /// </summary>
        public bool EstBienModelEtGammeVisible
        {
            get
            {
                return _EstBienModelEtGammeVisible;
            }
            set
            {
                _EstBienModelEtGammeVisible = value;
                NotifyOfPropertyChange(() => this.EstBienModelEtGammeVisible);
            }
        }

        public bool EstBienIdentifier
        {
            get
            {
                return _EstBienIdentifier;
            }
            set
            {
                _EstBienIdentifier = value;
                NotifyOfPropertyChange(() => this.EstBienIdentifier);
            }
        }

        public bool EstBienIdentifierRecherchePlaque
        {
            get
            {
                return _EstBienIdentifierRecherchePlaque;
            }
            set
            {
                _EstBienIdentifierRecherchePlaque = value;
                NotifyOfPropertyChange(() => this.EstBienIdentifierRecherchePlaque);
            }
        }

        public bool EstCaravane
        {
            get
            {
                return _EstCaravane;
            }
            set
            {
                _EstCaravane = value;
                NotifyOfPropertyChange(() => this.EstCaravane);
            }
        }

        public bool EstCaravaneOuMobileHome
        {
            get
            {
                return _estCaravaneOuMobileHome;
            }
            set
            {
                _estCaravaneOuMobileHome = value;
                NotifyOfPropertyChange(() => this.EstCaravaneOuMobileHome);
            }
        }

        public bool EstCredit
        {
            get
            {
                return _EstCredit;
            }
            set
            {
                _EstCredit = value;
                NotifyOfPropertyChange(() => this.EstCredit);
            }
        }

        /// <summary>
        /// Defaults to true through its field until the financial product is read during setup.
        /// </summary>
        public bool EstLLD
        {
            get { return this._EstLLD; }
            set
            {
                this._EstLLD = value;
                NotifyOfPropertyChange(() => this.EstLLD);
            }
        }

        public bool EstLoa
        {
            get { return this._EstLoa; }
            set
            {
                this._EstLoa = value;
                NotifyOfPropertyChange(() => this.EstLoa);
            }
        }

        /// <summary>
        /// Kept as its own stored flag rather than computed, so it changes only when setup assigns
        /// EstLoa || EstLLD. Setting EstLoa or EstLLD alone does not update it.
        /// </summary>
        public bool EstLoaOuLld
        {
            get
            {
                return _estLoaOuLld;
            }
            set
            {
                _estLoaOuLld = value;
                NotifyOfPropertyChange(() => this.EstLoaOuLld);
            }
        }

        public bool EstMarcheAuto
        {
            get
            {
                return _EstMarcheAuto;
            }
            set
            {
                _EstMarcheAuto = value;
                NotifyOfPropertyChange(() => this.EstMarcheAuto);
            }
        }

        public bool EstMarcheMoto
        {
            get
            {
                return _estMarcheMoto;
            }
            set
            {
                _estMarcheMoto = value;
                NotifyOfPropertyChange(() => this.EstMarcheMoto);
            }
        }

        public bool EstMobileHome
        {
            get
            {
                return _EstMobileHome;
            }
            set
            {
                _EstMobileHome = value;
                NotifyOfPropertyChange(() => this.EstMobileHome);
            }
        }

        /// <summary>
        /// Set to true at the start of setup. It then feeds the Prevar display, the tooltip choice
        /// and the buy-back rate displays.
        /// </summary>
        public bool EstModeleArgus
        {
            get { return this._EstModeleArgus; }
            set
            {
                this._EstModeleArgus = value;
                NotifyOfPropertyChange(() => this.EstModeleArgus);
            }
        }

        public bool EstModeleConfigure
        {
            get
            {
                return _EstModeleConfigure;
            }
            set
            {
                _EstModeleConfigure = value;
                NotifyOfPropertyChange(() => this.EstModeleConfigure);
            }
        }

        public bool EstModeleSaisi
        {
            get
            {
                return _EstModeleSaisi;
            }
            set
            {
                _EstModeleSaisi = value;
                NotifyOfPropertyChange(() => this.EstModeleSaisi);
            }
        }

        public bool EstNatureVUL
        {
            get
            {
                return _EstNatureVUL;
            }
            set
            {
                _EstNatureVUL = value;
                NotifyOfPropertyChange(() => this.EstNatureVUL);
            }
        }

        public bool EstNeuf
        {
            get
            {
                return _EstNeuf;
            }
            set
            {
                _EstNeuf = value;
                NotifyOfPropertyChange(() => this.EstNeuf);
            }
        }

        public bool EstSaisiePossibleDateMiseEnCirculation
        {
            get
            {
                return _EstSaisiePossibleDateMiseEnCirculation;
            }
            set
            {
                _EstSaisiePossibleDateMiseEnCirculation = value;
                NotifyOfPropertyChange(() => this.EstSaisiePossibleDateMiseEnCirculation);
            }
        }

        public bool EstSaisieMontantRepriseVisible
        {
            get
            {
                return _EstSaisieMontantRepriseVisible;
            }
            set
            {
                _EstSaisieMontantRepriseVisible = value;
                NotifyOfPropertyChange(() => this.EstSaisieMontantRepriseVisible);
            }
        }

        public bool EstSelectionPossibleMarque
        {
            get
            {
                return _EstSelectionPossibleMarque;
            }
            set
            {
                _EstSelectionPossibleMarque = value;
                NotifyOfPropertyChange(() => this.EstSelectionPossibleMarque);
            }
        }

        public bool EstSelectionPossibleGamme
        {
            get
            {
                return _EstSelectionPossibleGamme;
            }
            set
            {
                _EstSelectionPossibleGamme = value;
                NotifyOfPropertyChange(() => this.EstSelectionPossibleGamme);
            }
        }

        public bool EstSelectionPossibleModele
        {
            get
            {
                return _EstSelectionPossibleModele;
            }
            set
            {
                _EstSelectionPossibleModele = value;
                NotifyOfPropertyChange(() => this.EstSelectionPossibleModele);
            }
        }

        public bool EstToutLoyerIdentiques
        {
            get
            {
                return _EstToutLoyerIdentiques;
            }
            set
            {
                _EstToutLoyerIdentiques = value;
                NotifyOfPropertyChange(() => this.EstToutLoyerIdentiques);
            }
        }

        public bool EstUnMontant
        {
            get
            {
                return _EstUnMontant;
            }
            set
            {
                _EstUnMontant = value;
                NotifyOfPropertyChange(() => this.EstUnMontant);
            }
        }

        public bool EstValeurRepriseModifiable
        {
            get
            {
                return _EstValeurRepriseModifiable;
            }
            set
            {
                _EstValeurRepriseModifiable = value;
                NotifyOfPropertyChange(() => this.EstValeurRepriseModifiable);
            }
        }

        public Pair<int, RechercheGammeModele> InfoToolTipModeleSelected
        {
            get
            {
                return _InfoToolTipModeleSelected;
            }
            set
            {
                _InfoToolTipModeleSelected = value;
                NotifyOfPropertyChange(() => InfoToolTipModeleSelected);
            }
        }

        public BindableCollection<Pair<string, string>> ListApprocheFinancement
        {
            get { return _ListApprocheFinancement; }
            set
            {
                _ListApprocheFinancement = value;
                NotifyOfPropertyChange(() => this.ListApprocheFinancement);
            }
        }

        public BindableCollection<Pair<string, string>> ListEcoTaxe
        {
            get
            {
                return _ListEcoTaxe;
            }
            set
            {
                _ListEcoTaxe = value;
                NotifyOfPropertyChange(() => this.ListEcoTaxe);
            }
        }

        public BindableCollection<Pair<string, string>> ListEtatVehicule
        {
            get
            {
                return _ListEtatVehicule;
            }
            set
            {
                _ListEtatVehicule = value;
                NotifyOfPropertyChange(() => this.ListEtatVehicule);
            }
        }

        public BindableCollection<Pair<string, string>> ListEnergie
        {
            get
            {
                return _ListEnergie;
            }
            set
            {
                _ListEnergie = value;
                NotifyOfPropertyChange(() => this.ListEnergie);
            }
        }

        public BindableCollection<Pair<string, string>> ListGammes
        {
            get
            {
                return _ListGammes;
            }
            set
            {
                _ListGammes = value;
                NotifyOfPropertyChange(() => this.ListGammes);
            }
        }

        public BindableCollection<IMarque> ListMarques
        {
            get
            {
                return this._ListMarques;
            }
            set
            {
                this._ListMarques = value;
                NotifyOfPropertyChange(() => this.ListMarques);
            }
        }

        public BindableCollection<Pair<int, RechercheGammeModele>> ListModeles
        {
            get { return _ListModeles; }
            set
            {
                _ListModeles = value;
                NotifyOfPropertyChange(() => this.ListModeles);
            }
        }

        public BindableCollection<Pair<string, string>> ListNatureVehicule
        {
            get
            {
                return _ListNatureVehicule;
            }
            set
            {
                _ListNatureVehicule = value;
                NotifyOfPropertyChange(() => this.ListNatureVehicule);
            }
        }

        public BindableCollection<Pair<string, string>> ListProduitCommercial
        {
            get
            {
                return _ListProduitCommercial;
            }
            set
            {
                _ListProduitCommercial = value;
                NotifyOfPropertyChange(() => this.ListProduitCommercial);
            }
        }

        public BindableCollection<Pair<string, string>> ListProduitFinancier
        {
            get
            {
                return _ListProduitFinancier;
            }
            set
            {
                _ListProduitFinancier = value;
                NotifyOfPropertyChange(() => this.ListProduitFinancier);
            }
        }

        public BindableCollection<Pair<string, string>> ListOrigineApport
        {
            get
            {
                return _ListOrigineApport;
            }
            set
            {
                _ListOrigineApport = value;
                NotifyOfPropertyChange(() => this.ListOrigineApport);
            }
        }

        public BindableCollection<Pair<string, string>> ListStructureFinanciere
        {
            get
            {
                return _ListStructureFinanciere;
            }
            set
            {
                _ListStructureFinanciere = value;
                NotifyOfPropertyChange(() => this.ListStructureFinanciere);
            }
        }

        public BindableCollection<Pair<string, string>> ListTypeEngagementReprise
        {
            get
            {
                return _ListTypeEngagementReprise;
            }

            set
            {
                _ListTypeEngagementReprise = value;
                NotifyOfPropertyChange(() => this.ListTypeEngagementReprise);
            }
        }

        public BindableCollection<Pair<string, string>> ListTypeTiers
        {
            get
            {
                return this._ListTypeTiers;
            }
            set
            {
                this._ListTypeTiers = value;
                NotifyOfPropertyChange(() => this.ListTypeTiers);
            }
        }

        public BindableCollection<Pair<string, string>> ListTypeUsage
        {
            get
            {
                return this._ListTypeUsage;
            }
            set
            {
                this._ListTypeUsage = value;
                NotifyOfPropertyChange(() => this.ListTypeUsage);
            }
        }

        /// <summary>
        /// Not found means the model cannot be picked from the catalogue: DoitSaisirModele becomes
        /// true and PeutChoisirModele false.
        /// </summary>
        public bool ModeleTrouver
        {
            get { return _ModeleTrouver; }
            set
            {
                _ModeleTrouver = value;
                NotifyOfPropertyChange(() => this.ModeleTrouver);
            }
        }

        public bool PeutAfficherDateMiseEnCirculation
        {
            get
            {
                return _PeutAfficherDateMiseEnCirculation;
            }
            set
            {
                _PeutAfficherDateMiseEnCirculation = value;
                NotifyOfPropertyChange(() => this.PeutAfficherDateMiseEnCirculation);
            }
        }

        public bool PeutChoisirGamme
        {
            get
            {
                return _PeutChoisirGamme;
            }
            set
            {
                _PeutChoisirGamme = value;
                NotifyOfPropertyChange(() => this.PeutChoisirGamme);
            }
        }

        public bool PeutChoisirModele
        {
            get
            {
                return _PeutChoisirModele;
            }
            set
            {
                _PeutChoisirModele = value;
                NotifyOfPropertyChange(() => this.PeutChoisirModele);
            }
        }

        public bool PeutLancerCotationCYSATIX
        {
            get
            {
                return this._peutLancerCotationCYSATIX;
            }

            set
            {
                this._peutLancerCotationCYSATIX = value;
                NotifyOfPropertyChange(() => this.PeutLancerCotationCYSATIX);
            }
        }

        public bool PeutLancerCotationPrevar
        {
            get
            {
                return this._peutLancerCotationPrevar;
            }

            set
            {
                this._peutLancerCotationPrevar = value;
                NotifyOfPropertyChange(() => this.PeutLancerCotationPrevar);
            }
        }

        /// <summary>
        /// Read-through to the business manager with no field, so it reflects the manager's current
        /// value at each get and raises no notification of its own.
        /// </summary>
        public bool PeutUtiliserFonctionsExpertes
        {
            get
            {
                return this.GestionnaireAffaireEnCours.PeutUtiliserFonctionsExpertes;
            }
        }

        public OutilRechercheGammeModele RechercheGammeModele
        {
            get { return _rechercheGammeModele; }
        }

        /// <summary>
        /// Set from the demand during setup and by ChangerApprocheFinancement. The latter reads its
        /// Code straight after assigning it, so the value must be non-null at that point.
        /// </summary>
        public ITypeApprocheFinancement TypeApprocheFinancementSelectionne
        {
            get
            {
                return _TypeApprocheFinancementSelectionne;
            }

            set
            {
                this._TypeApprocheFinancementSelectionne = value;
                NotifyOfPropertyChange(() => this.TypeApprocheFinancementSelectionne);
            }
        }

        /// <summary>
        /// Plain auto-property: assigning it raises no change notification. It is written once
        /// during setup.
        /// </summary>
        public bool PeutAfficherInformationsDematClient { get; set; }
        
        /// <summary>
        /// Banner text for the maintenance promotion. It is filled only alongside
        /// AfficherPromoAtoutMaintenance, and setup empties it when the banner is hidden.
        /// </summary>
        public string TextPromoAtoutMaintenance
        {
            get
            {
                return _TextPromoAtoutMaintenance;
            }
            set
            {
                _TextPromoAtoutMaintenance = value;
                NotifyOfPropertyChange(() => this.TextPromoAtoutMaintenance);
            }
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Asks the business manager to load the complete model only when the demand requests it
        /// and the base flag is on. Before setup has run, the flag is still false, so the call has
        /// no effect.
        /// </summary>
        public void InitiliserModeleComplet()
        {
            if (this.GestionnaireAffaireEnCours.Demande.DoitChargerModeleArgusComplet
            && this._EstBaseArgusActiver)
            {
                this.GestionnaireAffaireEnCours.GestionBienInitialiserModeleComplet();
            }
        }

        /// <summary>
        /// Methode permettant de changer l'approche du financement
        /// </summary>
        /// <param name="estApprocheParBudget">Si <c>true</c> on passe l'approche en budget.</param>
        public void ChangerApprocheFinancement(bool estApprocheParBudget)
        {
            // The selected type is assigned first because the model code on the last line is read
            // from it. For example, true selects the Budget approach and writes the Budget code to
            // the model.
            if (estApprocheParBudget)
            {
                this.TypeApprocheFinancementSelectionne = this.ReferentielRepository.TypesApprocheFinancement.Budget;
            }
            else
            {
                this.TypeApprocheFinancementSelectionne = this.ReferentielRepository.TypesApprocheFinancement.Duree;
            }

            this.ApprocheParBudget = estApprocheParBudget;
            //permet de binder directement la selection du type d'approche financement
            Model.TypeApprocheFinancementCode = TypeApprocheFinancementSelectionne.Code;
        }

        /// <summary>
        /// Methode permettant de changer le mode de saisie du modele
        /// </summary>
        /// <param name="estModeleSaisi">Si <c>true</c> on passe en modele Saisi sinon modele catalogue</param>
        public void ChangerSaisieModele(bool estModeleSaisi)
        {
            // Changes only the view flag. The model's EstModeleSaisi, which GetMapping ties to the
            // demand, is not written here.
            this.EstModeleSaisi = estModeleSaisi;
        }

        public void InitialiseRechercheModele()
        {
            // Resets the search state: the model counts as found again, and both the catalogue
            // model code and the typed model text are cleared, so a new search starts empty.
            ModeleTrouver = true;
            Model.ModeleCode = null;
            Model.ModeleSaisie = string.Empty;
        }

        /// <summary>
        /// Runs the Prevar quote only when the view flag and the demand's buy-back metadata both
        /// allow it. Being a direct call, it does not go through the action framework's Preview
        /// guard, so both conditions are tested here.
        /// </summary>
        public override void DeclancherCotationChangement()
        {
            if (this.PeutLancerCotationPrevar && this.GestionnaireAffaireEnCours.Demande.MetaDonneesEngagementReprise.DoitLancerCotationPrevar)
            {
                this.LancerCotationPrevar();
            }
        }
        /// <summary>
        /// Action déclenchée pour lancer une cotation CYSATIX.
        /// </summary>
        [Dependencies("PeutLancerCotationCYSATIX")]
        [Preview("PeutLancerCotationCYSATIX")]
        [AsyncAction(BlockInteraction = true)]
        public void LancerCotationCYSATIX()
        {
            // The wait screen is started inside the try, so the finally stops it even when the
            // quote or the notification calls throw. The exception still propagates after the
            // finally runs.
            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                this.GestionnaireAffaireEnCours.LancementCotationCYSATIX();

                // Any error or warning publishes both lists to the notification zone, with no
                // information messages. Otherwise the zone is emptied so that messages from an
                // earlier quote do not remain. The navigation refresh runs in both cases.
                if (this.GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.ContientErreur
                    || this.GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.ContientAvertissement)
                {
                    var messagesAvertissement = this.GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.GetAvertissements();
                    var messagesErreurs = this.GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.GetErreurs();

                    this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(messagesErreurs, messagesAvertissement, null);
                }
                else
                {
                    this.ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                }

                this.ShellViewModel.NotifyNavigationPossibilityChange();
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Action déclenchée pour lancer une cotation PREVAR.
        /// </summary>
        [Dependencies("PeutLancerCotationPrevar")]
        [Preview("PeutLancerCotationPrevar")]
        [AsyncAction(BlockInteraction = true)]
        public void LancerCotationPrevar()
        {
            // The same flow as the CYSATIX quote: the wait screen, then validation messages or a
            // cleared zone, then a navigation refresh.
            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                // Calls the manager's Prevar quote. Any validation state it leaves on the demand
                // is what the test below reads.
                this.GestionnaireAffaireEnCours.LancerCotationPrevar();

                if (this.GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.ContientErreur
                    || this.GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.ContientAvertissement)
                {
                    var messagesAvertissement = this.GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.GetAvertissements();
                    var messagesErreurs = this.GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.GetErreurs();

                    this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(messagesErreurs, messagesAvertissement, null);
                }
                else
                {
                    this.ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                }

                this.ShellViewModel.NotifyNavigationPossibilityChange();
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        #endregion







        protected override void CompleteViewModelCustom(
            IDemande demande,
            TarificationArgus01Model model)
        {
            // Referential data specific to this demand. It is the source of every code/label list
            // built below and of the brand list.
            var referentielDemande = demande.ReferentielDemande;

            // Plate-search identification also decides, below, whether the vehicle nature may be
            // forced, whether the range/model search runs without the base, and how the
            // identification state is rewritten.
            this.EstBienIdentifierRecherchePlaque = this.ReferentielRepository.IdentificationsBien.EstBienIdentifierRecherchePlaque(demande.MetaDonneesConfigurationBien.IdentificationBien);

            // Computed early because the branches below read EstNeuf: the range display, the date
            // of first registration, ModeleTrouver and EstModeleSaisi.
            this.EstNeuf = this.ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule);

            // The parameter read here is named StopBaseCYSATIX, yet its value is stored as "base Argus
            // active"; the flag defaults to false when the parameter is missing, and every later
            // branch on _EstBaseArgusActiver depends on this one read.
            this._EstBaseArgusActiver = this.ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(this.ReferentielRepository.ParametreContainer.StopBaseCYSATIX, false);

            this.EstModeleArgus = true;

            // The four filter and selection rights come straight from the business manager's
            // vehicle handling. They are not recomputed anywhere else in this class.
            this.AfficherFiltre = this.GestionnaireAffaireEnCours.GestionBienPeutUtiliserFiltres();
            this.EstSelectionPossibleMarque = this.GestionnaireAffaireEnCours.GestionBienPeutSelectionnerMarque();
            this.EstSelectionPossibleGamme = this.GestionnaireAffaireEnCours.GestionBienPeutSelectionnerGamme();
            this.EstSelectionPossibleModele = this.GestionnaireAffaireEnCours.GestionBienPeutSelectionnerModele();



            // The date of first registration can be typed when no complete model is loaded, or
            // when the loaded one is not an Argus model. For example, a complete Argus model makes
            // the date read-only.
            this.EstSaisiePossibleDateMiseEnCirculation = demande.Bien.ModeleComplet == null || !demande.Bien.ModeleComplet.EstModeleArgus;

            // Decides whether the range selector and the typed/catalogue switch are shown. With
            // the base off and a non-new vehicle both are hidden. Once the brand is known, the
            // range-list check further down can override both flags again.
            if (!EstModeleArgus && this.ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule) && this._EstBaseArgusActiver)
            {
                AfficherSelectionGamme = false;
                AfficherSwitchSaisiSelectionModele = false;
            }
            else if (!this._EstBaseArgusActiver && !EstNeuf)
            {
                AfficherSwitchSaisiSelectionModele = false;
                AfficherSelectionGamme = false;
            }
            else
            {
                AfficherSelectionGamme = true;
                AfficherSwitchSaisiSelectionModele = true;
            }

            // Client dematerialisation information is shown only to dealership users who have
            // either of the two dematerialisation rights.
            PeutAfficherInformationsDematClient = Bo.Habilitation.ExtensionsOfUtilisateur.EstConcession(demande.Utilisateur) &&
                                                  (demande.Utilisateur.IsActif_DematClient ||
                                                   demande.Utilisateur.IsActif_GestionDocumentsDematerialises);

            EstMarcheAuto = ReferentielRepository.Marches.EstAutomobile(demande.Marche);
            EstMarcheMoto = ReferentielRepository.Marches.EstMoto(demande.Marche);

            // The three product tests are independent. For a lease-with-option product, EstLoa is
            // true, EstLLD is false and EstLoaOuLld below is true. For a credit product,
            // EstLoaOuLld is false.
            EstCredit = ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier);
            EstLoa = ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier);
            EstLLD = ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier);
            EstLoaOuLld = EstLoa || EstLLD;
            
            EstBienModelEtGammeVisible = true;
            // Whether the down payment is editable and whether the vehicle is configured are
            // copied from the demand's metadata, not derived here.
            EstApportModifiable = demande.MetaDonneesVentilationApport.EstMontantApportModifiable;
            EstModeleConfigure = demande.MetaDonneesConfigurationBien.EstConfigure;

            // The flag is tested from the demand's approach. The selected approach object itself
            // is assigned further down from the same demand value.
            ApprocheParBudget = ReferentielRepository.TypesApprocheFinancement.EstUneApprocheBudget(demande.TypeApprocheFinancement);

            EstToutLoyerIdentiques = ReferentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(demande.Tarif.StructureFinanciere);
            
            // These three nature flags read the demand's nature before the single-nature
            // assignment below. EstCaravaneOuMobileHome is computed after it.
            EstNatureVUL = ReferentielRepository.NatureBiens.EstVehiculeUtilitaireLeger(demande.Bien.Nature);
            EstMobileHome = ReferentielRepository.NatureBiens.EstMobileHome(demande.Bien.Nature);
            EstCaravane = ReferentielRepository.NatureBiens.EstCaravane(demande.Bien.Nature);

            AfficherDateMiseEnCirculationPourMobileHome = EstMobileHome && !EstNeuf; //Pour les mobile home acheté d'occasion
            // Any vehicle that is not new gets the date of first registration. The mobile-home
            // variant above additionally needs the nature to be a mobile home.
            PeutAfficherDateMiseEnCirculation = !EstNeuf;

            this.CotationCYSATIXPeutEtreAfficher = false;

            // True for an "Atout Maintenance" commercial product sold without buy-back. In that
            // case the Prevar quote is not displayed.
            var atoutMaint = this.ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenancePrioris(demande.Tarif.ProduitCommercial) && 
                this.ReferentielRepository.TypesEngagementRepriseRepository.EstSansReprise(demande.Tarif.TypeEngagementReprise);

            // Every condition must hold. For example, a referential model with required buy-back
            // information, the Argus flag set and a product with buy-back gives true. Switching to
            // Atout Maintenance without buy-back gives false.
            this.CotationPrevarPeutEtreAfficher = demande.Bien.AModeleReferentiel && 
                demande.MetaDonneesEngagementReprise.DoitSaisirInformationsReprise &&
                this._EstModeleArgus && !atoutMaint;

            // Quote details are shown only where the Prevar quote itself is shown and the user
            // holds the right to view quote details.
            this.AfficherDetailsCotation = this.CotationPrevarPeutEtreAfficher && demande.Utilisateur.IsActif_VisualiserDetailsCotations;

            TypeApprocheFinancementSelectionne = demande.TypeApprocheFinancement;

            #region Listes

            // Every list projects its referential items to pairs with Code as First and Libelle as
            // Second. The view binds on these, and the nature code is read back from First below.
            ListProduitCommercial = referentielDemande.ProduitsCommerciaux.ToBindableCollection<IProduitCommercial, Pair<string, string>>(p => new Pair<string, string>(p.Code, p.Libelle));

            ListProduitFinancier = referentielDemande.ProduitsFinancier.ToBindableCollection<IProduitFinancier, Pair<string, string>>(p => new Pair<string, string>(p.Code, p.Libelle));
            ListOrigineApport = referentielDemande.OrigineApport.ToBindableCollection<IOrigineApport, Pair<string, string>>(p => new Pair<string, string>(p.Code, p.Libelle));

            ListEtatVehicule = referentielDemande.EtatsVehicule.ToBindableCollection<IEtatVehicule, Pair<string, string>>(e => new Pair<string, string>(e.Code, e.Libelle));

            ListTypeTiers = referentielDemande.ReferentielContractant.TypesContractant.ToBindableCollection<ITypeContractant, Pair<string, string>>(t => new Pair<string, string>(t.Code, t.Libelle));

            ListTypeUsage = referentielDemande.TypesUsage.ToBindableCollection<ITypeUsage, Pair<string, string>>(t => new Pair<string, string>(t.Code, t.Libelle));
            ListNatureVehicule = referentielDemande.NaturesBien.ToBindableCollection<INatureBien, Pair<string, string>>(n => new Pair<string, string>(n.Code, n.Libelle));
            ListEnergie = referentielDemande.Energies.ToBindableCollection<IEnergie, Pair<string, string>>(e => new Pair<string, string>(e.Code, e.Libelle));

            if (this.ListNatureVehicule != null)
            {
                // When exactly one nature is offered and the vehicle was not identified by plate
                // search, that nature is written into the demand itself. This changes data, not
                // just the display.
                if (this.ListNatureVehicule.Count == 1 && demande.MetaDonneesConfigurationBien.IdentificationBien != this.ReferentielRepository.IdentificationsBien.BienIdentifierRecherchePlaque)
                {
                    demande.Bien.Nature = this.ReferentielRepository.NatureBiens.Get(this.ListNatureVehicule[0].First);
                }
            }

            ListApprocheFinancement = referentielDemande.TypesApprocheFinancement.ToBindableCollection<ITypeApprocheFinancement, Pair<string, string>>(t => new Pair<string, string>(t.Code, t.Libelle));

            ListStructureFinanciere = referentielDemande.StructuresFinancieres.ToBindableCollection<IStructureFinanciere, Pair<string, string>>(t => new Pair<string, string>(t.Code, t.Libelle));

            // Unlike the other lists, this projection also receives the base class's
            // DoitExclureEnModeDeconnecte value.
            ListTypeEngagementReprise = referentielDemande.TypesEngagementReprise.ToBindableCollection<ITypeEngagementReprise, Pair<string, string>>(t => new Pair<string, string>(t.Code, t.Libelle), this.DoitExclureEnModeDeconnecte);

            #endregion

            GereListMarques(referentielDemande);

            // Reads the nature after any single-nature assignment above, so it can differ from the
            // separate EstCaravane and EstMobileHome flags set earlier.
            this.EstCaravaneOuMobileHome = this.ReferentielRepository.NatureBiens.EstCaravane(demande.Bien.Nature) || this.ReferentielRepository.NatureBiens.EstMobileHome(demande.Bien.Nature);

            // True only for a new vehicle that either has no referential model or has one the
            // referential does not mark as not found. For example, any used vehicle gives false,
            // which later forces the model to be typed.
            this.ModeleTrouver = (EstNeuf
                && (!demande.Bien.AModeleReferentiel
                    || (demande.Bien.AModeleReferentiel
                        && !ReferentielRepository.Modeles.EstModeleNonTrouver(demande.Bien.Marque, demande.Bien.Gamme, demande.Bien.Modele))));

            // The search runs when the base flag is on, or when it is off and the vehicle was not
            // identified by plate search. It runs before the flags below that read ListGammes.
            if (this._EstBaseArgusActiver)
            {
                this.RechercheGammeModele.RechercheGammesModeles(this, demande);
            }
            else if (!this._EstBaseArgusActiver && demande.MetaDonneesConfigurationBien.IdentificationBien != this.ReferentielRepository.IdentificationsBien.BienIdentifierRecherchePlaque)
            {
                this.RechercheGammeModele.RechercheGammesModeles(this, demande);
            }

            // These notifications fire before the two cotation flags are assigned further down.
            // Their setters notify again with the new values.
            NotifyOfPropertyChange(() => this.PeutLancerCotationCYSATIX);
            NotifyOfPropertyChange(() => this.PeutLancerCotationPrevar);

            // A null range list does not block choosing a range, while an empty one does. For
            // example, a new automobile in connected mode with ListGammes null gives true, and
            // with zero ranges gives false.
            this.PeutChoisirGamme = ReferentielRepository.Marches.EstAutomobile(demande.Marche) &&
                                    this.EstEnModeConnecteAuServiceMetierTelefi &&
                                    ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule) &&
                                    (ListGammes == null || ListGammes.Count > 0);

            // Any single condition forces a typed model. For example, a new automobile in
            // connected mode with the model found and three ranges gives false. The same case with
            // zero ranges gives true. A null range list does not force typing.
            DoitSaisirModele = !ReferentielRepository.Marches.EstAutomobile(demande.Marche) ||
                              this.EstEnModeDeconnecteAuServiceMetierTelefi ||
                              this.ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule) ||
                              !ModeleTrouver ||
                              (ListGammes != null && ListGammes.Count == 0);

            // This requires DoitSaisirModele to be false together with the connected, new-automobile
            // conditions, so it is true only when the model can be chosen from the catalogue.
            PeutChoisirModele = ReferentielRepository.Marches.EstAutomobile(demande.Marche) &&
                                this.EstEnModeConnecteAuServiceMetierTelefi &&
                                ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule) &&
                                (ListGammes == null || ListGammes.Count > 0) &&
                                !DoitSaisirModele;

            // The trade-in amount field needs both the demand's request for buy-back details and a
            // commitment type that includes a buy-back.
            EstSaisieMontantRepriseVisible = demande.MetaDonneesEngagementReprise.DoitSaisirInformationsReprise &&
                                             this.ReferentielRepository.TypesEngagementRepriseRepository.EstAvecReprise(demande.Tarif.TypeEngagementReprise);

            // Both launch rights come from the demand's buy-back metadata. The cotation actions'
            // Preview and Dependencies attributes watch these properties.
            PeutLancerCotationCYSATIX = demande.MetaDonneesEngagementReprise.PeutCoterCYSATIX;

            PeutLancerCotationPrevar = demande.MetaDonneesEngagementReprise.PeutCoterPrevar;

            // Always shown on this screen. GetMapping separately ties the model's own
            // DoitAfficherKilometragePrevisionnel to the demand metadata.
            DoitAfficherKilometragePrevisionnel = true;
            // The promotion banner is considered only for a non-agency user, a used vehicle and a
            // demand attached to the PRS network. Every other case hides it and empties the text.
            if (!demande.Utilisateur.EstAgence() &&
                ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule) &&
                demande.MetaDonneesReseau.AReseau &&
                ReferentielRepository.Reseaux.EstPRS(demande.MetaDonneesReseau.Reseau))
            {
                AfficherPromoAtoutMaintenance = true;

                // The mileage and warranty limits are checked first. For example, 35000 km gives
                // the ineligible text whatever the usage. 20000 km with warranty 12 and private
                // usage gives the eligible text. Usage that is neither private nor professional
                // leaves the text as it was.
                if (demande.Bien.KilometrageCompteur > 30000 || demande.Bien.GarantieConstructeur < 6)
                {
                    TextPromoAtoutMaintenance = "VO non éligible à la promo Atout Maintenance";
                }
                else if (ReferentielRepository.TypesUsage.EstPrive(demande.Bien.TypeUsage))
                {
                    TextPromoAtoutMaintenance =
                        "Promo Atout Maintenance sur les VO Eligibles ";
                }
                else if (ReferentielRepository.TypesUsage.EstProfessionnel(demande.Bien.TypeUsage))
                {
                    TextPromoAtoutMaintenance =
                        "Promo Atout Maintenance Pro sur les VO Eligibles, dans la limite de 25 000 kms /an";
                }
            }
            else
            {
                AfficherPromoAtoutMaintenance = false;
                TextPromoAtoutMaintenance = "";
            }

            // Valid vehicle data with a model marks the vehicle as identified, and invalid data
            // marks it as not identified. Plate-search identification is never rewritten here, and
            // valid data without a model leaves the state unchanged.
            if (this.GestionnaireAffaireEnCours.GestionValidationEstBienValide() &&
                demande.Bien.Modele != null &&
                demande.MetaDonneesConfigurationBien.IdentificationBien != this.ReferentielRepository.IdentificationsBien.BienIdentifierRecherchePlaque)
            {
                this.MontageDossierContext.GestionnaireAffaireEnCours.GestionBienDefinirInitialisationBien(this.ReferentielRepository.IdentificationsBien.BienIdentifier);
            }
            else if (!this.GestionnaireAffaireEnCours.GestionValidationEstBienValide() && demande.MetaDonneesConfigurationBien.IdentificationBien != this.ReferentielRepository.IdentificationsBien.BienIdentifierRecherchePlaque)
            {
                this.MontageDossierContext.GestionnaireAffaireEnCours.GestionBienDefinirInitialisationBien(this.ReferentielRepository.IdentificationsBien.BienNonIdentifier);
            }

            // A model flagged as typed, or one whose code is -1, counts as typed. Otherwise a
            // non-new vehicle with the base off is typed, and every remaining case uses the
            // catalogue.
            if ((demande.Bien.EstModeleSaisi == true) || (demande.Bien.Modele != null && demande.Bien.Modele.Code == -1))
            {
                EstModeleSaisi = true;
            }
            else if (!this._EstBaseArgusActiver && !EstNeuf)
            {
                EstModeleSaisi = true;
            }
            else
            {
                EstModeleSaisi = false;
            }

            // Once a brand is chosen, a null or empty range list forces a typed model and hides
            // both the range selector and the switch. This overrides the earlier choices for those
            // flags, and a non-empty list shows them.
            if (demande.Bien.Marque != null)
            {
                if ((this.ListGammes != null && !this.ListGammes.Any()) || (this.ListGammes == null))
                {
                    EstModeleSaisi = true;
                    AfficherSelectionGamme = false;
                    AfficherSwitchSaisiSelectionModele = false;
                }
                else
                {
                    AfficherSelectionGamme = true;
                    AfficherSwitchSaisiSelectionModele = true;
                }

            }


            // The tooltip needs a complete Argus model and a tooltip entry whose search result is
            // set. A non-Argus model always shows it.
            if (demande.Bien.ModeleComplet != null &&
                EstModeleArgus &&
                demande.Bien.ModeleComplet.EstModeleComplet &&
                InfoToolTipModeleSelected.Second != null)
            {
                AfficherToolTipModele = true;
            }
            else if (!EstModeleArgus)
            {
                AfficherToolTipModele = true;
            }
            else
            {
                AfficherToolTipModele = false;
            }


            // Exactly one of the three buy-back rate displays is made visible: SDG for a
            // management company buy-back, Perso for other buy-backs on an Argus model, CYSATIX
            // otherwise.
            if (_EstModeleArgus
                && this.ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise))
            {
                // Management-company buy-back on an Argus model shows only the SDG value. The
                // mapping ties that value to the management-company buy-back amounts.
                AfficherTauxRepriseValeurRachatHTSDG = true;
                AfficherTauxRepriseValeurRachatHTPerso = false;
                AfficherTauxRepriseCYSATIX = false;
            }
            else if (_EstModeleArgus
                     && !this.ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande
                            .Tarif.TypeEngagementReprise))
            {
                // Any other commitment type on an Argus model shows the personal/partner buy-back
                // value instead.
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

        private void GereListMarques(IReferentielDemande referentielDemande)
        {
            // Panel brands come first and general brands follow. Null or empty sources are skipped
            // and duplicates are kept. For example, 2 panel brands and 30 general brands give 32
            // entries with the panel ones on top. The collection is always new and never null.
            List<IMarque> listMarques = new List<IMarque>();

            if (!referentielDemande.MarquesPanonceau.IsNullOrEmpty())
            {
                listMarques.AddRange(referentielDemande.MarquesPanonceau);
            }

            if (!referentielDemande.Marques.IsNullOrEmpty())
            {
                listMarques.AddRange(referentielDemande.Marques);
            }

            ListMarques = new BindableCollection<IMarque>(listMarques);
        }

        /// <summary>
        /// Iterator that pairs each model property with its demand path, evaluated lazily by
        /// whoever enumerates it. Amounts and rates pass the demand value through
        /// ConverterServices.DoubleToString. Two model properties each share the management-company
        /// and partner future-value sources.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            yield return MapProperty(m => m.DureeSouhaitee, d => d.DureeSouhaitee);
            yield return MapProperty(m => m.BudgetSouhaitee, d => d.BudgetSouhaitee);
            // The approach code is bound here, which is why ChangerApprocheFinancement writes
            // Model.TypeApprocheFinancementCode rather than the demand.
            yield return MapProperty(m => m.TypeApprocheFinancementCode, d => d.TypeApprocheFinancement.Code);
            yield return MapProperty(m => m.EstContractantPartage, d => d.EstContractantPartage);
            yield return MapProperty(m => m.Cylindree, d => d.Bien.Cylindree);
            yield return MapProperty(m => m.DateMiseEnCirculation, d => d.Bien.DateMiseEnCirculation);
            yield return MapProperty(m => m.MontantEcotaxe, d => d.Bien.MontantEcotaxe);
            yield return MapProperty(m => m.MontantSuperMalus, d => d.Bien.MontantSuperMalus);
            yield return MapProperty(m => m.EstModeleSaisi, d => d.Bien.EstModeleSaisi);
            yield return MapProperty(m => m.EtatCode, d => d.Bien.EtatVehicule.Code);
            yield return MapProperty(m => m.FraisNonTaxes, d => d.Bien.FraisNonTaxes);
            // Range, brand and model are mapped by code, while the typed model text has its own
            // ModeleSaisie mapping. InitialiseRechercheModele clears both on the model.
            yield return MapProperty(m => m.GammeCode, d => d.Bien.Gamme.Code);
            yield return MapProperty(m => m.GarantieConstructeur, d => d.Bien.GarantieConstructeur);
            yield return MapProperty(m => m.Immatriculation, d => d.Bien.Immatriculation);
            yield return MapProperty(m => m.KilometrageCompteur, d => d.Bien.KilometrageCompteur);
            yield return MapProperty(m => m.MarqueCode, d => d.Bien.Marque.Code);
            yield return MapProperty(m => m.ModeleCode, d => d.Bien.Modele.Code);
            yield return MapProperty(m => m.ModeleSaisie, d => d.Bien.ModeleSaisi);
            yield return MapProperty(m => m.MontantPrixAchatTTC, d => d.Bien.MontantPrixAchatTTC);
            yield return MapProperty(m => m.UsageCode, d => d.Bien.TypeUsage.Code);
            yield return MapProperty(m => m.TypeTiersCode, d => d.Contractant.TypeContractant.Code);
            yield return MapProperty(m => m.ProduitCommercialCode, d => d.Tarif.ProduitCommercial.Code);
            yield return MapProperty(m => m.ProduitFinancierCode, d => d.Tarif.ProduitFinancier.Code);
            yield return MapProperty(m => m.OrigineApportCode, d => d.Tarif.OrigineApport.Code);
            // Amounts go through the converter. Apport and RepriseTTC correspond to the
            // down-payment and trade-in fields whose editability setup decides.
            yield return MapProperty(m => m.Apport, d => d.Tarif.MontantApportTTC, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.RepriseTTC, d => d.Tarif.MontantRepriseTTC, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.KilometragePrevisionnel, d => d.Tarif.EngagementDeReprise.KilometragePrevisionnel);
            yield return MapProperty(m => m.TypeEngagementRepriseCode, d => d.Tarif.TypeEngagementReprise.Code);
            yield return MapProperty(m => m.StructureFinaciereCode, d => d.Tarif.StructureFinanciere.Code);
            yield return MapProperty(m => m.SynchroniseMontantOptionAchatAvecMontantDepotGarantie, d => d.MetaDonneesMontantOptionAchat.SynchroniseMontantOptionAchatAvecMontantDepotGarantie);
            yield return MapProperty(m => m.DoitSaisirInformationsReprise, d => d.MetaDonneesEngagementReprise.DoitSaisirInformationsReprise);
            yield return MapProperty(m => m.DoitAfficherKilometragePrevisionnel, d => d.MetaDonneesEngagementReprise.DoitAfficherKilometragePrevisionnel);
            yield return MapProperty(m => m.TauxRepriseTTC, d => d.Tarif.TauxRepriseTTC, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.TauxApportTTC, d => d.Tarif.TauxApportTTC, o => ConverterServices.DoubleToString(o));
            // The HT and TTC buy-back values, partner and management-company, feed the three rate
            // displays chosen at the end of setup.
            yield return MapProperty(m => m.ValeurRachat_HT, d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireHT, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.ValeurRachat_TTC, d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireTtc, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.ValeurRachat_HT_SDG, d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionHT, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.ValeurRachat_TTC_SDG, d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionTtc, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.ValeurFutureBruteTtc, d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureBruteTtc, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.ValeurFutureAvecOptionTtc, d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureAvecOptionTtc, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.ValeurFuturePersoSocieteGestionTtc, d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionTtc, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.ValeurFuturesPersoPartenaireTtc, d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireTtc, o => ConverterServices.DoubleToString(o));
            // The quotation method and organisation are copied as they stand from the buy-back
            // metadata, which the CYSATIX and Prevar quotes work on.
            yield return MapProperty(m => m.MethodeCotation, d => d.MetaDonneesEngagementReprise.MethodeCotation);
            yield return MapProperty(m => m.OrganismeCotation, d => d.MetaDonneesEngagementReprise.OrganismeCotation);
        }
    }
}
