/*
 * Prepares the vehicle screen of the file-assembly workflow: eligibility flags for bonus, malus
 * and super-malus, display and entry flags for brand, range and model selection, and the lookup
 * lists the screen binds to. The base class hands the request and its model to
 * CompleteViewModelCustom. That method derives every flag from the request, the referential and
 * one parameter, writes a few values back onto the request's vehicle, and starts the range/model
 * search. GetMapping pairs model properties with paths on the request. The model base chosen
 * during completion is kept in a field that AnnulerIdentificationBien and InitiliserModeleComplet
 * read later, so those two behave as CYSATIX until a completion has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Caliburn.PresentationFramework;
using Caliburn.PresentationFramework.Actions;
using Caliburn.PresentationFramework.ViewModels;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.Commun;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionBien.Auto;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun;
using Pribenia.Telefi.Client.Module.MontageDossier.Resources.LocalResources.GestionBien;
using CommonResources = Pribenia.Telefi.Client.Module.MontageDossier.Resources.GlobalResources;



namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Auto
{
    /// <summary>
    /// The container registers this view model as a singleton, so a field keeps its value from one
    /// completion to the next unless CompleteViewModelCustom assigns it again, as happens with
    /// ModeleTrouver and the tooltip pair.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Injected)]
    public class BienArgus01AutoViewModel : MontageDossierViewModelBase<BienArgus01AutoModel>,
        IRechercheGammeModeleViewModel
    {
        private readonly OutilRechercheGammeModele _rechercheGammeModele;
        private readonly IApplicationDateTime ApplicationDateTime;

        /// <summary>
        /// Starts true; AfficherGammeModele and InitialiseRechercheModele set it back to true, and
        /// nothing in this class sets it to false.
        /// </summary>
        bool _ModeleTrouver = true;
        double _MontantEcotaxe;
        private bool _AfficherFiltre;
        private bool _AfficherSelectionGamme;
        private bool _AfficherSwitchSaisiSelectionModele;
        private bool _AfficherSwitchSaisiSelectionModeleBonus;
        private bool _AfficherToolTipModele;
        /// <summary>
        /// Accepts only the hyphenated plate form: two upper-case letters, three digits, two
        /// upper-case letters, such as "AB-123-CD". Lower-case letters or a plate without hyphens
        /// do not match.
        /// </summary>
        string regexPatternPlaqueAvecTirets = "^[A-Z]{2}-[0-9]{3}-[A-Z]{2}$";
        private bool _estCaravaneOuMobileHome;
        /// <summary>
        /// Every reader treats false as the CYSATIX base, and false is also its value before the
        /// first completion.
        /// </summary>
        private bool _EstBaseArgusActiver;
        private bool _EstBienIdentifier;
        private bool _EstBienIdentifierRecherchePlaque;
        private bool _EstConfigure;
        private bool _EstModeleArgus;
        private bool _EstModeleDefini;
        private bool _EstModeleSaisi;
        private bool _EstNeuf;
        private bool _EstPuissanceFiscaleModifiable;
        private bool _EstSaisiePossibleImmatriculation;
        private bool _EstSaisiePossibleDateMiseEnCirculation;
        private bool _EstSelectionPossibleFiltreNatureVehicule;
        private bool _EstSelectionPossibleMarque;
        private bool _EstSelectionPossibleGamme;
        private bool _EstTvaApplicableWeb;
        private bool _EstSelectionPossibleModele;
        private bool _EstEligibleMalusBonus;
        private bool _EstEligibleMalus;
        private bool _EstEligibleBonusVo;
        private bool _EstEligibleSuperMalus;
        /// <summary>
        /// Only its Second part is read, by the tooltip rule at the end of CompleteViewModelCustom;
        /// it is set through the InfoToolTipModeleSelected property.
        /// </summary>
        private Pair<int, RechercheGammeModele> _InfoToolTipModeleSelected;
        private BindableCollection<Pair<bool, string>> _ListChoixPrime;
        private BindableCollection<Pair<string, string>> _ListEnergie;
        private BindableCollection<Pair<string, string>> _ListEtatVehicule;
        private BindableCollection<Pair<string, string>> _ListFiltreEnergie;
        private BindableCollection<Pair<string, string>> _ListFiltreNatureVehicule;
        private BindableCollection<Pair<string, string>> _ListGammes;
        private BindableCollection<IMarque> _ListMarques;
        private BindableCollection<Pair<int, RechercheGammeModele>> _ListModeles;
        private BindableCollection<Pair<string, string>> _ListNatureVehicule;
        private BindableCollection<Pair<string, string>> _ListTypeUsage;
        private BindableCollection<DetailCaracteristiqueBien> _ListDetailDetailCaracteristiqueBien;
        private ITelefiGlobalContext TelefiGlobalContext;
        private MontageDossierContext MontageDossierContext;

        private double _MontantSuperMalus;

        /// <summary>
        /// Only applicationDateTime is checked for null here; the other dependencies go straight to
        /// the base constructor or into fields.
        /// </summary>
        public BienArgus01AutoViewModel(ITelefiGlobalContext telefiGlobalContext,
            ITelefiGeneralRescueProvider generalRescueProvider, IReferentielRepository referentielRepository,
            IShellViewModel shellviewModel, MontageDossierContext montageDossierContext,
            ConverterServices converterServices, MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown,
            OutilRechercheGammeModele rechercheGammeModele, IApplicationDateTime applicationDateTime) :
            base(telefiGlobalContext, generalRescueProvider, referentielRepository, shellviewModel, montageDossierContext,
                converterServices, montageDossierViewModelCustomShutdown)
        {
            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }
            ApplicationDateTime = applicationDateTime;
            RechercheGammeModele = rechercheGammeModele;
            TelefiGlobalContext = telefiGlobalContext;
            MontageDossierContext = montageDossierContext;
            // Created here so the view has an empty, non-null list to bind to before the first
            // completion replaces it.
            ListDetailCaracteristiqueBien = new BindableCollection<DetailCaracteristiqueBien>();
        }

        /// <summary>
        /// Like the other bindable properties, the setter raises change notification on every
        /// assignment, even when the value does not change, so repeated completions refresh the
        /// view each time.
        /// </summary>
        public bool AfficherFiltre
        {
            get { return _AfficherFiltre; }
            set
            {
                _AfficherFiltre = value;
                NotifyOfPropertyChange(() => AfficherFiltre);
            }
        }

        /// <summary>
        /// Fixed at true, so the view always shows the untaxed-fees entry for this screen.
        /// </summary>
        public bool AfficherFraisNonTaxes
        {
            get { return true; }
        }

        public bool AfficherSelectionGamme
        {
            get { return _AfficherSelectionGamme; }
            set
            {
                _AfficherSelectionGamme = value;
                NotifyOfPropertyChange(() => AfficherSelectionGamme);
            }
        }

        public bool AfficherSwitchSaisiSelectionModele
        {
            get { return _AfficherSwitchSaisiSelectionModele; }
            set
            {
                _AfficherSwitchSaisiSelectionModele = value;
                NotifyOfPropertyChange(() => AfficherSwitchSaisiSelectionModele);
            }
        }

        public bool AfficherSwitchSaisiSelectionModeleBonus
        {
            get { return _AfficherSwitchSaisiSelectionModeleBonus; }
            set
            {
                _AfficherSwitchSaisiSelectionModeleBonus = value;
                NotifyOfPropertyChange(() => AfficherSwitchSaisiSelectionModeleBonus);
            }
        }

        public bool AfficherToolTipModele
        {
            get { return _AfficherToolTipModele; }

            set
            {
                _AfficherToolTipModele = value;
                NotifyOfPropertyChange(() => AfficherToolTipModele);
            }
        }

        /// <summary>
        /// Fixed at false, so the view never shows the usage-type entry, even though ListTypeUsage
        /// is filled.
        /// </summary>
        public bool AfficherTypeUsageBien
        {
            get { return false; }
        }

        /// <summary>
        /// Tells the base class which screen type this view model is, here Bien01Auto.
        /// </summary>
        protected override EcranValidateurType EcranValidateurType
        {
            get { return EcranValidateurType.Bien01Auto; }
        }

        public bool EstCaravaneOuMobileHome
        {
            get { return _estCaravaneOuMobileHome; }
            set
            {
                _estCaravaneOuMobileHome = value;
                NotifyOfPropertyChange(() => EstCaravaneOuMobileHome);
            }
        }


        public bool EstConfigure
        {
            get { return _EstConfigure; }
            set
            {
                _EstConfigure = value;
                NotifyOfPropertyChange(() => EstConfigure);
            }
        }

        public bool EstModeleArgus
        {
            get { return _EstModeleArgus; }
            set
            {
                _EstModeleArgus = value;
                NotifyOfPropertyChange(() => EstModeleArgus);
            }
        }

        public bool EstPuissanceFiscaleModifiable
        {
            get { return _EstPuissanceFiscaleModifiable; }
            set
            {
                _EstPuissanceFiscaleModifiable = value;
                NotifyOfPropertyChange(() => EstPuissanceFiscaleModifiable);
            }
        }

        public bool EstBienIdentifier
        {
            get { return _EstBienIdentifier; }
            set
            {
                _EstBienIdentifier = value;
                NotifyOfPropertyChange(() => EstBienIdentifier);
            }
        }

        public bool EstBienIdentifierRecherchePlaque
        {
            get { return _EstBienIdentifierRecherchePlaque; }
            set
            {
                _EstBienIdentifierRecherchePlaque = value;
                NotifyOfPropertyChange(() => EstBienIdentifierRecherchePlaque);
            }
        }

        public bool EstNeuf
        {
            get { return _EstNeuf; }
            set
            {
                _EstNeuf = value;
                NotifyOfPropertyChange(() => EstNeuf);
            }
        }

        public bool EstModeleSaisi
        {
            get { return _EstModeleSaisi; }
            set
            {
                _EstModeleSaisi = value;
                NotifyOfPropertyChange(() => EstModeleSaisi);
            }
        }

        public bool EstModeleDefini
        {
            get { return _EstModeleDefini; }
            set
            {
                _EstModeleDefini = value;
                NotifyOfPropertyChange(() => EstModeleDefini);
            }
        }

        public bool EstSaisiePossibleImmatriculation
        {
            get { return _EstSaisiePossibleImmatriculation; }
            set
            {
                _EstSaisiePossibleImmatriculation = value;
                NotifyOfPropertyChange(() => EstSaisiePossibleImmatriculation);
            }
        }

        public bool EstSaisiePossibleDateMiseEnCirculation
        {
            get { return _EstSaisiePossibleDateMiseEnCirculation; }
            set
            {
                _EstSaisiePossibleDateMiseEnCirculation = value;
                NotifyOfPropertyChange(() => EstSaisiePossibleDateMiseEnCirculation);
            }
        }

        public bool EstSelectionPossibleFiltreNatureVehicule
        {
            get { return _EstSelectionPossibleFiltreNatureVehicule; }
            set
            {
                _EstSelectionPossibleFiltreNatureVehicule = value;
                NotifyOfPropertyChange(() => EstSelectionPossibleFiltreNatureVehicule);
            }
        }

        public bool EstSelectionPossibleMarque
        {
            get { return _EstSelectionPossibleMarque; }
            set
            {
                _EstSelectionPossibleMarque = value;
                NotifyOfPropertyChange(() => EstSelectionPossibleMarque);
            }
        }

        public bool EstSelectionPossibleGamme
        {
            get { return _EstSelectionPossibleGamme; }
            set
            {
                _EstSelectionPossibleGamme = value;
                NotifyOfPropertyChange(() => EstSelectionPossibleGamme);
            }
        }

        public bool EstSelectionPossibleModele
        {
            get { return _EstSelectionPossibleModele; }
            set
            {
                _EstSelectionPossibleModele = value;
                NotifyOfPropertyChange(() => EstSelectionPossibleModele);
            }
        }

        public bool EstTvaApplicableWeb
        {
            get { return _EstTvaApplicableWeb; }
            set
            {
                _EstTvaApplicableWeb = value;
                NotifyOfPropertyChange(() => EstTvaApplicableWeb);
            }
        }

        /// <summary>
        /// The tooltip rule in CompleteViewModelCustom reads the backing field, so a value set
        /// before a completion affects whether the tooltip shows.
        /// </summary>
        public Pair<int, RechercheGammeModele> InfoToolTipModeleSelected
        {
            get { return _InfoToolTipModeleSelected; }
            set
            {
                _InfoToolTipModeleSelected = value;
                NotifyOfPropertyChange(() => InfoToolTipModeleSelected);
            }
        }

        public BindableCollection<Pair<bool, string>> ListChoixPrime
        {
            get { return _ListChoixPrime; }

            set
            {
                _ListChoixPrime = value;
                NotifyOfPropertyChange(() => ListChoixPrime);
            }
        }

        public BindableCollection<Pair<string, string>> ListEnergie
        {
            get { return _ListEnergie; }

            set
            {
                _ListEnergie = value;
                NotifyOfPropertyChange(() => ListEnergie);
            }
        }

        public BindableCollection<Pair<string, string>> ListEtatVehicule
        {
            get { return _ListEtatVehicule; }

            set
            {
                _ListEtatVehicule = value;
                NotifyOfPropertyChange(() => ListEtatVehicule);
            }
        }

        public BindableCollection<Pair<string, string>> ListFiltreEnergie
        {
            get { return _ListFiltreEnergie; }

            set
            {
                _ListFiltreEnergie = value;
                NotifyOfPropertyChange(() => ListFiltreEnergie);
            }
        }

        public BindableCollection<Pair<string, string>> ListFiltreNatureVehicule
        {
            get { return _ListFiltreNatureVehicule; }

            set
            {
                _ListFiltreNatureVehicule = value;
                NotifyOfPropertyChange(() => ListFiltreNatureVehicule);
            }
        }

        public BindableCollection<Pair<string, string>> ListGammes
        {
            get { return _ListGammes; }

            set
            {
                _ListGammes = value;
                NotifyOfPropertyChange(() => ListGammes);
            }
        }

        public BindableCollection<IMarque> ListMarques
        {
            get { return _ListMarques; }

            set
            {
                _ListMarques = value;
                NotifyOfPropertyChange(() => ListMarques);
            }
        }

        public BindableCollection<Pair<int, RechercheGammeModele>> ListModeles
        {
            get { return _ListModeles; }

            set
            {
                _ListModeles = value;
                NotifyOfPropertyChange(() => ListModeles);
            }
        }

        public BindableCollection<Pair<string, string>> ListNatureVehicule
        {
            get { return _ListNatureVehicule; }

            set
            {
                _ListNatureVehicule = value;
                NotifyOfPropertyChange(() => ListNatureVehicule);
            }
        }

        public BindableCollection<Pair<string, string>> ListTypeUsage
        {
            get { return _ListTypeUsage; }
            set
            {
                _ListTypeUsage = value;
                NotifyOfPropertyChange(() => ListTypeUsage);
            }
        }

        /// <summary>
        /// CompleteViewModelCustom replaces the whole collection at each completion instead of
        /// updating it in place.
        /// </summary>
        public BindableCollection<DetailCaracteristiqueBien> ListDetailCaracteristiqueBien
        {
            get { return _ListDetailDetailCaracteristiqueBien; }
            set
            {
                _ListDetailDetailCaracteristiqueBien = value;
                NotifyOfPropertyChange(() => ListDetailCaracteristiqueBien);
            }
        }

        public bool ModeleTrouver
        {
            get { return _ModeleTrouver; }
            set
            {
                _ModeleTrouver = value;
                NotifyOfPropertyChange(() => ModeleTrouver);
            }
        }

        public double MontantEcotaxe
        {
            get { return _MontantEcotaxe; }
            set
            {
                _MontantEcotaxe = value;
                NotifyOfPropertyChange(() => MontantEcotaxe);
            }
        }

        public double MontantSuperMalus
        {
            get { return _MontantSuperMalus; }
            set
            {
                _MontantSuperMalus = value;
                NotifyOfPropertyChange(() => MontantSuperMalus);
            }
        }

        public bool EstEligibleMalusBonus
        {
            get { return _EstEligibleMalusBonus; }
            set
            {
                _EstEligibleMalusBonus = value;
                NotifyOfPropertyChange(() => EstEligibleMalusBonus);
            }
        }

        public bool EstEligibleSuperMalus
        {
            get { return _EstEligibleSuperMalus; }
            set
            {
                _EstEligibleSuperMalus = value;
                NotifyOfPropertyChange(() => EstEligibleSuperMalus);
            }
        }

        public bool EstEligibleMalus
        {
            get { return _EstEligibleMalus; }
            set
            {
                _EstEligibleMalus = value;
                NotifyOfPropertyChange(() => EstEligibleMalus);
            }
        }

        public bool EstEligibleBonusVo
        {
            get { return _EstEligibleBonusVo; }
            set
            {
                _EstEligibleBonusVo = value;
                NotifyOfPropertyChange(() => EstEligibleBonusVo);
            }
        }

        /// <summary>
        /// The search receives this instance as its IRechercheGammeModeleViewModel target, which is
        /// how the range and model lists on this view model get filled.
        /// </summary>
        public OutilRechercheGammeModele RechercheGammeModele { get; }

        private ViewModelPath ViewModelPathAppelant { get; set; }

        /// <summary>
        /// Only resets the not-found flag; the range and model lists are left as they are.
        /// </summary>
        public void AfficherGammeModele()
        {
            ModeleTrouver = true;
        }

        /// <summary>
        /// Clears both the selected model code and the free-text model, so neither a list choice
        /// nor a typed model remains after the reset.
        /// </summary>
        public void InitialiseRechercheModele()
        {
            ModeleTrouver = true;
            Model.ModeleCode = null;
            Model.ModeleSaisie = string.Empty;
        }

        public void SetPresenterAppelant(ViewModelPath viewModelPath)
        {
            ViewModelPathAppelant = viewModelPath;
        }

        /// <summary>
        /// Runs as an async action that blocks the UI while it works; when the plate does not
        /// match, it returns at once without showing the wait screen.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void RechercheImmatriculation()
        {
            // A null or badly formed plate skips the lookup with no message; see the plate pattern
            // field for the accepted form.
            if (Model.ImmatriculationRecherche != null &&
                Regex.IsMatch(Model.ImmatriculationRecherche, regexPatternPlaqueAvecTirets))
            {
                try
                {
                    // The wait screen is started inside the try, so the finally stops it even when
                    // the lookup throws.
                    ShellViewModel.EcranAttenteDemarrer();
                    // Sends the plate together with the first-registration date already on the
                    // model; that date may be empty when the lookup runs.
                    var bienRechercheCritere = new BienRechercheCritere
                    {
                        Immatriculation = Model.ImmatriculationRecherche,
                        DateImmatriculation = Model.DateMiseEnCirculation
                    };

                    GestionnaireAffaireEnCours.GestionBienRechercherBienFichierPlaque(bienRechercheCritere);
                    // The lookup can change the vehicle data, so the shell is asked to re-check
                    // whether navigation is allowed.
                    ShellViewModel.NotifyNavigationPossibilityChange();
                }
                finally
                {
                    ShellViewModel.EcranAttenteArreter();
                }
            }
        }

        /// <summary>
        /// Resets the identified vehicle against the model base that is currently active. That is
        /// Argus when the stop-CYSATIX parameter was true at the last completion, otherwise CYSATIX.
        /// </summary>
        public void AnnulerIdentificationBien()
        {
            IBaseModele baseModele;

            // _EstBaseArgusActiver is set only in CompleteViewModelCustom. Before that first call
            // it is false, so the CYSATIX base is used.
            if (_EstBaseArgusActiver)
            {
                baseModele = ReferentielRepository.BaseModeleContainer.BaseModeleArgus;
            }
            else
            {
                baseModele = ReferentielRepository.BaseModeleContainer.BaseModeleCYSATIX;
            }
            // The vehicle is reset against the chosen base first; the identified flag is cleared
            // only after that call returns.
            GestionnaireAffaireEnCours.GestionBienReinitialisationBien(baseModele);

            EstBienIdentifier = false;
        }

        /// <summary>
        /// Does nothing unless the request asks for the full Argus model and the Argus base was
        /// active at the last completion, so a call before any completion has no effect.
        /// </summary>
        public void InitiliserModeleComplet()
        {
            if (GestionnaireAffaireEnCours.Demande.DoitChargerModeleArgusComplet && _EstBaseArgusActiver)
            {
                GestionnaireAffaireEnCours.GestionBienInitialiserModeleComplet();
            }
        }

        /// <summary>
        /// Recomputes all screen state from the request. Order matters: eligibility flags come
        /// first and may set EstEcotaxeBonus on the vehicle, which the malus and super-malus flags
        /// then read. The base flag must be set before the display block and the range/model
        /// search. The search must run before the brand check, which reads ListGammes.
        /// </summary>
        protected override void CompleteViewModelCustom(IDemande demande, BienArgus01AutoModel model)
        {
            // Ordinal, case-sensitive comparison; a null provenance code matches neither value and
            // gives false.
            bool isProvenanceSpecifique = 
                string.Equals(demande.Tarif.CodeProvenance, "OTEW") ||
                string.Equals(demande.Tarif.CodeProvenance, "OTWV");
            IBien bien = demande.Bien;

            // Both flags come from the same identification metadata: the first is about a
            // configured vehicle, the second about a vehicle identified by plate lookup.
            EstConfigure = ReferentielRepository.IdentificationsBien.EstBienIdentifier(demande.MetaDonneesConfigurationBien.IdentificationBien);
            EstBienIdentifierRecherchePlaque = ReferentielRepository.IdentificationsBien.EstBienIdentifierRecherchePlaque(demande.MetaDonneesConfigurationBien.IdentificationBien);
            EstNeuf = ReferentielRepository.EtatsVehicule.EstNeuf(bien.EtatVehicule);

            // Electric, diesel hybrid and petrol hybrid energies count for the bonus; any other
            // energy gives false.
            bool isEnergiebonus = ReferentielRepository.Energies.EstElectrique(demande.Bien.Energie) ||
                                   ReferentielRepository.Energies.EstHybrideDiesel(demande.Bien.Energie) ||
                                   ReferentielRepository.Energies.EstHybrideEssence(demande.Bien.Energie);
            // The feature is checked at the tariff's creation date, or at the application's
            // current time when the tariff has no creation date. The flag is true when the feature
            // is not active.
            bool isSaisieMalusEtSuperMalusInactive = !ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(
                                        FonctionnaliteActiveeParDate.SaisieMalusEtSuperMalus,
                                        demande.Tarif.DateCreation ?? ApplicationDateTime.Now);
            // Only a used vehicle with a bonus energy qualifies; for example, a used electric car
            // gives true and a new electric car gives false.
            EstEligibleBonusVo = !EstNeuf && isEnergiebonus;
            bool isEcotaxeBonus = demande.Bien.EstEcotaxeBonus || (EstEligibleBonusVo);
            // Example: a new diesel car gives true because it is new. A used diesel car while the
            // malus feature is active gives false, because none of the three terms holds.
            EstEligibleMalusBonus = EstNeuf || isEcotaxeBonus || (isSaisieMalusEtSuperMalusInactive);
            EstEligibleBonusVo = !EstNeuf && isEnergiebonus;

            //Simulation de prime pour un véhicule électrique, sorte injoignable.
            if (EstEligibleBonusVo)
            {
                demande.Bien.EstEcotaxeBonus = true;
            }

            // Because the step above marks a bonus-eligible used vehicle as ecotax-bonus, the
            // malus flag is false for it. A new petrol car with no bonus flag gives true.
            EstEligibleMalus =
                !demande.Bien.EstEcotaxeBonus && EstEligibleMalusBonus && !EstEligibleBonusVo;

            // Shown for any new vehicle, and for a used one only when the malus feature is
            // inactive and the energy is not a bonus energy.
            AfficherSwitchSaisiSelectionModeleBonus = EstNeuf || (isSaisieMalusEtSuperMalusInactive && !isEnergiebonus);

            // When the stop-CYSATIX parameter is absent it defaults to false, so the CYSATIX base stays in
            // use.
            _EstBaseArgusActiver = ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StopBaseCYSATIX, false);

            // Reads EstEcotaxeBonus after the write above, so a used electric car is never
            // super-malus eligible. A used diesel car with the feature inactive and no bonus flag
            // is eligible.
            EstEligibleSuperMalus = !EstEligibleBonusVo && !demande.Bien.EstEcotaxeBonus && isSaisieMalusEtSuperMalusInactive;

            // Whether the vehicle's model comes from Argus depends on the vehicle's own external
            // base, not on which base is active.
            if (ReferentielRepository.BaseModeleContainer.EstArgus(bien.BaseExterne))
            {
                EstModeleArgus = true;
            }
            else
            {
                EstModeleArgus = false;
            }

            // False only when VAT applies and the provenance is one of the two codes, and even
            // then the user's balloon-credit activation forces true. Example: VAT applicable,
            // provenance "OTEW", activation off gives false.
            EstTvaApplicableWeb = !(bien.TvaApplicable && isProvenanceSpecifique)
                                  || demande.Utilisateur.ActivationCreditBallonParApporteur;

            // Whether filters and brand, range or model selection are allowed is decided by the
            // current-case manager, not in this class.
            AfficherFiltre = GestionnaireAffaireEnCours.GestionBienPeutUtiliserFiltres();

            EstSelectionPossibleMarque = GestionnaireAffaireEnCours.GestionBienPeutSelectionnerMarque();

            EstSelectionPossibleGamme = GestionnaireAffaireEnCours.GestionBienPeutSelectionnerGamme();

            EstSelectionPossibleModele = GestionnaireAffaireEnCours.GestionBienPeutSelectionnerModele();

            // Once a full Argus model is attached, the first-registration date can no longer be
            // typed.
            EstSaisiePossibleDateMiseEnCirculation = demande.Bien.ModeleComplet == null || !demande.Bien.ModeleComplet.EstModeleArgus;

            // The nature filter can be chosen only while the vehicle is not configured.
            EstSelectionPossibleFiltreNatureVehicule = !EstConfigure;

            // In effect, editable whenever the vehicle is not configured. Once it is configured,
            // editable only when a full model is attached and its power is null or 0. A configured
            // vehicle with no full model cannot be edited.
            EstPuissanceFiscaleModifiable =
                (!EstConfigure ||
                 (demande.Bien.ModeleComplet != null &&
                  (demande.Bien.ModeleComplet.Puissance == null ||
                   demande.Bien.ModeleComplet.Puissance == 0)))
                || (!EstConfigure && !ReferentielRepository.BaseModeleContainer.EstArgus(demande.Bien.BaseExterne));
            // A used vehicle hides range selection and the entry/selection switch, whether its
            // model is outside Argus with the Argus base active or the CYSATIX base is active. Only
            // new vehicles and used Argus models with the Argus base show them. The brand check
            // further down can still override these values.
            if ((!EstModeleArgus) && (!EstNeuf) && (_EstBaseArgusActiver))
            {
                AfficherSelectionGamme = false;
                AfficherSwitchSaisiSelectionModele = false;
            }
            else if ((!_EstBaseArgusActiver) && (!EstNeuf))
            {
                AfficherSelectionGamme = false;
                AfficherSwitchSaisiSelectionModele = false;
            }
            else
            {
                AfficherSelectionGamme = true;
                AfficherSwitchSaisiSelectionModele = true;
            }
            // Written onto the request's vehicle at every completion, so the Immatriculable value
            // mapped to the model is always true afterwards.
            bien.Immatriculable = true;
            var referentielDemande = demande.ReferentielDemande;

            // Energy lists are built twice from the same source so that the filter copy can get an
            // extra first entry without changing ListEnergie.
            ListEnergie = referentielDemande.Energies.ToBindableCollection(e =>
            {
                return new Pair<string, string>(e.Code, e.Libelle);
            });

            ListFiltreEnergie = referentielDemande.Energies.ToBindableCollection(e =>
            {
                return new Pair<string, string>(e.Code, e.Libelle);
            });
            // The first entry has a null code, standing for no energy filter; it maps to
            // FiltreRechercheModele.Energie.Code through GetMapping.
            ListFiltreEnergie.Insert(0, new Pair<string, string>(null, BienAutoResource.FiltreEnergieIndifferent));

            ListFiltreNatureVehicule = referentielDemande.NaturesBien.ToBindableCollection(e =>
            {
                return new Pair<string, string>(e.Code, e.Libelle);
            });
            // Same null-code first entry for the nature filter; ListNatureVehicule, built below,
            // does not get it.
            ListFiltreNatureVehicule.Insert(0, new Pair<string, string>(null, BienAutoResource.FiltreNatureVehiculeIndifferent));

            ListEtatVehicule = referentielDemande.EtatsVehicule.ToBindableCollection(e =>
            {
                return new Pair<string, string>(e.Code, e.Libelle);
            });

            ListTypeUsage = referentielDemande.TypesUsage.ToBindableCollection(t =>
            {
                return new Pair<string, string>(t.Code, t.Libelle);
            });

            ListNatureVehicule = referentielDemande.NaturesBien.ToBindableCollection(n =>
            {
                return new Pair<string, string>(n.Code, n.Libelle);
            });

            // Yes and No choices, rebuilt at each completion, with the boolean as the value and
            // the localized label as the text.
            ListChoixPrime = new BindableCollection<Pair<bool, string>>();
            ListChoixPrime.Add(new Pair<bool, string>(true, CommonResources.Oui));
            ListChoixPrime.Add(new Pair<bool, string>(false, CommonResources.Non));

            // When the referential offers exactly one nature and the vehicle was not identified by
            // plate lookup, that single nature is written onto the vehicle. This runs before the
            // caravan test below, which reads the nature.
            if (ListNatureVehicule != null && ListNatureVehicule.Count == 1 &&
                demande.MetaDonneesConfigurationBien.IdentificationBien != 
                ReferentielRepository.IdentificationsBien.BienIdentifierRecherchePlaque)
            {
                bien.Nature = ReferentielRepository.NatureBiens.Get(ListNatureVehicule[0].First);
            }

            // True when the vehicle's nature, possibly just set above, is a caravan or a mobile
            // home.
            EstCaravaneOuMobileHome = ReferentielRepository.NatureBiens.EstCaravane(bien.Nature) ||
                ReferentielRepository.NatureBiens.EstMobileHome(bien.Nature);

            // Built before the range/model search, so the brand list is in place when the search
            // runs.
            GereListMarques(referentielDemande);

            // With the Argus base the range/model search always runs. With CYSATIX it is skipped for
            // plate-lookup identification. The search is expected to fill ListGammes, which is
            // read below.
            if (_EstBaseArgusActiver)
                RechercheGammeModele.RechercheGammesModeles(this, demande);
            else if ((!_EstBaseArgusActiver) &&
                demande.MetaDonneesConfigurationBien.IdentificationBien != 
                ReferentielRepository.IdentificationsBien.BienIdentifierRecherchePlaque)
                RechercheGammeModele.RechercheGammesModeles(this, demande);

            


            // A model code of -1 is treated as a free-text model, the same as the explicit
            // EstModeleSaisi flag. A used vehicle on the CYSATIX base is always in free-text mode.
            if (bien.EstModeleSaisi || (bien.Modele != null && bien.Modele.Code == -1))
            {
                EstModeleSaisi = true;
            }
            else if ((!_EstBaseArgusActiver) && (!EstNeuf))
            {
                EstModeleSaisi = true;
            }
            else
            {
                EstModeleSaisi = false;
            }

            // With no brand on the vehicle this check is skipped and the earlier display flags
            // stand; with a brand it overrides them both ways.
            if (bien.Marque != null)
            {
                // A null or empty range list forces free-text entry and hides range selection and
                // the switch; any range found shows them, even for a used vehicle the display
                // block had hidden them for.
                if (ListGammes != null && !ListGammes.Any() || ListGammes == null)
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

            // Defined when a free-text model is present or a listed model other than the free-text
            // code -1 is selected; for example, code -1 with no text gives false.
            EstModeleDefini = !String.IsNullOrEmpty(bien.ModeleSaisi) ||
                              (bien.Modele != null && !(bien.Modele.Code == -1));

            // Visible only when all of these hold: the user has the configure-options right, a
            // full model is attached, the model is found in the referential, the vehicle is new,
            // no purchase, accessory, option or untaxed-fee amount has been entered, and the
            // manufacturer warranty is above 0. Entering any amount hides the button at the next
            // completion.
            BoutonContextuelConfigurerBienEstVisible =
                        demande.Utilisateur.IsActif_ConfigurerVehiculeOptionsAccessoires
                        && demande.Bien.ModeleComplet != null
                        && !ReferentielRepository.Modeles.EstModeleNonTrouver(bien.Marque, bien.Gamme, bien.Modele)
                        && ((!demande.Bien.MontantPrixAchatTTC.HasValue
                             && !demande.Bien.MontantAccessoireTTC.HasValue
                             && !demande.Bien.MontantOptionsTTC.HasValue
                             && !demande.Bien.FraisNonTaxes.HasValue
                             && EstNeuf) &&
                            ((demande.Bien.GarantieConstructeur.HasValue) && demande.Bien.GarantieConstructeur.Value > 0));

            // The characteristic details depend on the request and on the Argus and new-vehicle
            // flags computed above, so this must come after them.
            ListDetailCaracteristiqueBien = new BindableCollection<DetailCaracteristiqueBien>(CaracteristiqueBien.GetCaracteristiqueBien(demande, EstModeleArgus, EstNeuf));

            // The tooltip shows for a full Argus model only when a tooltip model has been
            // selected. It always shows for a model outside Argus. It is hidden for an Argus model
            // that is not full or has no selection.
            if (demande.Bien.ModeleComplet != null && EstModeleArgus &&
                 demande.Bien.ModeleComplet.EstModeleComplet && _InfoToolTipModeleSelected.Second != null)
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

            // A plate cannot be typed when the vehicle was identified by plate lookup; otherwise
            // it can.
            EstSaisiePossibleImmatriculation = !ReferentielRepository.IdentificationsBien.EstBienIdentifierRecherchePlaque(demande.MetaDonneesConfigurationBien.IdentificationBien);
        }

        /// <summary>
        /// Brands from MarquesPanonceau come first, then the general brands. Duplicates are kept.
        /// When both sources are null or empty, the result is an empty collection rather than null.
        /// </summary>
        private void GereListMarques(IReferentielDemande referentielDemande)
        {
            var ListeMarques = new List<IMarque>();
            if (!referentielDemande.MarquesPanonceau.IsNullOrEmpty())
            {
                ListeMarques.AddRange(referentielDemande.MarquesPanonceau);
            }

            if (!referentielDemande.Marques.IsNullOrEmpty())
            {
                ListeMarques.AddRange(referentielDemande.Marques);
            }

            ListMarques = new BindableCollection<IMarque>(ListeMarques);
        }

        /// <summary>
        /// Pairs each model property with a path on the request; the pairs are produced lazily, so
        /// the base class gets them in this order as it enumerates.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            yield return MapProperty(m => m.CO2, d => d.Bien.TauxCO2);
            yield return MapProperty(m => m.DateMiseEnCirculation, d => d.Bien.DateMiseEnCirculation);
            yield return MapProperty(m => m.MontantEcotaxe, d => d.Bien.MontantEcotaxe);
            yield return MapProperty(m => m.MontantSuperMalus, d => d.Bien.MontantSuperMalus);
            yield return MapProperty(m => m.EcotaxeEstBonus, d => d.Bien.EstEcotaxeBonus);
            yield return MapProperty(m => m.EnergieCode, d => d.Bien.Energie.Code);
            yield return MapProperty(m => m.EstModeleSaisi, d => d.Bien.EstModeleSaisi);
            yield return MapProperty(m => m.EtatCode, d => d.Bien.EtatVehicule.Code);
            yield return MapProperty(m => m.FraisNonTaxes, d => d.Bien.FraisNonTaxes);
            yield return MapProperty(m => m.GammeCode, d => d.Bien.Gamme.Code);
            yield return MapProperty(m => m.GarantieConstructeur, d => d.Bien.GarantieConstructeur);
            yield return MapProperty(m => m.Immatriculable, d => d.Bien.Immatriculable);
            yield return MapProperty(m => m.KilometrageCompteur, d => d.Bien.KilometrageCompteur);
            yield return MapProperty(m => m.MarqueCode, d => d.Bien.Marque.Code);
            // Code -1 on the request's model is the free-text marker that CompleteViewModelCustom
            // tests, so it passes through this mapping unchanged.
            yield return MapProperty(m => m.ModeleCode, d => d.Bien.Modele.Code);
            yield return MapProperty(m => m.ModeleSaisie, d => d.Bien.ModeleSaisi);
            yield return MapProperty(m => m.MontantAccessoires, d => d.Bien.MontantAccessoireTTC);
            yield return MapProperty(m => m.MontantOptions, d => d.Bien.MontantOptionsTTC);
            yield return MapProperty(m => m.MontantPrixAchatTTC, d => d.Bien.MontantPrixAchatTTC);
            yield return MapProperty(m => m.NatureCode, d => d.Bien.Nature.Code);
            yield return MapProperty(m => m.PTAC, d => d.Bien.Ptac);
            yield return MapProperty(m => m.PuissanceFiscale, d => d.Bien.PuissanceFiscale);
            yield return MapProperty(m => m.UsageCode, d => d.Bien.TypeUsage.Code);
            yield return MapProperty(m => m.EstContractantPartage, d => d.EstContractantPartage);
            yield return MapProperty(m => m.ValeurArgus, d => d.Bien.ValeurArgus);
            // These two filter codes receive the null "indifferent" entries of the filter lists
            // when no filter is chosen.
            yield return MapProperty(m => m.FiltreEnergieCode, d => d.FiltreRechercheModele.Energie.Code);
            yield return MapProperty(m => m.FiltreNatureVehiculeCode, d => d.FiltreRechercheModele.NatureBien.Code);
            yield return MapProperty(m => m.MontantPrixPublic, d => d.Bien.ModeleComplet.MontantPrixPublic);
            yield return MapProperty(m => m.ReferenceVehicule, d => d.Bien.ReferenceVehicule);
            yield return MapProperty(m => m.Immatriculation, d => d.Bien.Immatriculation);
            yield return MapProperty(m => m.NumeroSerie, d => d.Bien.NumeroDeSerie);
            // The search plate lives on the request itself rather than on the vehicle, and
            // RechercheImmatriculation reads it back from the model.
            yield return MapProperty(m => m.ImmatriculationRecherche, d => d.ImmatriculationRecherche);
            yield return MapProperty(m => m.TvaApplicable, d => d.Bien.TvaApplicable);
            yield return MapProperty(m => m.UrlPhoto, d => d.Bien.UrlPhoto);
        }
    }
}
