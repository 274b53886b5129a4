/*
 * Drives a Caliburn view model for the Tarification01 screen. It turns a loaded demande into
 * display flags, code/label drop-down lists and quote-button guards, and it maps the screen's
 * Tarification01Model fields back onto the demande. CompleteViewModelCustom does the filling: it
 * reads referential helpers on ReferentielRepository and the demande's metadata, then decides
 * which blocks, quotes and buy-back rate fields appear. The two quote actions hand work to
 * GestionnaireAffaireEnCours under a wait screen, then refresh the shell's notification zone from
 * the demande's validation metadata. Most properties store a field and raise a change
 * notification, and the injected model-search tool receives this instance so it can work alongside
 * the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.PresentationFramework;
using Caliburn.PresentationFramework.Actions;
using Caliburn.PresentationFramework.Filters;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTarification;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun;

// ReSharper disable once CheckNamespace
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification
{
    /// <summary>
    /// The attribute registers the class with the project's container, using the Transient life
    /// cycle and the Hosts service type.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Hosts)]
    public class Tarification01ViewModel : MontageDossierViewModelBase<Tarification01Model>, IRechercheGammeModeleViewModel
    {
        /// <summary>
        /// The injected search tool, exposed read-only through RechercheGammeModele.
        /// CompleteViewModelCustom runs it with this instance and the demande when the catalogue
        /// block is visible.
        /// </summary>
        private readonly OutilRechercheGammeModele _rechercheGammeModele;
        /// <summary>
        /// The boolean fields below back bindable display and edit flags. All start false unless
        /// initialised here, and CompleteViewModelCustom reassigns most of them from the demande.
        /// </summary>
        private bool _AfficherDateMiseEnCirculationPourMobileHome;

        private bool _AfficherPrimeALaCasse;

        private bool _AfficherSuperBonus;

        private bool _AfficherPromoAtoutMaintenance;

        private bool _ApprocheParBudget;

        /// <summary>
        /// These three are always assigned as a group in a single branch at the end of
        /// CompleteViewModelCustom, so no stale combination survives a refill.
        /// </summary>
        private bool _AfficherTauxRepriseCYSATIX;
        private bool _AfficherTauxRepriseValeurRachatHTPerso;
        private bool _AfficherTauxRepriseValeurRachatHTSDG;
        private bool _CotationCYSATIXPeutEtreAfficher;

        private bool _CotationPrevarPeutEtreAfficher;

        private bool _DoitSaisirModele;

        private bool _DoitAfficherKilometragePrevisionnel;

        private bool _EstApportModifiable;

        /// <summary>
        /// Read from the StopBaseCYSATIX parameter and never bound. It decides between the CYSATIX
        /// and Prevar quote blocks, and together with the buy-back type it picks the rate field.
        /// </summary>
        private bool _EstBaseArgus;

        private bool _EstBienModelEtGammeVisible;

        private bool _EstCaravane;

        private bool _estCaravaneOuMobileHome;

        private bool _EstCredit;

        /// <summary>
        /// The LLD, LOA and LOA-or-LLD flags start true, so until CompleteViewModelCustom sets them
        /// from the financial product, any binding on them sees the leasing layout.
        /// </summary>
        private bool _EstLLD = true;

        private bool _EstLoa = true;

        private bool _estLoaOuLld = true;

        private bool _EstMalus;

        private bool _EstMarcheAuto;

        private bool _estMarcheMoto;

        private bool _EstMobileHome;

        private bool _EstModeleConfigure;

        /// <summary>
        /// Starts true so the model-not-found state is off. CompleteViewModelCustom recomputes it,
        /// and InitialiseRechercheModele sets it back to true.
        /// </summary>
        private bool _ModeleTrouver = true;

        private bool _EstNatureVUL;

        private bool _EstNeuf;

        private bool _EstSaisieMontantRepriseVisible;

        private bool _EstToutLoyerIdentiques;

        private bool _EstUnMontant;

        /// <summary>
        /// A search result paired with an int key. This class only stores and notifies it; the
        /// value arrives through the public setter.
        /// </summary>
        private Pair<int, RechercheGammeModele> _InfoToolTipModeleSelected;

        /// <summary>
        /// Each Pair&lt;string, string&gt; list holds a referential code in First and its label in
        /// Second. The single-nature rule in CompleteViewModelCustom depends on First being the
        /// code.
        /// </summary>
        private BindableCollection<Pair<string, string>> _ListApprocheFinancement;

        private BindableCollection<Pair<string, string>> _ListEcoTaxe;

        private BindableCollection<Pair<string, string>> _ListEtatVehicule;

        private BindableCollection<Pair<string, string>> _ListGammes;

        /// <summary>
        /// Built by GereListMarques: panonceau brands first, then the other brands, with no
        /// deduplication.
        /// </summary>
        private BindableCollection<IMarque> _ListMarques;

        /// <summary>
        /// Search results keyed by int. This class never assigns it, so only the public setter
        /// fills it.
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

        private bool _PeutAfficherDateMiseEnCirculation;
        private bool _PeutChoisirGamme;

        private bool _PeutChoisirModele;

        private bool _peutLancerCotationCYSATIX;

        private bool _peutLancerCotationPrevar;

        /// <summary>
        /// The selected financing approach, held as the referential entry rather than its code.
        /// ChangerApprocheFinancement and CompleteViewModelCustom both set it.
        /// </summary>
        private ITypeApprocheFinancement _TypeApprocheFinancementSelectionne;

        private string _TextPromoAtoutMaintenance;

        private readonly IApplicationDateTime ApplicationDateTime;

        /// <summary>
        /// Passes the shared services to the base and keeps the search tool. Only
        /// applicationDateTime is checked for null here.
        /// </summary>
        public Tarification01ViewModel(ITelefiGlobalContext telefiGlobalContext, ITelefiGeneralRescueProvider generalRescueProvider, IReferentielRepository referentielRepository, IShellViewModel shellviewModel, MontageDossierContext montageDossierContext, ConverterServices converterServices, MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown, OutilRechercheGammeModele rechercheGammeModele, IApplicationDateTime applicationDateTime)
            : base(telefiGlobalContext, generalRescueProvider, referentielRepository, shellviewModel, montageDossierContext, converterServices, montageDossierViewModelCustomShutdown)
        {
            // Throws ArgumentNullException with the parameter name before anything is stored on
            // this instance.
            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }

            this.ApplicationDateTime = applicationDateTime;

            _rechercheGammeModele = rechercheGammeModele;
        }



        public bool AfficherDateMiseEnCirculationPourMobileHome
        {
            get
            {
                return _AfficherDateMiseEnCirculationPourMobileHome;
            }
            // Every setter of this kind stores the value and then notifies without comparing it to
            // the old one. Assigning the same value again still raises a change notification.
            set
            {
                _AfficherDateMiseEnCirculationPourMobileHome = value;
                NotifyOfPropertyChange(() => AfficherDateMiseEnCirculationPourMobileHome);
            }
        }

        public bool AfficherPrimeALaCasse
        {
            get
            {
                return _AfficherPrimeALaCasse;
            }
            set
            {
                _AfficherPrimeALaCasse = value;
                NotifyOfPropertyChange(() => AfficherPrimeALaCasse);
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
                NotifyOfPropertyChange(() => AfficherSuperBonus);
            }
        }

        /// <summary>
        /// Always true. It has no backing field and never notifies, so the usage selector shows
        /// whatever the demande holds.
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
                NotifyOfPropertyChange(() => AfficherPromoAtoutMaintenance);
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
                NotifyOfPropertyChange(() => AfficherTauxRepriseValeurRachatHTPerso);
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
                NotifyOfPropertyChange(() => AfficherTauxRepriseValeurRachatHTSDG);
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
                NotifyOfPropertyChange(() => AfficherTauxRepriseCYSATIX);
            }
        }

        /// <summary>
        /// Permet de savoir si c'est l'approche par budget ou durée qui est sélectionée.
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
                NotifyOfPropertyChange(() => ApprocheParBudget);
            }
        }

        public bool CotationCYSATIXPeutEtreAfficher
        {
            get
            {
                return _CotationCYSATIXPeutEtreAfficher;
            }
            set
            {
                _CotationCYSATIXPeutEtreAfficher = value;
                NotifyOfPropertyChange(() => CotationCYSATIXPeutEtreAfficher);
            }
        }

        public bool CotationPrevarPeutEtreAfficher
        {
            get
            {
                return _CotationPrevarPeutEtreAfficher;
            }
            set
            {
                _CotationPrevarPeutEtreAfficher = value;
                NotifyOfPropertyChange(() => CotationPrevarPeutEtreAfficher);
            }
        }

        /// <summary>
        /// False leaves the model to be picked from the search list. True asks for typed entry, and
        /// in that case CompleteViewModelCustom forces PeutChoisirModele false.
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
                NotifyOfPropertyChange(() => DoitSaisirModele);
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
                NotifyOfPropertyChange(() => DoitAfficherKilometragePrevisionnel);
            }
        }

        /// <summary>
        /// Ties this view model to the Tarification01 screen-validator type.
        /// </summary>
        protected override EcranValidateurType EcranValidateurType
        {
            get { return EcranValidateurType.Tarification01; }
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
                NotifyOfPropertyChange(() => EstApportModifiable);
            }
        }

        /// <summary>
        /// Affichage des informations du catalogue du bien sélectionné.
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
                NotifyOfPropertyChange(() => EstBienModelEtGammeVisible);
            }
        }

        /// <summary>
        /// Si le bien sélectionné est une Caravane.
        /// </summary>
        public bool EstCaravane
        {
            get
            {
                return _EstCaravane;
            }
            set
            {
                _EstCaravane = value;
                NotifyOfPropertyChange(() => EstCaravane);
            }
        }

        /// <summary>
        /// Si le bien sélectionné est une Caravane ou un Mobile Home.
        /// </summary>
        public bool EstCaravaneOuMobileHome
        {
            get
            {
                return _estCaravaneOuMobileHome;
            }
            set
            {
                _estCaravaneOuMobileHome = value;
                NotifyOfPropertyChange(() => EstCaravaneOuMobileHome);
            }
        }

        /// <summary>
        /// Si le produit financier sélectionné est du credit.
        /// </summary>
        public bool EstCredit
        {
            get
            {
                return _EstCredit;
            }
            set
            {
                _EstCredit = value;
                NotifyOfPropertyChange(() => EstCredit);
            }
        }

        /// <summary>
        /// Si le produit financier sélectionné est une LLD
        /// </summary>
        public bool EstLLD
        {
            get
            {
                return _EstLLD;
            }
            set
            {
                _EstLLD = value;
                NotifyOfPropertyChange(() => EstLLD);
            }
        }

        /// <summary>
        /// Si le produit financier sélectionné est une LOA
        /// </summary>
        public bool EstLoa
        {
            get
            {
                return _EstLoa;
            }
            set
            {
                _EstLoa = value;
                NotifyOfPropertyChange(() => EstLoa);
            }
        }

        /// <summary>
        /// Si le produit financier sélectionné est une LOA ou une LLD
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
                NotifyOfPropertyChange(() => EstLoaOuLld);
            }
        }

        public bool EstMalus
        {
            get
            {
                return _EstMalus;
            }
            set
            {
                _EstMalus = value;
                NotifyOfPropertyChange(() => EstMalus);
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
                NotifyOfPropertyChange(() => EstMarcheAuto);
            }
        }

        /// <summary>
        /// Si la marché sélectionnée est moto
        /// </summary>
        public bool EstMarcheMoto
        {
            get
            {
                return _estMarcheMoto;
            }
            set
            {
                _estMarcheMoto = value;
                NotifyOfPropertyChange(() => EstMarcheMoto);
            }
        }

        /// <summary>
        /// Si la nature sélectionnée est une MobileHome.
        /// </summary>
        public bool EstMobileHome
        {
            get
            {
                return _EstMobileHome;
            }
            set
            {
                _EstMobileHome = value;
                NotifyOfPropertyChange(() => EstMobileHome);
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
                NotifyOfPropertyChange(() => EstModeleConfigure);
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
                NotifyOfPropertyChange(() => EstNatureVUL);
            }
        }

        /// <summary>
        /// Si le bien sélectionné est neuf.
        /// </summary>
        public bool EstNeuf
        {
            get
            {
                return _EstNeuf;
            }
            set
            {
                _EstNeuf = value;
                NotifyOfPropertyChange(() => EstNeuf);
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
                NotifyOfPropertyChange(() => EstSaisieMontantRepriseVisible);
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
                NotifyOfPropertyChange(() => EstToutLoyerIdentiques);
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
                NotifyOfPropertyChange(() => EstUnMontant);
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
            get
            {
                return _ListApprocheFinancement;
            }
            set
            {
                _ListApprocheFinancement = value;
                NotifyOfPropertyChange(() => ListApprocheFinancement);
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
                NotifyOfPropertyChange(() => ListEcoTaxe);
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
                NotifyOfPropertyChange(() => ListEtatVehicule);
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
                NotifyOfPropertyChange(() => ListGammes);
            }
        }

        public BindableCollection<IMarque> ListMarques
        {
            get
            {
                return _ListMarques;
            }

            set
            {
                _ListMarques = value;
                NotifyOfPropertyChange(() => ListMarques);
            }
        }

        public BindableCollection<Pair<int, RechercheGammeModele>> ListModeles
        {
            get
            {
                return _ListModeles;
            }

            set
            {
                _ListModeles = value;
                NotifyOfPropertyChange(() => ListModeles);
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
                NotifyOfPropertyChange(() => ListNatureVehicule);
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
                NotifyOfPropertyChange(() => ListProduitCommercial);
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
                NotifyOfPropertyChange(() => ListProduitFinancier);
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
                NotifyOfPropertyChange(() => ListOrigineApport);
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
                NotifyOfPropertyChange(() => ListStructureFinanciere);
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
                NotifyOfPropertyChange(() => ListTypeEngagementReprise);
            }
        }

        public BindableCollection<Pair<string, string>> ListTypeTiers
        {
            get
            {
                return _ListTypeTiers;
            }

            set
            {
                _ListTypeTiers = value;
                NotifyOfPropertyChange(() => ListTypeTiers);
            }
        }

        public BindableCollection<Pair<string, string>> ListTypeUsage
        {
            get
            {
                return _ListTypeUsage;
            }

            set
            {
                _ListTypeUsage = value;
                NotifyOfPropertyChange(() => ListTypeUsage);
            }
        }

        /// <summary>
        /// Read by the DoitSaisirModele rule in CompleteViewModelCustom: a false value on its own
        /// forces manual model entry.
        /// </summary>
        public bool ModeleTrouver
        {
            get
            {
                return _ModeleTrouver;
            }
            set
            {
                _ModeleTrouver = value;
                NotifyOfPropertyChange(() => ModeleTrouver);
            }
        }

        /// <summary>
        /// Exposé ici pour la gestion ergonomique de l'affichage de la date de mise en circulation.
        /// </summary>
        public bool PeutAfficherDateMiseEnCirculation
        {
            get
            {
                return _PeutAfficherDateMiseEnCirculation;
            }

            set
            {
                _PeutAfficherDateMiseEnCirculation = value;
                NotifyOfPropertyChange(() => PeutAfficherDateMiseEnCirculation);
            }
        }

        /// <summary>
        /// Set in CompleteViewModelCustom after the model search has run, because it depends on
        /// whether ListGammes is null or empty.
        /// </summary>
        public bool PeutChoisirGamme
        {
            get
            {
                return _PeutChoisirGamme;
            }

            set
            {
                _PeutChoisirGamme = value;
                NotifyOfPropertyChange(() => PeutChoisirGamme);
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
                NotifyOfPropertyChange(() => PeutChoisirModele);
            }
        }

        /// <summary>
        /// The guard named by the Preview and Dependencies attributes on LancerCotationCYSATIX. Its
        /// change notification lets Caliburn re-evaluate whether the action can run.
        /// </summary>
        public bool PeutLancerCotationCYSATIX
        {
            get
            {
                return _peutLancerCotationCYSATIX;
            }

            set
            {
                _peutLancerCotationCYSATIX = value;
                NotifyOfPropertyChange(() => PeutLancerCotationCYSATIX);
            }
        }

        public bool PeutLancerCotationPrevar
        {
            get
            {
                return _peutLancerCotationPrevar;
            }

            set
            {
                _peutLancerCotationPrevar = value;
                NotifyOfPropertyChange(() => PeutLancerCotationPrevar);
            }
        }

        /// <summary>
        /// Reads GestionnaireAffaireEnCours on every get. It has no backing field and raises no
        /// change notification.
        /// </summary>
        public bool PeutUtiliserFonctionsExpertes
        {
            get
            {
                return GestionnaireAffaireEnCours.PeutUtiliserFonctionsExpertes;
            }
        }

        /// <summary>
        /// Returns the same instance that was handed to the constructor.
        /// </summary>
        public OutilRechercheGammeModele RechercheGammeModele
        {
            get
            {
                return _rechercheGammeModele;
            }
        }

        /// <summary>
        /// Type d'approche par financement.
        /// </summary>
        public ITypeApprocheFinancement TypeApprocheFinancementSelectionne
        {
            get
            {
                return _TypeApprocheFinancementSelectionne;
            }
            set
            {
                _TypeApprocheFinancementSelectionne = value;
                NotifyOfPropertyChange(() => TypeApprocheFinancementSelectionne);
            }
        }

        /// <summary>
        /// Permet de présenter ou non le bouton d'affichage des infos du dematérialisation client
        /// </summary>
        public bool PeutAfficherInformationsDematClient
        {
            // An auto-property: unlike most of its neighbours, setting it raises no change
            // notification.
            get;
            set;
        }

        public string TextPromoAtoutMaintenance
        {
            get
            {
                return _TextPromoAtoutMaintenance;
            }
            set
            {
                _TextPromoAtoutMaintenance = value;
                NotifyOfPropertyChange(() => TextPromoAtoutMaintenance);
            }
        }

        #region Methodes publiques
        /// <summary>
        /// Switches between the budget and duration approaches. Example: true selects
        /// TypesApprocheFinancement.Budget, sets ApprocheParBudget to true and writes Budget's Code
        /// into Model.TypeApprocheFinancementCode; false does the same with Duree.
        /// </summary>
        public void ChangerApprocheFinancement(bool estApprocheParBudget)
        {
            // Mise à jour de la propriété dans l'objet métier.
            if (estApprocheParBudget)
            {
                TypeApprocheFinancementSelectionne = ReferentielRepository.TypesApprocheFinancement.Budget;
            }
            else
            {
                TypeApprocheFinancementSelectionne = ReferentielRepository.TypesApprocheFinancement.Duree;
            }

            // The flag is assigned after the entry so that anything reacting to its notification
            // already sees the new selection.
            ApprocheParBudget = estApprocheParBudget;

            // Must run after the selection above, because it reads the newly chosen entry.
            // GetMapping pairs this model field with demande.TypeApprocheFinancement.Code.
            Model.TypeApprocheFinancementCode = TypeApprocheFinancementSelectionne.Code;
        }

        /// <summary>
        /// Resets the model choice so that a new search starts clean.
        /// </summary>
        public void InitialiseRechercheModele()
        {
            // Turns the not-found state off before clearing, so DoitSaisirModele-style displays do
            // not keep showing the previous miss.
            ModeleTrouver = true;

            // ModeleCode becomes null while ModeleSaisie becomes an empty string. GetMapping pairs
            // these with Bien.Modele.Code and Bien.ModeleSaisi.
            this.Model.ModeleCode = null;
            this.Model.ModeleSaisie = string.Empty;
        }

        /// <summary>
        /// Permet de lancer la cotation de l'engagement de reprise avec CYSATIX.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        [Preview("PeutLancerCotationCYSATIX")]
        [Dependencies("PeutLancerCotationCYSATIX")]
        public void LancerCotationCYSATIX()
        {
            // Caliburn runs this action asynchronously with interaction blocked, checks
            // PeutLancerCotationCYSATIX before it runs, and re-evaluates that check when the
            // property changes. The try/finally stops the wait screen even if the quote throws;
            // the exception still propagates.
            try
            {
                ShellViewModel.EcranAttenteDemarrer();

                // The outcome of the quote is read back only through the demande's validation
                // metadata below, not from a return value.
                GestionnaireAffaireEnCours.LancementCotationCYSATIX();

                // Any error or any warning sends both lists to the notification zone, even when
                // one of them is empty. With neither, the zone is emptied so that messages from an
                // earlier attempt do not remain.
                if (GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.ContientErreur || GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.ContientAvertissement)
                {
                    ICollection<string> avertissements = GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.GetAvertissements();
                    ICollection<string> erreurs = GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.GetErreurs();
                    ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(erreurs, avertissements);
                }
                else
                {
                    ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                }

                // Runs after the notification zone is updated, so the navigation recheck sees the
                // validation state left by the quote.
                ShellViewModel.NotifyNavigationPossibilityChange();
            }
            finally
            {
                // Paired with EcranAttenteDemarrer, and reached both on success and on exception.
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Permet de lancer la cotation de l'engagement de reprise avec la Prevar.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        [Preview("PeutLancerCotationPrevar")]
        [Dependencies("PeutLancerCotationPrevar")]
        public void LancerCotationPrevar()
        {
            // Uses the same attribute triple as the CYSATIX action, keyed on
            // PeutLancerCotationPrevar.
            try
            {
                ShellViewModel.EcranAttenteDemarrer();

                // Same sequence as the CYSATIX quote: the wait screen, the quote, the notification
                // zone refresh, then the navigation recheck.
                GestionnaireAffaireEnCours.LancerCotationPrevar();

                // The error and warning lists are fetched separately and passed in that order,
                // errors first, to the shell.
                if (GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.ContientErreur || GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.ContientAvertissement)
                {
                    ICollection<string> avertissements = GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.GetAvertissements();
                    ICollection<string> erreurs = GestionnaireAffaireEnCours.Demande.MetaDonneesValidation.GetErreurs();
                    ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(erreurs, avertissements);
                }
                else
                {
                    ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                }

                // Must stay after the notification update, for the same reason as in the CYSATIX
                // action.
                ShellViewModel.NotifyNavigationPossibilityChange();
            }
            finally
            {
                // Ends the wait screen started at the top of the try, whether or not
                // LancerCotationPrevar threw.
                ShellViewModel.EcranAttenteArreter();
            }
        }
        #endregion

        #region Methodes protegées
        /// <summary>
        /// Fills this view model from a demande. Nearly every flag and list is recomputed from
        /// scratch, so running it again for another demande replaces their earlier values. Steps
        /// are ordered: later flags read earlier ones and ListGammes after the model search.
        /// </summary>
        protected override void CompleteViewModelCustom(IDemande demande, Tarification01Model model)
        {
            // A shortcut to the demande's referential, used by most of the list builders below.
            IReferentielDemande referentielDemande = demande.ReferentielDemande;

            // Must be read before the quote-block and rate-field decisions further down, which all
            // branch on it.
            _EstBaseArgus = ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StopBaseCYSATIX);

            // CF - MO_F1579 - GestionClient - DI_2035_VO_Avantages_DG_Client_VN_F1579_BESOINCLIENT
            PeutAfficherInformationsDematClient = demande.Utilisateur.EstConcession() &&
                (demande.Utilisateur.IsActif_DematClient || demande.Utilisateur.IsActif_GestionDocumentsDematerialises);

            // EstMarcheAuto gates the catalogue block here. The gamme and model rules below query
            // the market again directly.
            EstMarcheAuto = ReferentielRepository.Marches.EstAutomobile(demande.Marche);

            EstMarcheMoto = ReferentielRepository.Marches.EstMoto(demande.Marche);
            // Each of these three product checks asks the referential about the same
            // ProduitFinancier independently.
            EstCredit = ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier);
            EstLoa = ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier);
            EstLLD = ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier);
            // Derived from the two flags above, so both must be assigned first.
            EstLoaOuLld = EstLoa || EstLLD;
            // The catalogue block needs both an automobile market and buy-back details to enter;
            // if either is missing, the model search below is skipped.
            EstBienModelEtGammeVisible = EstMarcheAuto && demande.MetaDonneesEngagementReprise.DoitSaisirInformationsReprise;
            EstApportModifiable = demande.MetaDonneesVentilationApport.EstMontantApportModifiable;
            EstModeleConfigure = demande.MetaDonneesConfigurationBien.EstConfigure;
            // EstNeuf feeds the circulation-date flags and ModeleTrouver below, so it must be set
            // before them.
            EstNeuf = ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule);
            
            // Only the flag is set here. The selected entry itself is assigned later from the same
            // demande field.
            ApprocheParBudget = ReferentielRepository.TypesApprocheFinancement.EstUneApprocheBudget(demande.TypeApprocheFinancement);

            EstToutLoyerIdentiques = ReferentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(demande.Tarif.StructureFinanciere);

            // The VUL, mobile-home and caravan checks all read demande.Bien.Nature as loaded at
            // this point.
            EstNatureVUL = ReferentielRepository.NatureBiens.EstVehiculeUtilitaireLeger(demande.Bien.Nature);

            EstMobileHome = ReferentielRepository.NatureBiens.EstMobileHome(demande.Bien.Nature);

            EstCaravane = ReferentielRepository.NatureBiens.EstCaravane(demande.Bien.Nature);

            // Example: a used mobile home gives true here and true for
            // PeutAfficherDateMiseEnCirculation. A new one gives false for both, and a used car
            // gives false here but true below.
            AfficherDateMiseEnCirculationPourMobileHome = EstMobileHome && !EstNeuf;

            PeutAfficherDateMiseEnCirculation = !EstNeuf;

            // The CYSATIX quote and the Prevar quote cannot both show. _EstBaseArgus must be false for
            // CYSATIX and true for Prevar. Each one also needs a model on the vehicle, buy-back
            // details to be entered, and its own stop parameter to be off.
            CotationCYSATIXPeutEtreAfficher = demande.Bien.Modele != null
                                          && demande.MetaDonneesEngagementReprise.DoitSaisirInformationsReprise
                                          && !_EstBaseArgus
                                          && !ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StopCotationCYSATIX);

            // Together with the condition above, at most one of the two quote blocks can be true
            // for a given _EstBaseArgus value.
            CotationPrevarPeutEtreAfficher = demande.Bien.Modele != null
                                          && demande.MetaDonneesEngagementReprise.DoitSaisirInformationsReprise
                                          && _EstBaseArgus
                                          && !ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StopCotationArgus);

            // Stores the referential entry itself. ChangerApprocheFinancement later replaces it
            // when the user chooses.
            TypeApprocheFinancementSelectionne = demande.TypeApprocheFinancement;

            // Produits commerciaux.
            ListProduitCommercial = demande.ReferentielDemande.ProduitsCommerciaux.ToBindableCollection(
                p => new Pair<string, string>(p.Code, p.Libelle));

            // Produits financiers.
            ListProduitFinancier = demande.ReferentielDemande.ProduitsFinancier.ToBindableCollection(
                p => new Pair<string, string>(p.Code, p.Libelle));

            // Origine apports.
            ListOrigineApport = demande.ReferentielDemande.OrigineApport.ToBindableCollection(
                p => new Pair<string, string>(p.Code, p.Libelle));

            // Etats véhicule.
            ListEtatVehicule = referentielDemande.EtatsVehicule.ToBindableCollection(
                e => new Pair<string, string>(e.Code, e.Libelle));

            // Types tiers.
            ListTypeTiers = referentielDemande.ReferentielContractant.TypesContractant.ToBindableCollection(
                t => new Pair<string, string>(t.Code, t.Libelle));

            // Types usages.
            ListTypeUsage = referentielDemande.TypesUsage.ToBindableCollection(
                t => new Pair<string, string>(t.Code, t.Libelle));

            // Natures véhicule.
            ListNatureVehicule = referentielDemande.NaturesBien.ToBindableCollection(
                n => new Pair<string, string>(n.Code, n.Libelle));

            //ain de corriger l'affichage de "nature sur la page du montage dossier 
            if (ListNatureVehicule != null && ListNatureVehicule.Count == 1) {
                // With exactly one nature on offer, the demande's nature is set to it by looking
                // up First, the code, in NatureBiens. From here on, readers of demande.Bien.Nature
                // see that value. With zero or several natures, or a null list, the nature is left
                // as loaded.
                demande.Bien.Nature=this.ReferentielRepository.NatureBiens.Get(this.ListNatureVehicule[0].First);
            }

            // Approches par financement.
            ListApprocheFinancement = referentielDemande.TypesApprocheFinancement.ToBindableCollection(
                t => new Pair<string, string>(t.Code, t.Libelle));

            // Structures financieres.
            ListStructureFinanciere = referentielDemande.StructuresFinancieres.ToBindableCollection(
                t => new Pair<string, string>(t.Code, t.Libelle));

            // Types engagements de reprise.
            ListTypeEngagementReprise = referentielDemande.TypesEngagementReprise.ToBindableCollection(
                t => new Pair<string, string>(t.Code, t.Libelle), DoitExclureEnModeDeconnecte);

            // Brands come from two referential lists, so they are merged in a helper rather than
            // with a single ToBindableCollection call.
            GereListMarques(referentielDemande);

            // Recomputed from the nature rather than from EstCaravane and EstMobileHome, so it
            // reflects any nature forced by the single-entry rule above.
            EstCaravaneOuMobileHome = ReferentielRepository.NatureBiens.EstCaravane(demande.Bien.Nature) ||
                                       ReferentielRepository.NatureBiens.EstMobileHome(demande.Bien.Nature);

            // Example: a used vehicle gives false whatever the model. A new vehicle without a
            // referential model gives true. A new vehicle with a referential model gives true
            // unless EstModeleNonTrouver reports that brand, gamme and model combination as not
            // found.
            ModeleTrouver = EstNeuf && (!demande.Bien.AModeleReferentiel ||
                (demande.Bien.AModeleReferentiel && !ReferentielRepository.Modeles.EstModeleNonTrouver(
                                demande.Bien.Marque,
                                demande.Bien.Gamme,
                                demande.Bien.Modele))) ;


            // Si l'affichage des informations du bien sélectionné sont visible, on tente la recherche du bien.
            if (EstBienModelEtGammeVisible)
            {
                // Passes this instance, typed by the interface it implements, along with the
                // demande. It runs before the gamme and model rules, which read ListGammes.
                RechercheGammeModele.RechercheGammesModeles(this, demande);
            }

            // Raised before the two properties are assigned further down; their setters notify
            // again once the new values are in.
            NotifyOfPropertyChange(() => PeutLancerCotationCYSATIX);
            NotifyOfPropertyChange(() => PeutLancerCotationPrevar);

            // Example: an automobile market, connected mode, a new vehicle and a null ListGammes
            // give true; the same with an empty ListGammes gives false. A null list counts as not
            // empty, and this class never assigns ListGammes itself.
            PeutChoisirGamme = ReferentielRepository.Marches.EstAutomobile(demande.Marche) && EstEnModeConnecteAuServiceMetierTelefi && ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule) && (ListGammes == null || ListGammes.Count > 0);
            // True as soon as any one condition holds. Example: a new automobile in connected
            // mode, with ModeleTrouver true and a non-empty ListGammes, gives false; switching to
            // disconnected mode alone makes it true. It reads ModeleTrouver, so that must be set
            // first.
            DoitSaisirModele = !ReferentielRepository.Marches.EstAutomobile(demande.Marche) || EstEnModeDeconnecteAuServiceMetierTelefi || ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule)  || !ModeleTrouver || (ListGammes != null && ListGammes.Count == 0);
            // This repeats the PeutChoisirGamme conditions and adds a false DoitSaisirModele. Model
            // selection is therefore offered only when manual entry is not required.
            PeutChoisirModele = ReferentielRepository.Marches.EstAutomobile(demande.Marche) && EstEnModeConnecteAuServiceMetierTelefi && ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule) && (ListGammes == null || ListGammes.Count > 0) && !DoitSaisirModele;

            // The amount field shows only when buy-back details are entered and the selected
            // engagement type is one with a buy-back.
            EstSaisieMontantRepriseVisible = demande.MetaDonneesEngagementReprise.DoitSaisirInformationsReprise && ReferentielRepository.TypesEngagementRepriseRepository.EstAvecReprise(demande.Tarif.TypeEngagementReprise);

            // Copied directly from the buy-back metadata. These two values feed the Preview guards
            // on the quote actions.
            PeutLancerCotationCYSATIX = demande.MetaDonneesEngagementReprise.PeutCoterCYSATIX;

            PeutLancerCotationPrevar = demande.MetaDonneesEngagementReprise.PeutCoterPrevar;

            // Shown when buy-back details are entered or the usage is professional; either one is
            // enough.
            DoitAfficherKilometragePrevisionnel = demande.MetaDonneesEngagementReprise.DoitSaisirInformationsReprise || ReferentielRepository.TypesUsage.EstProfessionnel(demande.Bien.TypeUsage);
            // AfficherPrimeALaCasse is always false here, while AfficherSuperBonus follows
            // IsUtilisateurAgence.
            AfficherPrimeALaCasse = false;
            AfficherSuperBonus = demande.Utilisateur.IsUtilisateurAgence();
            
            //promo atout maintenance
            if (!demande.Utilisateur.EstAgence() && ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule) && demande.MetaDonneesReseau.AReseau && ReferentielRepository.Reseaux.EstPRS(demande.MetaDonneesReseau.Reseau))
            {
                // This branch is reached only for non-agency users with a used vehicle whose
                // demande has a network that EstPRS accepts. Any other case hides the promo and
                // blanks its text.
                AfficherPromoAtoutMaintenance = true;
                // Example: a counter of 30001 or a manufacturer warranty of 5 gets the ineligible
                // text. A counter of exactly 30000 with a warranty of 6 passes on to the usage
                // check, because the tests are strict.
                if (demande.Bien.KilometrageCompteur > 30000 || demande.Bien.GarantieConstructeur < 6)
                {
                    TextPromoAtoutMaintenance = "VO non éligible à la promo Atout Maintenance";
                }
                else
                {
                    // Private usage gets the standard text, and professional usage gets the Pro
                    // text with its yearly kilometre cap.
                    if (ReferentielRepository.TypesUsage.EstPrive(demande.Bien.TypeUsage))
                    {
                        TextPromoAtoutMaintenance = "Promo Atout Maintenance sur les VO Eligibles ";
                    }
                    else if (ReferentielRepository.TypesUsage.EstProfessionnel(demande.Bien.TypeUsage))
                    {
                        TextPromoAtoutMaintenance = "Promo Atout Maintenance Pro sur les VO Eligibles, dans la limite de 25 000 kms /an";
                    }
                }

            }
            else
            {
                // The text is reset to empty so that a hidden promo leaves no message behind.
                AfficherPromoAtoutMaintenance = false;
                TextPromoAtoutMaintenance = "";
            }

            // Exactly one of the three rate fields is shown. With the parameter on, a
            // management-company buy-back shows the SDG rate and any other type shows the personal
            // rate. With the parameter off, the CYSATIX rate is always shown, whatever the buy-back
            // type.
            if (_EstBaseArgus && ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise))
            {
                AfficherTauxRepriseValeurRachatHTSDG = true;
                AfficherTauxRepriseValeurRachatHTPerso = false;
                AfficherTauxRepriseCYSATIX = false;
            }
            else if (_EstBaseArgus && !ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise))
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
        /// Merges the panonceau brands and then the other brands, keeping order and duplicates.
        /// Example: two panonceau brands and three others give five entries in that order. A source
        /// that is null or empty is skipped, so the result can be empty but is never null.
        /// </summary>
        private void GereListMarques(IReferentielDemande referentielDemande)
        {
            List<IMarque> listDesMarques = new List<IMarque>();

            //Regroupe toutes les marques pouvant être proposer
            if (!referentielDemande.MarquesPanonceau.IsNullOrEmpty())
            {
                listDesMarques.AddRange(referentielDemande.MarquesPanonceau);
            }
            if (!referentielDemande.Marques.IsNullOrEmpty())
            {
                listDesMarques.AddRange(referentielDemande.Marques);
            }

            // Marques associées au réseau. 
            ListMarques = new BindableCollection<IMarque>(listDesMarques);
        }

        /// <summary>
        /// Mapping du retour à la saisie.
        /// </summary>
        /// <returns>
        /// Une liste de mappings.
        /// </returns>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            // Each entry pairs a Tarification01Model property with a path into the demande.
            // Because this is an iterator, nothing is built until the caller enumerates it, and
            // each enumeration builds the entries again.
            yield return MapProperty(m => m.DureeSouhaitee, d => d.DureeSouhaitee);
            yield return MapProperty(m => m.BudgetSouhaitee, d => d.BudgetSouhaitee);
            // The model side is the code that ChangerApprocheFinancement writes.
            yield return MapProperty(m => m.TypeApprocheFinancementCode, d => d.TypeApprocheFinancement.Code);
            yield return MapProperty(m => m.EstContractantPartage, d => d.EstContractantPartage);

            yield return MapProperty(m => m.Cylindree, d => d.Bien.Cylindree);
            yield return MapProperty(m => m.DateMiseEnCirculation, d => d.Bien.DateMiseEnCirculation);
            yield return MapProperty(m => m.EtatCode, d => d.Bien.EtatVehicule.Code);
            yield return MapProperty(m => m.FraisNonTaxes, d => d.Bien.FraisNonTaxes);
            yield return MapProperty(m => m.GammeCode, d => d.Bien.Gamme.Code);
            yield return MapProperty(m => m.KilometrageCompteur, d => d.Bien.KilometrageCompteur);
            yield return MapProperty(m => m.MarqueCode, d => d.Bien.Marque.Code);
            // ModeleCode and ModeleSaisie are the two fields InitialiseRechercheModele clears.
            yield return MapProperty(m => m.ModeleCode, d => d.Bien.Modele.Code);
            yield return MapProperty(m => m.ModeleSaisie, d => d.Bien.ModeleSaisi);
            yield return MapProperty(m => m.MontantPrixAchatTTC, d => d.Bien.MontantPrixAchatTTC);
            yield return MapProperty(m => m.NatureCode, d => d.Bien.Nature.Code);
            yield return MapProperty(m => m.PrimeCasse, d => d.Bien.PrimeCasse);
            yield return MapProperty(m => m.SuperBonus, d => d.Bien.SuperBonus);
            yield return MapProperty(m => m.UsageCode, d => d.Bien.TypeUsage.Code);

            yield return MapProperty(m => m.TypeTiersCode, d => d.Contractant.TypeContractant.Code);

            yield return MapProperty(m => m.ProduitCommercialCode, d => d.Tarif.ProduitCommercial.Code);
            yield return MapProperty(m => m.ProduitFinancierCode, d => d.Tarif.ProduitFinancier.Code);
            yield return MapProperty(m => m.OrigineApport, d => d.Tarif.OrigineApport.Code);
            // Apport, RepriseTTC, TauxRepriseTTC and TauxApportTTC carry
            // ConverterServices.DoubleToString as a third argument, applied to the double read
            // from the demande.
            yield return MapProperty(m => m.Apport, d => d.Tarif.MontantApportTTC, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.RepriseTTC, d => d.Tarif.MontantRepriseTTC, o => ConverterServices.DoubleToString(o));
            // Reaches through Tarif.EngagementDeReprise, one level deeper than the other tariff
            // mappings.
            yield return MapProperty(m => m.KilometragePrevisionnel, d => d.Tarif.EngagementDeReprise.KilometragePrevisionnel);
            yield return MapProperty(m => m.TypeEngagementRepriseCode, d => d.Tarif.TypeEngagementReprise.Code);
            yield return MapProperty(m => m.StructureFinaciereCode, d => d.Tarif.StructureFinanciere.Code);
            yield return MapProperty(m => m.SynchroniseMontantOptionAchatAvecMontantDepotGarantie, d => d.MetaDonneesMontantOptionAchat.SynchroniseMontantOptionAchatAvecMontantDepotGarantie);

            // These map demande metadata rather than tariff data. DoitSaisirInformationsReprise is
            // the same flag CompleteViewModelCustom reads for several display decisions.
            yield return MapProperty(m => m.DoitSaisirInformationsReprise, d => d.MetaDonneesEngagementReprise.DoitSaisirInformationsReprise);
            yield return MapProperty(m => m.DoitAfficherKilometragePrevisionnel, d => d.MetaDonneesEngagementReprise.DoitAfficherKilometragePrevisionnel);

            yield return MapProperty(m => m.TauxRepriseTTC, d => d.Tarif.TauxRepriseTTC, o => ConverterServices.DoubleToString(o));
            yield return MapProperty(m => m.TauxApportTTC, d => d.Tarif.TauxApportTTC, o => ConverterServices.DoubleToString(o));
        }
        #endregion
    }
}
