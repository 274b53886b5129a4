/*
 * Backs the vehicle-description screen of a file being set up: it fills the pick lists from the
 * request's reference data, derives the visibility and editability flags the view binds to, and
 * maps each screen model field onto a path in the request. CompleteViewModelCustom is the main
 * pass. It builds the lists, fills the brands, then hands itself to the injected
 * OutilRechercheGammeModele, and only afterwards reads ListGammes and ListModeles to derive counts
 * and flags. OnModelPropertyChanged refreshes the eco-tax list as the model changes.
 * VerifierTVAPrixAchat checks the stored HT purchase price against one recomputed from the TTC
 * price and keeps a corrected TTC in PrixAchatTTCCorrige, which ActualiserPrixAchatTTC copies into
 * the model on request. Every settable property raises a change notification, so bound controls
 * follow each assignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionBien.Auto;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.MontageDossier.Resources.LocalResources.GestionBien;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Auto
{
    /// <summary>
    /// Registered as transient under its own type, so each resolution gets a fresh instance with
    /// its own lists and flags.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Self)]
    public class Bien01AutoViewModel : MontageDossierViewModelBase<Bien01AutoModel>, IRechercheGammeModeleViewModel
    {
        #region Constructeur
        
        /// <summary>
        /// Only applicationDateTime is checked for null; the other dependencies are passed to the
        /// base or stored as given. ApplicationDateTime later supplies the date of the eco-tax
        /// search.
        /// </summary>
        public Bien01AutoViewModel(ITelefiGlobalContext telefiGlobalContext, ITelefiGeneralRescueProvider generalRescueProvider, IReferentielRepository referentielRepository,
                                   IShellViewModel shellviewModel, MontageDossierContext montageDossierContext, ConverterServices converterServices,
                                   MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown, OutilRechercheGammeModele rechercheGammeModele, IApplicationDateTime applicationDateTime)
            : base(telefiGlobalContext, generalRescueProvider, referentielRepository, shellviewModel, montageDossierContext, converterServices, montageDossierViewModelCustomShutdown)
        {
            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }

            ApplicationDateTime = applicationDateTime;
            _rechercheGammeModele = rechercheGammeModele;
            // The global context is kept in a field of this class as well as being passed to the
            // base constructor.
            TelefiGlobalContext = telefiGlobalContext;
        }

        #endregion
        
        #region Propriétés
        
        /// <summary>
        /// Fixed value with no setter, so the view can bind to it but it never changes or notifies.
        /// </summary>
        public bool AfficherFraisNonTaxes
        {
            get { return true; }
        }

        /// <summary>
        /// Like the other settable flags and lists below, the setter stores the value and raises a
        /// change notification without comparing with the old value, so assigning the same value
        /// still notifies the view.
        /// </summary>
        public bool AfficherNbGammes
        {
            get
            {
                return _AfficherNbGammes;
            }
            set
            {
                _AfficherNbGammes = value;
                NotifyOfPropertyChange(() => AfficherNbGammes);
            }
        }

        public bool AfficherNbModeles
        {
            get
            {
                return _AfficherNbModeles;
            }
            set
            {
                _AfficherNbModeles = value;
                NotifyOfPropertyChange(() => AfficherNbModeles);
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

        public bool AfficherPTAC
        {
            get
            {
                return _afficherPTAC;
            }

            set
            {
                _afficherPTAC = value;
                NotifyOfPropertyChange(() => AfficherPTAC);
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
        /// Set at the end of CompleteViewModelCustom from VerifierTVAPrixAchat: true when the
        /// stored HT purchase price is off by 0.1 or more from the one recomputed from the TTC
        /// price.
        /// </summary>
        public bool PeutAfficherActualiserPrixPourTVA
        {
            get
            {
                return _PeutAfficherActualiserPrixPourTVA;
            }
            set
            {
                _PeutAfficherActualiserPrixPourTVA = value;
                NotifyOfPropertyChange(() => PeutAfficherActualiserPrixPourTVA);
            }
        }

        /// <summary>
        /// Fixed false with no setter or notification.
        /// </summary>
        public bool AfficherTypeUsageBien
        {
            get { return false; }
        }

        /// <summary>
        /// Derived in CompleteViewModelCustom; when true it also turns off PeutChoisirModele,
        /// PeutAfficherCodeModeleCYSATIX and PeutAfficherPrixPublic, all of which are computed
        /// after it.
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

        public bool PeutAfficherCodeModeleCYSATIX
        {
            get
            {
                return _PeutAfficherCodeModeleCYSATIX;
            }
            set
            {
                _PeutAfficherCodeModeleCYSATIX = value;
                NotifyOfPropertyChange(() => PeutAfficherCodeModeleCYSATIX);
            }
        }

        /// <summary>
        /// Identifies this screen to the base class as Bien01Auto.
        /// </summary>
        protected override EcranValidateurType EcranValidateurType
        {
            get
            {
                return EcranValidateurType.Bien01Auto;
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
                NotifyOfPropertyChange(() => EstCaravaneOuMobileHome);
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

        public bool EstSaisiePossible
        {
            get
            {
                return _EstSaisiePossible;
            }
            set
            {
                _EstSaisiePossible = value;
                NotifyOfPropertyChange(() => EstSaisiePossible);
            }
        }

        public bool EstSaisiePossibleCo2
        {
            get
            {
                return _EstSaisiePossibleCo2;
            }
            set
            {
                _EstSaisiePossibleCo2 = value;
                NotifyOfPropertyChange(() => EstSaisiePossibleCo2);
            }
        }

        public bool EstVehiculeUtilitaireLeger
        {
            get
            {
                return _EstVehiculeUtilitaireLeger;
            }
            set
            {
                _EstVehiculeUtilitaireLeger = value;
                NotifyOfPropertyChange(() => EstVehiculeUtilitaireLeger);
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

        public BindableCollection<Pair<string, string>> ListBaseModele
        {
            get
            {
                return _ListBaseModele;
            }
            set
            {
                _ListBaseModele = value;
                NotifyOfPropertyChange(() => ListBaseModele);
            }
        }

        public BindableCollection<Pair<bool, string>> ListChoixImmatriculable
        {
            get
            {
                return _ListChoixImmatriculable;
            }
            set
            {
                _ListChoixImmatriculable = value;
                NotifyOfPropertyChange(() => ListChoixImmatriculable);
            }
        }

        public BindableCollection<Pair<bool, string>> ListChoixPrime
        {
            get
            {
                return _ListChoixPrime;
            }
            set
            {
                _ListChoixPrime = value;
                NotifyOfPropertyChange(() => ListChoixPrime);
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

        public BindableCollection<Pair<string, string>> ListEnergie
        {
            get
            {
                return _ListEnergie;
            }
            set
            {
                _ListEnergie = value;
                NotifyOfPropertyChange(() => ListEnergie);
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

        public BindableCollection<Pair<string, string>> ListFiltreEnergie
        {
            get
            {
                return _ListFiltreEnergie;
            }
            set
            {
                _ListFiltreEnergie = value;
                NotifyOfPropertyChange(() => ListFiltreEnergie);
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
        /// Starts true (see its field) and is recomputed in CompleteViewModelCustom;
        /// AfficherGammeModele and InitialiseRechercheModele put it back to true.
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
        /// Holds the size of ListGammes as read just after the search tool runs; 0 when that list
        /// is null.
        /// </summary>
        public int NbGammeTrouve
        {
            get
            {
                return _NbGammeTrouve;
            }
            set
            {
                _NbGammeTrouve = value;
                NotifyOfPropertyChange(() => NbGammeTrouve);
            }
        }

        /// <summary>
        /// Counts ListModeles minus one entry; see CompleteViewModelCustom for the arithmetic.
        /// </summary>
        public int NbModeleTrouve
        {
            get
            {
                return _nbModeleTrouve;
            }
            set
            {
                _nbModeleTrouve = value;
                NotifyOfPropertyChange(() => NbModeleTrouve);
            }
        }

        public bool PeutAfficherFiltrage
        {
            get
            {
                return _PeutAfficherFiltrage;
            }
            set
            {
                _PeutAfficherFiltrage = value;
                NotifyOfPropertyChange(() => PeutAfficherFiltrage);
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
        /// Reads straight through to the current file manager with no backing field, so it raises
        /// no change notification of its own.
        /// </summary>
        public bool PeutUtiliserFonctionsExpertes
        {
            get
            {
                return GestionnaireAffaireEnCours.PeutUtiliserFonctionsExpertes;
            }
        }

        /// <summary>
        /// Exposes the injected search tool; it has no setter, so the tool is fixed for the life of
        /// the view model.
        /// </summary>
        public OutilRechercheGammeModele RechercheGammeModele
        {
            get
            {
                return _rechercheGammeModele;
            }
        }

        public bool TauxCo2EstConnu
        {
            get
            {
                return _TauxCo2EstConnu;
            }
            set
            {
                _TauxCo2EstConnu = value;
                NotifyOfPropertyChange(() => TauxCo2EstConnu);
            }
        }

        public bool PeutAfficherPrixPublic
        {
            get
            {
                return _PeutAfficherPrixPublic;
            }
            set
            {
                _PeutAfficherPrixPublic = value;
                NotifyOfPropertyChange(() => PeutAfficherPrixPublic);
            }
        }

        /// <summary>
        /// Written by VerifierTVAPrixAchat and copied into the model by ActualiserPrixAchatTTC; it
        /// keeps its last value, or 0, when no recomputation takes place.
        /// </summary>
        public double PrixAchatTTCCorrige
        {
            get 
            { 
                return _PrixAchatTTCCorrige; 
            }
            set 
            {
                _PrixAchatTTCCorrige = value;
                NotifyOfPropertyChange(() => PrixAchatTTCCorrige);
            }
        }

        /// <summary>
        /// The only flag with a non-default initial value: before CompleteViewModelCustom runs, the
        /// model counts as found.
        /// </summary>
        private bool _ModeleTrouver = true;

        private bool _AfficherNbGammes;

        private bool _AfficherNbModeles;

        private bool _AfficherPrimeALaCasse;

        private bool _afficherPTAC;
        
        private bool _AfficherSuperBonus;

        private bool _DoitSaisirModele;

        private bool _PeutAfficherCodeModeleCYSATIX;

        private bool _estCaravaneOuMobileHome;

        private bool _EstMalus;
        
        private bool _EstNeuf;

        private bool _EstSaisiePossible;

        private bool _EstSaisiePossibleCo2;

        private bool _EstVehiculeUtilitaireLeger;

        private Pair<int, RechercheGammeModele> _InfoToolTipModeleSelected;

        private BindableCollection<Pair<string, string>> _ListBaseModele;

        private BindableCollection<Pair<bool, string>> _ListChoixImmatriculable;

        private BindableCollection<Pair<bool, string>> _ListChoixPrime;

        private BindableCollection<Pair<string, string>> _ListEcoTaxe;

        private BindableCollection<Pair<string, string>> _ListEnergie;

        private BindableCollection<Pair<string, string>> _ListEtatVehicule;

        private BindableCollection<Pair<string, string>> _ListFiltreEnergie;

        private BindableCollection<Pair<string, string>> _ListGammes;

        private BindableCollection<IMarque> _ListMarques;

        private BindableCollection<Pair<int, RechercheGammeModele>> _ListModeles;

        private BindableCollection<Pair<string, string>> _ListNatureVehicule;

        private BindableCollection<Pair<string, string>> _ListTypeUsage;

        private int _NbGammeTrouve;

        private int _nbModeleTrouve;

        private bool _PeutAfficherFiltrage;

        private bool _PeutChoisirGamme;

        private bool _PeutChoisirModele;

        private bool _TauxCo2EstConnu;

        private bool _PeutAfficherPrixPublic;

        private bool _PeutAfficherActualiserPrixPourTVA;

        private double _PrixAchatTTCCorrige;

        private readonly OutilRechercheGammeModele _rechercheGammeModele;

        /// <summary>
        /// Never null, since the constructor rejects a null value.
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;

        private ViewModelPath ViewModelPathAppelant { get; set; }

        private ITelefiGlobalContext TelefiGlobalContext;

        #endregion

        #region Méthodes

        /// <summary>
        /// Only resets ModeleTrouver; flags derived from it in CompleteViewModelCustom, such as
        /// EstSaisiePossible and DoitSaisirModele, keep their values until that method runs again.
        /// </summary>
        public void AfficherGammeModele()
        {
            ModeleTrouver = true;
        }

        /// <summary>
        /// Clears both ways of naming the model, the catalogue code to null and the typed label to
        /// an empty string, so the search starts without any model.
        /// </summary>
        public void InitialiseRechercheModele()
        {
            ModeleTrouver = true;
            Model.ModeleCode = null;
            Model.ModeleSaisie = string.Empty;
        }

        /// <summary>
        /// Replaces the model's TTC purchase price with the value VerifierTVAPrixAchat computed; if
        /// that method never recomputed it, 0 or the last computed value is written.
        /// </summary>
        public void ActualiserPrixAchatTTC()
        {
            Model.MontantPrixAchatTTC = PrixAchatTTCCorrige;
        }

        public void SetPresenterAppelant(ViewModelPath viewModelPath)
        {
            ViewModelPathAppelant = viewModelPath;
        }

        /// <summary>
        /// A new vehicle's eco-tax follows its CO2. When a catalogue model is chosen, or a change on
        /// the file asks for it (DoitCalculerEcotaxe, raised by the CO2, energy, fiscal power or
        /// typed model changers), the eco-tax search answers for the vehicle, the orchestrator
        /// keeps its amount on the file and the screen lists the eco-taxes found. A used
        /// vehicle's is settled by 022 from its registration date.
        /// </summary>
        protected override void OnModelPropertyChanged(string propertyName)
        {
            // The vehicle data comes from the request's Bien rather than from the screen model, so
            // the eco-tax check uses the values held on the file.
            IDemande demande = GestionnaireAffaireEnCours.Demande;
            IBien bien = demande.Bien;
            // All four conditions must hold: a model code change or the DoitCalculerEcotaxe flag,
            // a known CO2 rate, a new vehicle state, and the StopperUtilisationReferentielEcotaxe
            // feature switched off. In any other case ListEcoTaxe keeps its previous content.
            if ((propertyName == "ModeleCode" || demande.MetaDonneesConfigurationBien.DoitCalculerEcotaxe) && bien.TauxCO2.HasValue && ReferentielRepository.EtatsVehicule.EstNeuf(bien.EtatVehicule)
                && !ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(Bo.Application.FonctionnaliteActiveeParBooleen.StopperUtilisationReferentielEcotaxe))
            {
                // The search date is today's application date, the energy is sent as its string
                // code or null when no energy is set, and IsVehiculeNeuf is fixed true because
                // only new vehicles get this far.
                var critere = new Bo.Biens.EcotaxeRechercheCritere
                {
                    DateEcoTaxe = ApplicationDateTime.Today,
                    EmissionCO2 = bien.TauxCO2,
                    Energie = bien.Energie != null ? bien.Energie.StringCode : null,
                    IsVehiculeNeuf = true,
                    PuissanceChevauxFiscaux = bien.PuissanceFiscale,
                    IsVul = ReferentielRepository.NatureBiens.EstVehiculeUtilitaireLeger(bien.Nature)
                };
                // Each result becomes a pair of its type code and its amount turned into text with
                // ToString, so an amount of 50 shows as "50"; the whole list is replaced, not
                // merged.
                ListEcoTaxe = GestionnaireAffaireEnCours.GestionBienModeleCalculerEcotaxe(critere)
                    .ToBindableCollection(e => new Pair<string, string>(e.CodeTypePribenia, e.Montant.ToString()));
            }
        }

        /// <summary>
        /// Order matters throughout: the lists and brands must exist before the search tool runs,
        /// the counts read the lists the search leaves behind, and each flag is computed after the
        /// flags it reads, for example ModeleTrouver before EstSaisiePossible and DoitSaisirModele
        /// before PeutChoisirModele.
        /// </summary>
        protected override void CompleteViewModelCustom(IDemande demande, Bien01AutoModel model)
        {
            IBien biendemande = demande.Bien;

            // The configure button shows only when the user has the options-and-accessories right,
            // a model is set and found in the reference data, no purchase, accessory, option or
            // non-taxed fee amount is entered yet, and the manufacturer warranty is above 0. For
            // example, a 24-month warranty with no amounts shows it; entering any one of the
            // amounts hides it on the next pass.
            BoutonContextuelConfigurerBienEstVisible = (demande.Utilisateur.IsActif_ConfigurerVehiculeOptionsAccessoires
                                                        && biendemande.Modele != null
                                                        && !ReferentielRepository.Modeles.EstModeleNonTrouver(biendemande.Marque, biendemande.Gamme, biendemande.Modele))
                                                       &&
                                                       (!biendemande.MontantPrixAchatTTC.HasValue
                                                        && !biendemande.MontantAccessoireTTC.HasValue
                                                        && !biendemande.MontantOptionsTTC.HasValue
                                                        && !biendemande.FraisNonTaxes.HasValue
                                                        && (biendemande.GarantieConstructeur.HasValue
                                                            && biendemande.GarantieConstructeur.Value > 0));
            // Overwrites whatever registrable choice the Bien held, each time this method runs.
            biendemande.Immatriculable = true;

            IReferentielDemande referentielDemande = demande.ReferentielDemande;

            ListEnergie = referentielDemande.Energies
                .ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));

            // Built as a collection separate from ListEnergie, so the extra entry inserted next
            // appears only in the filter list.
            ListFiltreEnergie = referentielDemande.Energies
                .ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));

            // The entry at index 0 has a null code and the FiltreEnergieIndifferent label, placed
            // ahead of every real energy.
            ListFiltreEnergie.Insert(0, new Pair<string, string>(null, BienAutoResource.FiltreEnergieIndifferent));

            ListEtatVehicule = referentielDemande.EtatsVehicule
                .ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));

            ListTypeUsage = referentielDemande.TypesUsage
                .ToBindableCollection(t => new Pair<string, string>(t.Code, t.Libelle));

            ListNatureVehicule = referentielDemande.NaturesBien.ToBindableCollection(n => new Pair<string, string>(n.Code, n.Libelle));

            // Yes/no lists are built by hand with true first, each label taken from the global
            // resources.
            ListChoixPrime = new BindableCollection<Pair<bool, string>>();
            ListChoixPrime.Add(new Pair<bool, string>(true, Telefi.Client.Module.MontageDossier.Resources.GlobalResources.Oui));
            ListChoixPrime.Add(new Pair<bool, string>(false, Telefi.Client.Module.MontageDossier.Resources.GlobalResources.Non));

            ListChoixImmatriculable = new BindableCollection<Pair<bool, string>>();
            ListChoixImmatriculable.Add(new Pair<bool, string>(true, Telefi.Client.Module.MontageDossier.Resources.GlobalResources.Oui));
            ListChoixImmatriculable.Add(new Pair<bool, string>(false, Telefi.Client.Module.MontageDossier.Resources.GlobalResources.Non));

            ListBaseModele = referentielDemande.BasesModele.ToBindableCollection(t => new Pair<string, string>(t.Code, t.Libelle));

            // When exactly one nature is offered it is written to the Bien; with none or several,
            // the Bien's nature is left as it is.
            if (ListNatureVehicule != null && ListNatureVehicule.Count == 1)
            {
                biendemande.Nature = ReferentielRepository.NatureBiens.Get(ListNatureVehicule[0].First);
            }

            // These flags read the Bien after the nature may have been preselected just above, so
            // a single offered nature already counts here.
            this.EstNeuf = ReferentielRepository.EtatsVehicule.EstNeuf(biendemande.EtatVehicule);
            this.EstVehiculeUtilitaireLeger = ReferentielRepository.NatureBiens.EstVehiculeUtilitaireLeger(biendemande.Nature);
            this.EstCaravaneOuMobileHome = ReferentielRepository.NatureBiens.EstCaravane(biendemande.Nature)
                                           || ReferentielRepository.NatureBiens.EstMobileHome(biendemande.Nature);
            // PTAC is shown for caravans, mobile homes and light utility vehicles.
            this.AfficherPTAC = EstCaravaneOuMobileHome || ReferentielRepository.NatureBiens.EstVehiculeUtilitaireLeger(biendemande.Nature);

            // The brand list must be in place before the range and model search below.
            GereListMarques(referentielDemande);

            // The view model passes itself through IRechercheGammeModeleViewModel; ListGammes and
            // ListModeles are read right after this call.
            this.RechercheGammeModele.RechercheGammesModeles(this, demande);

            // One entry of the model list is left out of the count: 5 entries give 4, and a null
            // or empty list gives 0.
            this.NbModeleTrouve = (ListModeles != null && ListModeles.Count > 0) ? ListModeles.Count() - 1 : 0;
            this.NbGammeTrouve = (ListGammes != null) ? ListGammes.Count() : 0;
            // The range count is shown once a brand is set; the model count needs a range set and
            // at least one range found.
            this.AfficherNbGammes = biendemande.Marque != null;
            this.AfficherNbModeles = biendemande.Gamme != null && NbGammeTrouve > 0;
            this.TauxCo2EstConnu = false;

            // Only a new vehicle can count as found: it needs either no reference model, or a
            // reference model that the reference data finds for its brand and range. A used
            // vehicle always gets false here.
            this.ModeleTrouver = (EstNeuf && (!biendemande.AModeleReferentiel || (biendemande.AModeleReferentiel && !ReferentielRepository.Modeles.EstModeleNonTrouver(biendemande.Marque, biendemande.Gamme, biendemande.Modele))));
            // Overrides the false set just above: the CO2 rate counts as known only for a found
            // reference model whose emission is set and non-zero, so an emission of 0 leaves it
            // false.
            TauxCo2EstConnu = (biendemande.AModeleReferentiel && !ReferentielRepository.Modeles.EstModeleNonTrouver(biendemande.Marque, biendemande.Gamme, biendemande.Modele) && (biendemande.Modele.EmissionCo2.HasValue && biendemande.Modele.EmissionCo2.Value != 0));
            // Free entry opens when the model is not found, when the business service is not
            // connected, or when the range list exists but is empty; a null range list does not
            // open it.
            this.EstSaisiePossible = !ModeleTrouver || !EstEnModeConnecteAuServiceMetierTelefi || (this.ListGammes != null && this.ListGammes.Count == 0);

            // Range choice needs the automobile market, a connected service, a new vehicle, and
            // either no brand yet or a brand with at least one range.
            PeutChoisirGamme = ReferentielRepository.Marches.EstAutomobile(demande.Marche) && EstEnModeConnecteAuServiceMetierTelefi && ReferentielRepository.EtatsVehicule.EstNeuf(biendemande.EtatVehicule) && (biendemande.Marque == null || biendemande.Marque.NombreGammes > 0);
            // Typing the model is required in each case where the catalogue cannot be used:
            // another market, a disconnected service, a used vehicle, a model not found, or a
            // brand with 0 ranges. For example, a new car whose brand has 0 ranges gets
            // PeutChoisirGamme false and this true.
            DoitSaisirModele = !ReferentielRepository.Marches.EstAutomobile(demande.Marche) || EstEnModeDeconnecteAuServiceMetierTelefi || ReferentielRepository.EtatsVehicule.EstOccassion(biendemande.EtatVehicule) || !ModeleTrouver || (biendemande.Marque != null && biendemande.Marque.NombreGammes == 0);
            // Same conditions as range choice, plus typing must not be required.
            PeutChoisirModele = ReferentielRepository.Marches.EstAutomobile(demande.Marche) && EstEnModeConnecteAuServiceMetierTelefi && ReferentielRepository.EtatsVehicule.EstNeuf(biendemande.EtatVehicule) && (biendemande.Marque == null || biendemande.Marque.NombreGammes > 0) && !DoitSaisirModele;
            // Filtering needs both the user's full-base right and a new vehicle.
            this.PeutAfficherFiltrage = demande.Utilisateur.IsActif_UtilisationBaseCompleteCYSATIX && ReferentielRepository.EtatsVehicule.EstNeuf(biendemande.EtatVehicule);

            // When neither branch applies, PeutAfficherCodeModeleCYSATIX keeps its previous value.
            if (DoitSaisirModele)
            {
                   // Typed-model mode hides the code whatever the user's right.
                   this.PeutAfficherCodeModeleCYSATIX = false;
            }
            else if (demande.Utilisateur.IsActif_UtilisationBaseCompleteCYSATIX)
            {
                this.PeutAfficherCodeModeleCYSATIX = true;
            }

            // Always hidden on this screen.
            this.AfficherPrimeALaCasse = false;
            // Super bonus is offered to agency users, except for light utility vehicles.
            this.AfficherSuperBonus = demande.Utilisateur.IsUtilisateurAgence() && !EstVehiculeUtilitaireLeger;
            this.PeutAfficherActualiserPrixPourTVA = VerifierTVAPrixAchat(demande);

            // The public price needs the options-and-accessories right, a catalogue model rather
            // than a typed one, a model, and either a public price or a model code on it.
            PeutAfficherPrixPublic = (demande.Utilisateur.IsActif_ConfigurerVehiculeOptionsAccessoires && !DoitSaisirModele && Model != null && (Model.MontantPrixPublic.HasValue || Model.ModeleCode.HasValue));   
        }

        /// <summary>
        /// Returns true only for a new vehicle with both TTC and HT purchase prices set whose
        /// stored HT differs from the recomputed HT by 0.1 or more. It sets PrixAchatTTCCorrige in
        /// that case even when it returns false.
        /// </summary>
        private bool VerifierTVAPrixAchat(IDemande demande)
        {
            if (ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule))
            {
                double prixAchatHT = 0;
                double fraisNonTaxesCGA = 0;
                double fraisNonTaxesVAD = 0;
                double montantTTCOption = 0;
                double montantHTOption = 0;
                double montantTTCAccessoire = 0;
                double montantHTAccessoire = 0;
                if (demande.Bien.MontantPrixAchatTTC.HasValue && demande.Bien.MontantPrixAchatHT.HasValue)
                {
                    double montantPrixAchatTTC = demande.Bien.MontantPrixAchatTTC.Value;
                    prixAchatHT = demande.Bien.MontantPrixAchatHT.Value;
                    // A missing non-taxed fee counts as 0.
                    fraisNonTaxesCGA = demande.Bien.FraisNonTaxes.HasValue ? demande.Bien.FraisNonTaxes.Value : 0;
                    // A malus eco-tax (and a positive super-malus) bears no VAT either, as 022
                    // takes it out of the HT price.
                    if (demande.Bien.MontantEcotaxe.HasValue && !demande.Bien.EstEcotaxeBonus)
                    {
                        fraisNonTaxesCGA += demande.Bien.MontantEcotaxe.Value + Math.Max(demande.Bien.MontantSuperMalus.GetValueOrDefault(), 0);
                    }
                    // Options are summed only when the list exists, has items and its first item
                    // is not null.
                    if (demande.Bien.Options != null && demande.Bien.Options.Count > 0 && demande.Bien.Options.First() != null)
                    {
                        montantTTCOption = demande.Bien.Options.Sum(o => o.PrixTTC);
                        montantHTOption = demande.Bien.Options.Sum(o => o.PrixHT);
                    }

                    if (demande.Bien.Accessoires != null && demande.Bien.Accessoires.Count > 0 && demande.Bien.Accessoires.First() != null)
                    {
                        // Accessory prices are nullable; items without a price are skipped in each
                        // sum.
                        montantTTCAccessoire = demande.Bien.Accessoires.Where(o=>o.PrixTTC.HasValue).Sum(o => o.PrixTTC.Value);
                        montantHTAccessoire = demande.Bien.Accessoires.Where(o => o.PrixHT.HasValue).Sum(o => o.PrixHT.Value);
                    }

                    // The rate is a percentage, so 20 becomes a factor of 1.2 in the formulas
                    // below.
                    double tva = ReferentielRepository.Taxes.Get(ReferentielRepository.ParametreContainer.TvaBien).Value;
                    // Untaxed parts are taken out of the TTC price, the rest is divided by the VAT
                    // factor and the HT parts are added back. Example: TTC 24000, non-taxed fees
                    // 500, no options or accessories, VAT 20 gives (24000 - 500) / 1.2 + 500 =
                    // 20083.33.
                    double prixAchatHTTheorique = (montantPrixAchatTTC - fraisNonTaxesCGA - fraisNonTaxesVAD - montantTTCOption - montantTTCAccessoire)/(1+tva/100) + fraisNonTaxesCGA + fraisNonTaxesVAD + montantHTOption + montantHTAccessoire;
                    // The reverse path from the stored HT price: with HT 20000 and the same
                    // figures, (20000 - 500) × 1.2 + 500 = 23900.
                    PrixAchatTTCCorrige = (prixAchatHT-fraisNonTaxesCGA-fraisNonTaxesVAD-montantHTOption - montantHTAccessoire) * (1 + tva / 100)+fraisNonTaxesCGA+ fraisNonTaxesVAD + montantTTCOption + montantTTCAccessoire;
                    // Both prices are rounded to cents before comparing. 20083.33 against 20000
                    // differs by 83.33, so the method returns true; 20083.33 against 20083.30
                    // differs by 0.03, so it returns false.
                    if (Math.Abs(Math.Round(prixAchatHTTheorique, 2) - Math.Round(prixAchatHT, 2)) < 0.1)
                    {
                        return false;
                    }

                    return true;
                }
            }

            // Reached for a used vehicle or when either purchase price is missing;
            // PrixAchatTTCCorrige is then left untouched.
            return false;
        }

        /// <summary>
        /// Panonceau brands come first, then the general brands. Either list is skipped when null
        /// or empty, and there is no de-duplication, so a brand present in both appears twice. The
        /// result is an empty collection rather than null when both are missing.
        /// </summary>
        private void GereListMarques(IReferentielDemande referentielDemande)
        {
            var listMarques = new List<IMarque>();
            if (!referentielDemande.MarquesPanonceau.IsNullOrEmpty())
            {
                listMarques.AddRange(referentielDemande.MarquesPanonceau);
            }

            if (!referentielDemande.Marques.IsNullOrEmpty())
            {
                listMarques.AddRange(referentielDemande.Marques);
            }

            this.ListMarques = new BindableCollection<IMarque>(listMarques);
        }

        /// <summary>
        /// Each entry pairs a screen model field with a path into the request. Most paths go into
        /// the Bien, many through a referenced object's Code; EstContractantPartage reads the
        /// request itself, and the filter fields read FiltreRechercheModele.
        /// </summary>
        protected override IEnumerable<TelefiWithContextExtractionViewModelBase<Bien01AutoModel, IDemande>.PropertyMapping> GetMapping()
        {
            yield return MapProperty(m => m.CO2, d => d.Bien.TauxCO2);
            yield return MapProperty(m => m.DateMiseEnCirculation, d => d.Bien.DateMiseEnCirculation);
            yield return MapProperty(m => m.EnergieCode, d => d.Bien.Energie.Code);
            yield return MapProperty(m => m.EtatCode, d => d.Bien.EtatVehicule.Code);
            yield return MapProperty(m => m.FraisNonTaxes, d => d.Bien.FraisNonTaxes);
            yield return MapProperty(m => m.GammeCode, d => d.Bien.Gamme.Code);
            yield return MapProperty(m => m.GarantieConcessionnaire, d => d.Bien.GarantieConcessionnaire);
            yield return MapProperty(m => m.GarantieConstructeur, d => d.Bien.GarantieConstructeur);
            yield return MapProperty(m => m.Immatriculable, d => d.Bien.Immatriculable);
            yield return MapProperty(m => m.KilometrageCompteur, d => d.Bien.KilometrageCompteur);
            yield return MapProperty(m => m.MarqueCode, d => d.Bien.Marque.Code);
            yield return MapProperty(m => m.ModeleCode, d => d.Bien.Modele.Code);
            yield return MapProperty(m => m.ModeleSaisie, d => d.Bien.ModeleSaisi);
            yield return MapProperty(m => m.MontantAccessoires, d => d.Bien.MontantAccessoireTTC);
            yield return MapProperty(m => m.MontantEcotaxe, d => d.Bien.MontantEcotaxe);
            yield return MapProperty(m => m.MontantOptions, d => d.Bien.MontantOptionsTTC);
            yield return MapProperty(m => m.MontantPrixAchatTTC, d => d.Bien.MontantPrixAchatTTC);
            yield return MapProperty(m => m.NatureCode, d => d.Bien.Nature.Code);
            yield return MapProperty(m => m.PrimeCasse, d => d.Bien.PrimeCasse);
            yield return MapProperty(m => m.SuperBonus, d => d.Bien.SuperBonus);
            yield return MapProperty(m => m.PTAC, d => d.Bien.Ptac);
            yield return MapProperty(m => m.PuissanceFiscale, d => d.Bien.PuissanceFiscale);
            yield return MapProperty(m => m.UsageCode, d => d.Bien.TypeUsage.Code);
            yield return MapProperty(m => m.EstContractantPartage, d => d.EstContractantPartage);
            yield return MapProperty(m => m.ValeurArgus, d => d.Bien.ValeurArgus);
            yield return MapProperty(m => m.FiltreBaseModele, d => d.FiltreRechercheModele.BaseModele.Code);
            yield return MapProperty(m => m.FiltreEnergieCode, d => d.FiltreRechercheModele.Energie.Code);
            yield return MapProperty(m => m.FiltreModeleCodeCYSATIX, d => d.FiltreRechercheModele.CodeModeleCYSATIX);
            yield return MapProperty(m => m.FiltreLibelleModele, d => d.FiltreRechercheModele.Libelle);
            yield return MapProperty(m => m.FiltrePrixCatalogueTTC, d => d.FiltreRechercheModele.PrixCatalogueTTC);
            // The public price comes from the Bien's model, and it is this value that
            // CompleteViewModelCustom checks on the screen model for PeutAfficherPrixPublic.
            yield return MapProperty(m => m.MontantPrixPublic, d => d.Bien.Modele.MontantPrixPublic);
            yield return MapProperty(m => m.ReferenceVehicule, d => d.Bien.ReferenceVehicule);
        }

        #endregion
    }
}
