/*
 * Runs the screen where a user reviews the beneficial owners already recorded for a company,
 * chooses how ownership is characterised, and adds owners by hand before submitting. At load, the
 * decision service's current record becomes a model: its person entries are sorted, and each gets
 * a status and the list of statuses it may take. Hand-added entries live in the injected list view
 * model. Model changes and edits to loaded entries drive the Valider button state and the
 * type-dependent parts of the view. On submission, five rules are checked together; failures are
 * shown, otherwise the data is mapped back to a business object, sent, the case is reloaded and
 * the main decision screen opens.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Caliburn.PresentationFramework;
using Caliburn.PresentationFramework.Actions;
using Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.Services.Decision;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    [InversionOfControlComponent(ComponentLifeCycle.Instance, ComponentServiceType.FirstInterface)]
    public class ValidationBeneficiairesEffectifsViewModel : DecisionViewModelBase<ValidationBeneficiairesEffectifsModel>
    {
        /// <summary>
        /// Holds the entries the user adds by hand. They are read by the validation rules and by
        /// the mapping to the business object, and cleared by Reinitialiser.
        /// </summary>
        private BeneficiaireEffectifListViewModel _beneficiaireEffectifListViewModel;
        /// <summary>
        /// The three type choices offered in the view, each paired with its display label. Filled
        /// once in the constructor.
        /// </summary>
        private BindableCollection<Pair<TypeBeneficiairesEffectifs, string>> _listTypesBeneficiairesEffectifs;

        /// <summary>
        /// Backs the Valider button. CompleteViewModel sets it from the loaded status, and any
        /// edit, addition or reset sets it back to true.
        /// </summary>
        private bool _validerEnabled;
        /// <summary>
        /// Set to true when a submission is refused because of invalid input, so the view can show
        /// validation feedback.
        /// </summary>
        private bool _validationEffectuee;

        public BeneficiaireEffectifListViewModel BeneficiaireEffectifListViewModel
        {
            get { return _beneficiaireEffectifListViewModel; }
            set
            {
                _beneficiaireEffectifListViewModel = value;
                NotifyOfPropertyChange(() => BeneficiaireEffectifListViewModel);
            }
        }

        public BindableCollection<Pair<TypeBeneficiairesEffectifs, string>> ListTypesBeneficiairesEffectifs
        {
            get { return _listTypesBeneficiairesEffectifs; }
            set
            {
                _listTypesBeneficiairesEffectifs = value;
                NotifyOfPropertyChange(() => ListTypesBeneficiairesEffectifs);
            }
        }

        /// <summary>
        /// Computed from the choices already made, and exposed to the view as the state of the
        /// Valider button.
        /// </summary>
        public bool ValiderEnabled
        {
            get { return _validerEnabled; }
            set
            {
                // Notifies only on a real change, so the repeated true assignments made by every
                // edit raise no extra events.
                if (_validerEnabled == value)
                {
                    return;
                }

                _validerEnabled = value;

                NotifyOfPropertyChange(() => ValiderEnabled);
            }
        }

        public bool ValidationEffectuee
        {
            get { return _validationEffectuee; }
            set
            {
                if (_validationEffectuee == value)
                {
                    return;
                }

                _validationEffectuee = value;

                NotifyOfPropertyChange(() => ValidationEffectuee);
            }
        }

        /// <summary>
        /// Has no setter, so TypeBeneficiairesEffectifsChanged raises its notification whenever the
        /// model's Type changes. A null Model gives false.
        /// </summary>
        public bool TypeSelectionne
        {
            get { return Model?.Type != null; }
        }

        /// <summary>
        /// Only the known-owners choice enables entry of persons. A null Model or null Type gives
        /// false.
        /// </summary>
        public bool PersonnesPhysiquesEnabled
        {
            get { return Model?.Type == TypeBeneficiairesEffectifs.PersonnesPhysiques; }
        }

        /// <summary>
        /// True when either the other company's name or its SIREN is non-empty.
        /// ToBeneficiaireEffectifBO uses it to decide whether that company is sent at all.
        /// </summary>
        public bool ComplementAutreSocieteEnabled
        {
            get { return !string.IsNullOrEmpty(Model?.AutreSocieteRaisonSociale) || !string.IsNullOrEmpty(Model?.AutreSocieteSiren); }
        }

        /// <summary>
        /// Builds the three type choices in the order they are offered and keeps the injected list
        /// view model for added entries.
        /// </summary>
        public ValidationBeneficiairesEffectifsViewModel(IServiceLocator serviceLocator, DecisionService ServiceDecision, IShellViewModel ShellViewModel, IReferentielRepository referentielRepository, ITelefiGlobalContext telefiGlobalContext, IGestionAccordContext gestionAccordContext, ITelefiGeneralRescueProvider generalRescueProvider, BeneficiaireEffectifListViewModel beneficiaireEffectifListViewModel, IServiceMetierTelefi serviceMetierTelefi)
            : base(serviceLocator, telefiGlobalContext, referentielRepository, ShellViewModel, ServiceDecision, gestionAccordContext, generalRescueProvider, serviceMetierTelefi)
        {
            ListTypesBeneficiairesEffectifs = new BindableCollection<Pair<TypeBeneficiairesEffectifs, string>>
            {
                new Pair<TypeBeneficiairesEffectifs, string>(TypeBeneficiairesEffectifs.PersonnesPhysiques, "Bénéficiaires effectifs connus"),
                new Pair<TypeBeneficiairesEffectifs, string>(TypeBeneficiairesEffectifs.AucunBeneficiaireSuperieur25Pourcents, "Aucune personne physique ne détient au moins 25% de la société"),
                new Pair<TypeBeneficiairesEffectifs, string>(TypeBeneficiairesEffectifs.SocieteeCotee, "Société cotée (identification des bénéficiaires effectifs non requise)")
            };

            BeneficiaireEffectifListViewModel = beneficiaireEffectifListViewModel;
        }

        #region Public Methods

        /// <summary>
        /// Discards the user's work. Loaded entries are rebuilt from the service's record with
        /// their original statuses, added entries are cleared and Type goes back to null. Valider
        /// stays enabled so the reset state can be submitted. Nothing happens before a model
        /// exists.
        /// </summary>
        public void Reinitialiser()
        {
            if (Model != null)
            {
                var beneficiaireEffectifInitial = ServiceDecision.BeneficiairesEffectifsAValider.BeneficiaireEffectif;

                ReinitialiserBeneficiairesEffectifsAValider(Model, beneficiaireEffectifInitial);
                _beneficiaireEffectifListViewModel.Clear();
                Model.Type = null;

                ValiderEnabled = true;
            }
        }

        /// <summary>
        /// Appends a blank entry to the list view model. Any addition counts as a change worth
        /// submitting, so Valider is enabled.
        /// </summary>
        public void AjouterBeneficiaireEffectif()
        {
            BeneficiaireEffectifListViewModel.Add();
            ValiderEnabled = true;
        }

        /// <summary>
        /// Returns to the main decision screen without sending anything.
        /// </summary>
        public void OpenSynthese()
        {
            ShellViewModel.OpenScreen<DecisionMainViewModel>();
        }

        /// <summary>
        /// Runs as an asynchronous action with user interaction blocked. The wait screen starts
        /// first and is stopped in the finally block, so it is removed on every exit: the early
        /// return on invalid input, success, or an exception from a service call.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void Valider()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();

                // Clears earlier messages so that only the outcome of this attempt is displayed.
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

                // On invalid input, every collected error is shown, the attempt is marked for the
                // view, and the list view model is told to show its own validation state. Nothing
                // is sent to the service.
                if (!EstSaisieValide(out IList<string> erreurs))
                {
                    ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(erreurs, null, null);
                    ValidationEffectuee = true;
                    _beneficiaireEffectifListViewModel.NotifyValidationEffectuee();
                    return;
                }

                // Merges loaded entries and added entries into one object.
                // ToBeneficiaireEffectifPersonnesPhysiquesBO decides which entries are included
                // for each type.
                Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectif beneficiaireEffectifBO = ToBeneficiaireEffectifBO(Model, _beneficiaireEffectifListViewModel.GetBeneficiairesEffectifsSaisis());

                // Validation du bénéficiaire effectif
                ServiceDecision.ValiderBeneficiairesEffectifs(beneficiaireEffectifBO);

                // Recharger l'Affaire
                ServiceDecision.RechargerAffaire(ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(TelefiContext.UtilisateurEnCours));

                // Affichage de la page suivante
                ShellViewModel.OpenScreen<DecisionMainViewModel>(vm => vm.AfficherConfirmationBeneficiairesEffectifsValides());
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        #endregion

        /// <summary>
        /// Order matters. Base initialization comes first because each following step reads Model.
        /// Subscription comes last, so it covers the entries the model was loaded with.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            CompleteViewModel(Model);
            ShowInfoGauche();
            SubscribeBeneficiaireEffectifAValiderPropertyChanged();
        }

        #region Private Methods

        /// <summary>
        /// Prepares the screen from the loaded record. It computes the required-field lists, the
        /// initial Valider state and an optional warning.
        /// </summary>
        private void CompleteViewModel(ValidationBeneficiairesEffectifsModel model)
        {
            // Computing the lists before first display means an unselected Type is flagged at
            // once.
            UpdateRequiredNotFilledList();

            // Enabled when the service reports a status, or when the record was not already
            // validated. Example: StatutOk null and DejaValides true gives false, so an already
            // validated record can only be resubmitted after an edit, an addition or a reset.
            ValiderEnabled = ServiceDecision.BeneficiairesEffectifsAValider.StatutOk != null || !model.DejaValides;

            // A false status shows referential message TEL_149 in the second of the three
            // notification lists.
            if (ServiceDecision.BeneficiairesEffectifsAValider.StatutOk == false)
            {
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, new string[] { ReferentielRepository.Erreurs.TEL_149.Text }, null);
            }
        }

        /// <summary>
        /// Réinitialise la liste des bénéficiaires effectifs à valider
        /// avec les bénéficiaires effectifs initiaux.
        /// Supprime les modifications apportées par le gestionnaire.
        /// </summary>
        /// <param name="beneficiaireEffectifBO">Le BeneficiaireEffectifBO.</param>
        private void ReinitialiserBeneficiairesEffectifsAValider(ValidationBeneficiairesEffectifsModel model, BeneficiaireEffectif beneficiaireEffectifBO)
        {
            // Clearing first matters because FillBeneficiairesEffectifsAValider only appends, and
            // skipping it would list every entry twice.
            model.BeneficiairesEffectifsAValider.Clear();
            FillBeneficiairesEffectifsAValider(model, beneficiaireEffectifBO);
        }

        /// <summary>
        /// Builds the model from the service's current record. Type is the only property marked as
        /// required here, and UpdateRequiredNotFilledList then tracks whether it is filled.
        /// </summary>
        protected override ValidationBeneficiairesEffectifsModel GetInitialModel()
        {
            // Recherche des bénéficiaires effectifs à valider
            var model = ToModel(ServiceDecision.BeneficiairesEffectifsAValider.BeneficiaireEffectif);

            model.RequiredProperties.Add(nameof(model.Type));
            return model;
        }

        /// <summary>
        /// Each loaded entry's filtered change event re-enables Valider, so changing, for example,
        /// an entry's status makes the screen submittable again.
        /// </summary>
        private void SubscribeBeneficiaireEffectifAValiderPropertyChanged()
        {
            foreach (BeneficiaireEffectifPersonnePhysiqueValidationModel beneficiaireEffectifModel in Model.BeneficiairesEffectifsAValider)
            {
                beneficiaireEffectifModel.FilteredPropertyChanged += BeneficiaireEffectifAValiderFilteredPropertyChanged;
            }
        }

        private void BeneficiaireEffectifAValiderFilteredPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ValiderEnabled = true;
        }

        /// <summary>
        /// Maps the service's record to the screen model. A null record gives a model with an empty
        /// list, a null Type and DejaValides false. Otherwise it copies the type, the other
        /// company's identifiers when present, the validated flag, the sorted person entries and
        /// the company's CodeTiers.
        /// </summary>
        private ValidationBeneficiairesEffectifsModel ToModel(BeneficiaireEffectif beneficiaireEffectifBO)
        {
            ValidationBeneficiairesEffectifsModel model = new ValidationBeneficiairesEffectifsModel();

            // The list is created before the null check. Later code can therefore iterate, clear
            // and refill it without testing for null.
            model.BeneficiairesEffectifsAValider = new ObservableCollection<BeneficiaireEffectifPersonnePhysiqueValidationModel>();

            if (beneficiaireEffectifBO == null)
            {
                return model;
            }

            model.Type = ToTypeModel(beneficiaireEffectifBO.Type);
            if (beneficiaireEffectifBO.BeneficiaireEffectifPersonneMorale != null)
            {
                model.AutreSocieteRaisonSociale = beneficiaireEffectifBO.BeneficiaireEffectifPersonneMorale.RaisonSociale;
                model.AutreSocieteSiren = beneficiaireEffectifBO.BeneficiaireEffectifPersonneMorale.Siren;
                model.AutreSocieteComplementSiret = beneficiaireEffectifBO.BeneficiaireEffectifPersonneMorale.Nic;
            }

            model.DejaValides = beneficiaireEffectifBO.EstValide;

            FillBeneficiairesEffectifsAValider(model, beneficiaireEffectifBO);

            model.CodeTiersEntreprise = beneficiaireEffectifBO.TiersEntreprise.CodeTiers;

            return model;
        }

        /// <summary>
        /// Appends the record's persons ordered by Nom, then Prenom. Entries with no Identification
        /// have null keys, and the default string comparison puts null before any string, so those
        /// entries come first. Example: Nom "B", Nom "A" and one without Identification end up as
        /// the one without Identification, then A, then B.
        /// </summary>
        private void FillBeneficiairesEffectifsAValider(ValidationBeneficiairesEffectifsModel model, BeneficiaireEffectif beneficiaireEffectifBO)
        {
            if (beneficiaireEffectifBO?.BeneficiaireEffectifPersonnePhysiques != null)
            {
                foreach (var personnePhysiqueBO in beneficiaireEffectifBO.BeneficiaireEffectifPersonnePhysiques.OrderBy(be => be.Identification?.Nom).ThenBy(be => be.Identification?.Prenom))
                {
                    model.BeneficiairesEffectifsAValider.Add(ToBeneficiaireEffectifPersonnePhysiqueValidationModel(personnePhysiqueBO));
                }
            }
        }

        /// <summary>
        /// Maps the three business types onto the three screen choices. Null, or any other value,
        /// gives null, which leaves the type unselected.
        /// </summary>
        private TypeBeneficiairesEffectifs? ToTypeModel(BeneficiaireEffectifTypeEnum? type)
        {
            if (!type.HasValue)
            {
                return null;
            }

            switch (type)
            {
                case BeneficiaireEffectifTypeEnum.BeneficiaireEffectifConnus:
                    {
                        return TypeBeneficiairesEffectifs.PersonnesPhysiques;
                    }
                case BeneficiaireEffectifTypeEnum.PasDeBeneficiaireEffectif:
                    {
                        return TypeBeneficiairesEffectifs.AucunBeneficiaireSuperieur25Pourcents;
                    }
                case BeneficiaireEffectifTypeEnum.SocieteCotee:
                    {
                        return TypeBeneficiairesEffectifs.SocieteeCotee;
                    }
            }

            return null;
        }

        /// <summary>
        /// A null entry gives an empty model. Civility and EstDirigeant are copied only when
        /// Identification exists, while the other identity fields use null propagation. The holding
        /// percentage is converted from decimal to double.
        /// </summary>
        private BeneficiaireEffectifPersonnePhysiqueValidationModel ToBeneficiaireEffectifPersonnePhysiqueValidationModel(BeneficiaireEffectifPersonnePhysique beneficiaireEffectifBO)
        {
            BeneficiaireEffectifPersonnePhysiqueValidationModel model = new BeneficiaireEffectifPersonnePhysiqueValidationModel();

            if (beneficiaireEffectifBO == null)
            {
                return model;
            }

            model.Nom = beneficiaireEffectifBO.Identification?.Nom;
            model.NomJeuneFille = beneficiaireEffectifBO.Identification?.NomJeuneFille;
            model.Prenom = beneficiaireEffectifBO.Identification?.Prenom;
            if (beneficiaireEffectifBO.Identification != null)
            {
                model.CiviliteCode = beneficiaireEffectifBO.Identification.Civilite;
                model.EstDirigeant = beneficiaireEffectifBO.Identification.EstDirigeant;
            }
            model.DateNaissance = beneficiaireEffectifBO.Identification?.DateNaissance;
            model.PourcentageDetention = (double)beneficiaireEffectifBO.PourcentageDetention;
            model.CodePostalNaissance = beneficiaireEffectifBO.Identification?.CodePostalNaissance;
            model.VilleNaissance = beneficiaireEffectifBO.Identification?.VilleNaissance;
            model.CodeVilleNaissance = beneficiaireEffectifBO.Identification?.CodeVilleNaissance;
            model.PaysNaissanceCodeIso = beneficiaireEffectifBO.Identification?.CodePaysNaissance;

            // The country label is looked up from the ISO code only when a code exists. An unknown
            // code leaves the label null.
            if (!string.IsNullOrEmpty(model.PaysNaissanceCodeIso))
            {
                model.PaysNaissance = ReferentielRepository.Pays.GetPaysByCodeIso(model.PaysNaissanceCodeIso)?.Libelle;
            }

            model.Source = ToSourceModel(beneficiaireEffectifBO.Source);
            model.SourceLibelle = GetSourceLibelle(model.Source);
            model.Validation = ToValidationModel(beneficiaireEffectifBO.Statut);
            // The statuses offered depend on the status as loaded, not on the user's later choice.
            model.StatutsPossibles = GetStatutsPossibles(beneficiaireEffectifBO.Statut);

            return model;
        }

        /// <summary>
        /// Maps the three business source values one to one. Null or an unrecognised value gives
        /// null.
        /// </summary>
        private SourceBeneficiaireEffectif? ToSourceModel(BeneficiaireEffectifSourceEnum? sourceBO)
        {
            if (!sourceBO.HasValue)
            {
                return null;
            }

            switch (sourceBO)
            {
                case BeneficiaireEffectifSourceEnum.Client:
                    {
                        return SourceBeneficiaireEffectif.Client;
                    }

                case BeneficiaireEffectifSourceEnum.Ellisphere:
                    {
                        return SourceBeneficiaireEffectif.Ellisphere;
                    }

                case BeneficiaireEffectifSourceEnum.Gestionnaire:
                    {
                        return SourceBeneficiaireEffectif.Gestionnaire;
                    }
            }

            return null;
        }

        /// <summary>
        /// Prefers the referential label and falls back to a fixed literal when the referential
        /// entry is missing. A null source gives a null label.
        /// </summary>
        private string GetSourceLibelle(SourceBeneficiaireEffectif? source)
        {
            if (!source.HasValue)
            {
                return null;
            }

            switch (source)
            {
                case SourceBeneficiaireEffectif.Client:
                    return ReferentielRepository.BeneficiaireEffectifSource.Client?.Libelle ?? "Client";
                case SourceBeneficiaireEffectif.Ellisphere:
                    return ReferentielRepository.BeneficiaireEffectifSource.Ellisphere?.Libelle ?? "Ellipshère";
                case SourceBeneficiaireEffectif.Gestionnaire:
                    return ReferentielRepository.BeneficiaireEffectifSource.Gestionnaire?.Libelle ?? "Gestionnaire";
            }

            return null;
        }

        /// <summary>
        /// Null or unrecognised statuses map to AValider, so every loaded entry has a status. Under
        /// the known-owners type, each such entry must then be decided before submission.
        /// </summary>
        private StatutBeneficiaireEffectif? ToValidationModel(BeneficiaireEffectifStatutEnum? statutBO)
        {
            if (!statutBO.HasValue)
            {
                return StatutBeneficiaireEffectif.AValider;
            }

            switch (statutBO)
            {
                case BeneficiaireEffectifStatutEnum.Valide:
                    {
                        return StatutBeneficiaireEffectif.Valide;
                    }
                case BeneficiaireEffectifStatutEnum.Rejete:
                    {
                        return StatutBeneficiaireEffectif.Rejete;
                    }
                case BeneficiaireEffectifStatutEnum.ConfirmeEllipshere:
                    {
                        return StatutBeneficiaireEffectif.ConfirmeEllisphere;
                    }
            }

            return StatutBeneficiaireEffectif.AValider;
        }

        /// <summary>
        /// Example: an entry loaded as confirmed is offered [confirmed, Rejete]. Any other entry is
        /// offered [AValider, Valide, Rejete]. A confirmed entry can therefore be rejected but not
        /// moved back to AValider or Valide, and Rejete is always last.
        /// </summary>
        private ObservableCollection<Pair<StatutBeneficiaireEffectif, string>> GetStatutsPossibles(BeneficiaireEffectifStatutEnum? statutCourant)
        {
            var result = new ObservableCollection<Pair<StatutBeneficiaireEffectif, string>>();

            if (statutCourant == BeneficiaireEffectifStatutEnum.ConfirmeEllipshere)
            {
                result.Add(new Pair<StatutBeneficiaireEffectif, string>(StatutBeneficiaireEffectif.ConfirmeEllisphere, ReferentielRepository.BeneficiaireEffectifStatut.ConfirmeEllipshere?.Libelle ?? "Confirmé Ellisphère"));
            }
            else
            {
                result.Add(new Pair<StatutBeneficiaireEffectif, string>(StatutBeneficiaireEffectif.AValider, "A valider"));
                result.Add(new Pair<StatutBeneficiaireEffectif, string>(StatutBeneficiaireEffectif.Valide, ReferentielRepository.BeneficiaireEffectifStatut.Valide?.Libelle ?? "Validé"));
            }

            result.Add(new Pair<StatutBeneficiaireEffectif, string>(StatutBeneficiaireEffectif.Rejete, ReferentielRepository.BeneficiaireEffectifStatut.Rejete?.Libelle ?? "Rejeté"));

            return result;
        }

        /// <summary>
        /// Model notifications are turned off while the change is handled, so changes made here do
        /// not raise model events back into this handler. The finally block turns them on again
        /// even if handling throws.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Model.EnablePropertyChangedNotification = false;
            try
            {
                if (e.PropertyName == nameof(ValidationBeneficiairesEffectifsModel.Type))
                {
                    TypeBeneficiairesEffectifsChanged();
                }

                UpdateRequiredNotFilledList();
            }
            finally
            {
                Model.EnablePropertyChangedNotification = true;
            }
        }

        /// <summary>
        /// Rebuilds both lists from scratch on each call. Type is the only property tracked, so
        /// exactly one of the two lists ends up holding it. The IsUpDatingRequiredProperties flag
        /// is lowered during the rebuild and raised again in the finally block.
        /// </summary>
        private void UpdateRequiredNotFilledList()
        {
            Model.IsUpDatingRequiredProperties = false;

            try
            {
                Model.RequiredPropertiesFilled.Clear();
                Model.RequiredPropertiesNotFilled.Clear();

                if (Model.Type != null)
                {
                    Model.RequiredPropertiesFilled.Add(nameof(Model.Type));
                }
                else
                {
                    Model.RequiredPropertiesNotFilled.Add(nameof(Model.Type));
                }
            }
            finally
            {
                Model.IsUpDatingRequiredProperties = true;
            }
        }

        /// <summary>
        /// These two computed properties depend only on Type, so they are raised together.
        /// </summary>
        private void TypeBeneficiairesEffectifsChanged()
        {
            NotifyOfPropertyChange(() => TypeSelectionne);
            NotifyOfPropertyChange(() => PersonnesPhysiquesEnabled);
        }

        /// <summary>
        /// Each of the two left zones gets its clearing call before its fill, so it shows only the
        /// service's current message.
        /// </summary>
        private void ShowInfoGauche()
        {
            ShellViewModel.GestionZoneInformationsVideInformations1();
            ShellViewModel.GestionZoneInformations1(ServiceDecision.GetMessageHautGauche());

            ShellViewModel.GestionZoneInformationsVideInformations2();
            ShellViewModel.GestionZoneInformations2(ServiceDecision.GetMessageBasGauche());
        }

        /// <summary>
        /// Vérification de la saisie
        /// </summary>
        private bool EstSaisieValide(out IList<string> erreurs)
        {
            erreurs = new List<string>();

            var isValid = true;

            if (!ChampsObligatoiresSaisis())
            {
                erreurs.Add(ReferentielRepository.Erreurs.TEL_078.Libelle);
                isValid = false;
            }

            if (!AuMoinsUnBeneficiaireEffectifValideSiBeConnus())
            {
                erreurs.Add(ReferentielRepository.Erreurs.TEL_144.Libelle);
                isValid = false;
            }

            if (!TousLesBeneficiairesEffectifsValidesOuRejetesSiBeConnus())
            {
                erreurs.Add(ReferentielRepository.Erreurs.TEL_150.Libelle);
                isValid = false;
            }

            if (!PourcentagesDetentionInferieurA100SiBeConnus())
            {
                erreurs.Add(ReferentielRepository.Erreurs.TEL_145.Libelle);
                isValid = false;
            }

            if (!TousLesBeneficiairesEffectifsRejetesSiBeNonConnus())
            {
                erreurs.Add(ReferentielRepository.Erreurs.TEL_153.Libelle);
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Applies only to the known-owners type. It sums loaded entries that are Valide or
        /// confirmed, plus every added entry, with a missing percentage counting as 0. Example:
        /// loaded 40 Valide, 35 confirmed and 20 Rejete, plus 30 added, gives 105 and fails. The
        /// rejected 20 is ignored, and a total of exactly 100 passes.
        /// </summary>
        private bool PourcentagesDetentionInferieurA100SiBeConnus()
        {
            if (Model?.Type != TypeBeneficiairesEffectifs.PersonnesPhysiques)
            {
                return true;
            }

            double sommePourcentages =
                Model.BeneficiairesEffectifsAValider.Where(b => b.Validation == StatutBeneficiaireEffectif.Valide || b.Validation == StatutBeneficiaireEffectif.ConfirmeEllisphere)
                    .Sum(b => b.PourcentageDetention ?? 0);

            sommePourcentages += _beneficiaireEffectifListViewModel.GetBeneficiairesEffectifsSaisis().Sum(b => b.PourcentageDetention ?? 0);

            return sommePourcentages <= 100;
        }

        /// <summary>
        /// Applies only to the known-owners type. It is satisfied by one Valide or confirmed loaded
        /// entry, or by any added entry, counted whether or not that entry's fields are filled.
        /// </summary>
        private bool AuMoinsUnBeneficiaireEffectifValideSiBeConnus()
        {
            if (Model?.Type != TypeBeneficiairesEffectifs.PersonnesPhysiques)
            {
                return true;
            }

            bool auMoinsUnBeneficiaireEffectifValide =
                Model.BeneficiairesEffectifsAValider.Any(b => b.Validation == StatutBeneficiaireEffectif.Valide || b.Validation == StatutBeneficiaireEffectif.ConfirmeEllisphere)
                || _beneficiaireEffectifListViewModel.Count > 0;

            return auMoinsUnBeneficiaireEffectifValide;
        }

        /// <summary>
        /// Applies only to the known-owners type. A null status fails like AValider, and an empty
        /// loaded list passes because All is true on no elements.
        /// </summary>
        private bool TousLesBeneficiairesEffectifsValidesOuRejetesSiBeConnus()
        {
            if (Model?.Type != TypeBeneficiairesEffectifs.PersonnesPhysiques)
            {
                return true;
            }

            // Tous les BE "à valider" ont été validés (OK) ou rejetés (KO)
            // => LA valeur AValider ne doit plus être présente dans la liste
            return Model.BeneficiairesEffectifsAValider.All(b => b.Validation != null && b.Validation != StatutBeneficiaireEffectif.AValider);
        }

        /// <summary>
        /// Applies to the no-owner-over-25% and listed-company types. Any other type, including
        /// null, passes, as does an empty loaded list.
        /// </summary>
        private bool TousLesBeneficiairesEffectifsRejetesSiBeNonConnus()
        {
            if (Model?.Type != TypeBeneficiairesEffectifs.AucunBeneficiaireSuperieur25Pourcents && Model?.Type != TypeBeneficiairesEffectifs.SocieteeCotee)
            {
                return true;
            }

            // Aucun BE identifié
            // => Les BE "à valider" doivent tous être rejetés
            return Model.BeneficiairesEffectifsAValider.All(b => b.Validation == StatutBeneficiaireEffectif.Rejete);
        }

        /// <summary>
        /// Test de la saisie obligatoire des champs.
        /// </summary>
        /// <returns>Valeur de retour.</returns>
        private bool ChampsObligatoiresSaisis()
        {
            if (Model?.Type == null)
            {
                return false;
            }

            return Model.Type != TypeBeneficiairesEffectifs.PersonnesPhysiques || _beneficiaireEffectifListViewModel.ChampsObligatoiresSaisis();
        }

        /// <summary>
        /// The other company is included only when ComplementAutreSocieteEnabled is true, which
        /// reads this view model's Model rather than the model parameter; otherwise it is null.
        /// </summary>
        private BeneficiaireEffectif ToBeneficiaireEffectifBO(ValidationBeneficiairesEffectifsModel model, IEnumerable<BeneficiaireEffectifPersonnePhysiqueSaisieModel> beneficiairesEffectifsSupplementaires)
        {
            return new BeneficiaireEffectif
            {
                Type = ToTypeBO(model.Type),
                BeneficiaireEffectifPersonneMorale = ComplementAutreSocieteEnabled ? ToBeneficiaireEffectifPersonneMoraleBO(model) : null,
                BeneficiaireEffectifPersonnePhysiques = ToBeneficiaireEffectifPersonnesPhysiquesBO(model, beneficiairesEffectifsSupplementaires),
                CodeTiers = model.CodeTiersEntreprise
            };
        }

        private BeneficiaireEffectifTypeEnum? ToTypeBO(TypeBeneficiairesEffectifs? type)
        {
            if (!type.HasValue)
            {
                return null;
            }

            switch (type)
            {
                case TypeBeneficiairesEffectifs.PersonnesPhysiques:
                    return BeneficiaireEffectifTypeEnum.BeneficiaireEffectifConnus;

                case TypeBeneficiairesEffectifs.AucunBeneficiaireSuperieur25Pourcents:
                    return BeneficiaireEffectifTypeEnum.PasDeBeneficiaireEffectif;

                case TypeBeneficiairesEffectifs.SocieteeCotee:
                    return BeneficiaireEffectifTypeEnum.SocieteCotee;
            }

            return null;
        }

        private BeneficiaireEffectifPersonneMorale ToBeneficiaireEffectifPersonneMoraleBO(ValidationBeneficiairesEffectifsModel model)
        {
            return new BeneficiaireEffectifPersonneMorale
            {
                RaisonSociale = model.AutreSocieteRaisonSociale,
                Siren = model.AutreSocieteSiren,
                Nic = model.AutreSocieteComplementSiret
            };
        }

        /// <summary>
        /// Loaded entries are always included, whatever the type, with the statuses the user chose.
        /// Added entries are included only for the known-owners type. Example: type listed-company
        /// with two loaded Rejete entries and one added entry sends two persons.
        /// </summary>
        private IList<BeneficiaireEffectifPersonnePhysique> ToBeneficiaireEffectifPersonnesPhysiquesBO(ValidationBeneficiairesEffectifsModel model, IEnumerable<BeneficiaireEffectifPersonnePhysiqueSaisieModel> beneficiairesEffectifsSupplementaires)
        {
            List<BeneficiaireEffectifPersonnePhysique> result = new List<BeneficiaireEffectifPersonnePhysique>();

            foreach (BeneficiaireEffectifPersonnePhysiqueValidationModel beneficiaireEffectifModel in model.BeneficiairesEffectifsAValider)
            {
                result.Add(ToBeneficiaireEffectifPersonnePhysiqueBO(beneficiaireEffectifModel));
            }

            if (model.Type == TypeBeneficiairesEffectifs.PersonnesPhysiques)
            {
                foreach (var beneficiaireEffectifModel in beneficiairesEffectifsSupplementaires)
                {
                    result.Add(ToBeneficiaireEffectifPersonnePhysiqueBO(beneficiaireEffectifModel));
                }
            }

            return result;
        }

        /// <summary>
        /// Birthplace fields are copied as loaded, with no referential lookup. A status still at
        /// AValider becomes null through ToStatutBO.
        /// </summary>
        private BeneficiaireEffectifPersonnePhysique ToBeneficiaireEffectifPersonnePhysiqueBO(BeneficiaireEffectifPersonnePhysiqueValidationModel beneficiaireEffectifAValider)
        {
            BeneficiaireEffectifPersonnePhysique result = Prepare(beneficiaireEffectifAValider);

            result.Identification.EstDirigeant = beneficiaireEffectifAValider.EstDirigeant;
            result.Identification.CodePostalNaissance = beneficiaireEffectifAValider.CodePostalNaissance;
            result.Identification.CodeVilleNaissance = beneficiaireEffectifAValider.CodeVilleNaissance;
            result.Identification.VilleNaissance = beneficiaireEffectifAValider.VilleNaissance;
            result.Identification.CodePaysNaissance = beneficiaireEffectifAValider.PaysNaissanceCodeIso;
            result.Identification.LibellePaysNaissance = beneficiaireEffectifAValider.PaysNaissance;

            result.Source = ToSourceBO(beneficiaireEffectifAValider.Source);
            result.Statut = ToStatutBO(beneficiaireEffectifAValider.Validation);

            return result;
        }

        /// <summary>
        /// Inverse of ToSourceModel. Null or an unrecognised value gives null.
        /// </summary>
        private BeneficiaireEffectifSourceEnum? ToSourceBO(SourceBeneficiaireEffectif? source)
        {
            if (!source.HasValue)
            {
                return null;
            }

            switch (source)
            {
                case SourceBeneficiaireEffectif.Client:
                    {
                        return BeneficiaireEffectifSourceEnum.Client;
                    }

                case SourceBeneficiaireEffectif.Ellisphere:
                    {
                        return BeneficiaireEffectifSourceEnum.Ellisphere;
                    }

                case SourceBeneficiaireEffectif.Gestionnaire:
                    {
                        return BeneficiaireEffectifSourceEnum.Gestionnaire;
                    }
            }

            return null;
        }

        /// <summary>
        /// Only Valide, Rejete and confirmed have a business value. Example: AValider, or null,
        /// gives null.
        /// </summary>
        private BeneficiaireEffectifStatutEnum? ToStatutBO(StatutBeneficiaireEffectif? validation)
        {
            if (validation == null)
            {
                return null;
            }

            switch (validation)
            {
                case StatutBeneficiaireEffectif.Valide:
                    {
                        return BeneficiaireEffectifStatutEnum.Valide;
                    }

                case StatutBeneficiaireEffectif.Rejete:
                    {
                        return BeneficiaireEffectifStatutEnum.Rejete;
                    }

                case StatutBeneficiaireEffectif.ConfirmeEllisphere:
                    {
                        return BeneficiaireEffectifStatutEnum.ConfirmeEllipshere;
                    }
            }

            return null;
        }

        /// <summary>
        /// Added entries are always sent as validated, with source Gestionnaire and not flagged as
        /// dirigeant. The birth country is resolved from its INSEE code to the ISO code and label.
        /// When the code is empty or not found, both are null.
        /// </summary>
        private BeneficiaireEffectifPersonnePhysique ToBeneficiaireEffectifPersonnePhysiqueBO(BeneficiaireEffectifPersonnePhysiqueSaisieModel beneficiaireEffectifSupplementaire)
        {
            BeneficiaireEffectifPersonnePhysique result = Prepare(beneficiaireEffectifSupplementaire);

            result.Identification.EstDirigeant = false;

            IPays paysNaissance = null;
            if (!string.IsNullOrEmpty(beneficiaireEffectifSupplementaire.PaysNaissanceCodeInsee) && ReferentielRepository.Pays.TryGet(beneficiaireEffectifSupplementaire.PaysNaissanceCodeInsee, out paysNaissance))
            {
                result.Identification.CodePaysNaissance = paysNaissance.CodeIso;
                result.Identification.LibellePaysNaissance = paysNaissance.Libelle;
            }
            else
            {
                result.Identification.CodePaysNaissance = null;
                result.Identification.LibellePaysNaissance = null;
            }

            // The city is resolved only when the country is France and a city code is found, which
            // stores the postal code, INSEE code and commune label. Otherwise both codes are
            // cleared and the city typed by the user is kept as is.
            if (ReferentielRepository.Pays.EstFrance(paysNaissance) && !string.IsNullOrEmpty(beneficiaireEffectifSupplementaire.VilleNaissanceCode) && ReferentielRepository.Villes.TryGet(beneficiaireEffectifSupplementaire.VilleNaissanceCode, true, out var villeNaissance))
            {
                result.Identification.CodePostalNaissance = villeNaissance.CodePostal;
                result.Identification.CodeVilleNaissance = villeNaissance.CodeInsee;
                result.Identification.VilleNaissance = villeNaissance.LibelleCommune;
            }
            else
            {
                result.Identification.CodePostalNaissance = null;
                result.Identification.CodeVilleNaissance = null;
                result.Identification.VilleNaissance = beneficiaireEffectifSupplementaire.VilleNaissanceSaisie;
            }

            result.Source = BeneficiaireEffectifSourceEnum.Gestionnaire;
            result.Statut = BeneficiaireEffectifStatutEnum.Valide;

            return result;
        }

        /// <summary>
        /// Copies the identity fields shared by loaded and added entries and converts the
        /// percentage from double to decimal. PourcentageDetention must have a value here, because
        /// Value on an empty nullable throws InvalidOperationException.
        /// </summary>
        private BeneficiaireEffectifPersonnePhysique Prepare(BeneficiaireEffectifPersonnePhysiqueModelBase beneficiaireEffectif)
        {
            return new BeneficiaireEffectifPersonnePhysique
            {
                Identification = new IdentificationBeneficiaireEffectifPersonnePhysique
                {
                    Civilite = beneficiaireEffectif.CiviliteCode,
                    Nom = beneficiaireEffectif.Nom,
                    NomJeuneFille = beneficiaireEffectif.NomJeuneFille,
                    Prenom = beneficiaireEffectif.Prenom,
                    DateNaissance = beneficiaireEffectif.DateNaissance,
                },
                PourcentageDetention = (decimal)beneficiaireEffectif.PourcentageDetention.Value,
            };
        }
        #endregion
    }
}
