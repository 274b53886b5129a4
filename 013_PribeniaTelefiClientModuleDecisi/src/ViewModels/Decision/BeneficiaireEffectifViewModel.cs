/*
 * Edits one BeneficiaireEffectif entry, whose model requires Nom, Prenom and PourcentageDetention,
 * together with civility and country lists and a debounced birth-city search. Each model property
 * change refreshes the derived flags and rebuilds the model's lists of filled and unfilled
 * required properties. Typing in the city box restarts a one-shot timer; when it expires, the
 * search runs and refills the suggestion list. Losing focus either commits the chosen city code or
 * clears it. Deletion is requested through DeleteRequested with the current Index, and removal is
 * left to whoever handles the event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Timers;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Default)]
    public class BeneficiaireEffectifViewModel : TelefiViewModelBase<BeneficiaireEffectifPersonnePhysiqueSaisieModel>
    {
        protected readonly IReferentielRepository ReferentielRepository;
        private Timer _timerVilleNaissanceAutoComplete;
        /// <summary>
        /// Backing text of the city box; VilleNaissancePreSaisie writes it directly so that
        /// selecting a suggestion starts no search.
        /// </summary>
        private string _villeNaissanceAutoComplete = string.Empty;
        private Pair<string, string> _villeNaissancePreSaisie;
        private BindableCollection<Pair<string, string>> _listVilleNaissance;
        private bool _hasItemsVilleNaissance;
        private int _index;

        public delegate void DeleteRequestedHandler(int index);

        public event DeleteRequestedHandler DeleteRequested;

        #region Référentiels locaux

        public BindableCollection<Pair<string, string>> Civilites { get; }
        public BindableCollection<Pair<string, string>> ListPays { get; }
        #endregion

        /// <summary>
        /// Null-safe on Model: a null model passes a null code to the referential.
        /// </summary>
        public bool EstMadame => ReferentielRepository.Civilites.EstMadame(Model?.CiviliteCode);

        private bool _validationEffectuee;
        public bool ValidationEffectuee
        {
            get => _validationEffectuee;
            set
            {
                _validationEffectuee = value;
                NotifyOfPropertyChange(() => ValidationEffectuee);
            }
        }

        public int Index
        {
            get => _index;
            set
            {
                _index = value;
                NotifyOfPropertyChange(() => Index);
                // Numero depends on Index, so both are notified; Index 0 shows as Numero 1.
                NotifyOfPropertyChange(() => Numero);
            }
        }

        public int Numero => Index + 1;

        public BeneficiaireEffectifViewModel(IServiceLocator serviceLocator, IReferentielRepository referentielRepository)
            : base(serviceLocator)
        {
            ReferentielRepository = referentielRepository;
            // System.Timers.Timer defaults to a 100 ms interval and, with no SynchronizingObject,
            // raises Elapsed on a thread-pool thread; with AutoReset false it fires once per
            // Start.
            _timerVilleNaissanceAutoComplete = new Timer();
            _timerVilleNaissanceAutoComplete.Elapsed += TimerVilleNaissanceAutoCompleteElapsed;
            _timerVilleNaissanceAutoComplete.AutoReset = false;

            // The civility and country lists are loaded once per instance as code/label pairs.
            Civilites = ReferentielRepository.Civilites.GetAll().ToBindableCollection(c => new Pair<string, string>(c.Code, c.Libelle));
            ListPays = ReferentielRepository.Pays.GetAll().ToBindableCollection(p => new Pair<string, string>(p.Code, p.Libelle));
        }

        public void NotifyValidationEffectuee()
        {
            ValidationEffectuee = true;
        }

        /// <summary>
        /// Applies the same three checks as UpdateRequiredNotFilledList; a null model counts as
        /// incomplete.
        /// </summary>
        public bool ChampsObligatoiresSaisis()
        {
            if (Model == null)
                return false;

            return !string.IsNullOrEmpty(Model.Nom) &&
                !string.IsNullOrEmpty(Model.Prenom) &&
                Model.PourcentageDetention != null;
        }

        public void SupprimerBeneficiareEffectif()
        {
            // Only raises the event, so nothing happens without a subscriber; the parent list uses
            // Index to find and remove this entry.
            DeleteRequested?.Invoke(Index);
        }

        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Model notifications stay off while the derived flags and required lists are
            // refreshed, and the finally block turns them back on even if an update throws.
            Model.EnablePropertyChangedNotification = false;
            try
            {
                switch (e.PropertyName)
                {
                    case "CiviliteCode":
                        NotifyOfPropertyChange(() => EstMadame);
                        break;
                    case "PaysNaissanceCodeInsee":
                        NotifyOfPropertyChange(() => EstPaysSelectionne);
                        NotifyOfPropertyChange(() => EstPaysEtranger);
                        NotifyOfPropertyChange(() => EstRechercheVilleAccessible);
                        break;
                }
                // Runs for every model property change, not only for the three required fields.
                UpdateRequiredNotFilledList();
            }
            finally
            {
                Model.EnablePropertyChangedNotification = true;
            }
        }

        private void UpdateRequiredNotFilledList()
        {
            // The flag stays false while both lists are rebuilt and is set back to true in the
            // finally block.
            Model.IsUpDatingRequiredProperties = false;
            try
            {
                // Both lists are rebuilt from scratch, so each required field ends up in exactly
                // one of them. For example, Nom "X" with Prenom empty and PourcentageDetention
                // null gives Filled [Nom] and NotFilled [Prenom, PourcentageDetention].
                Model.RequiredPropertiesFilled.Clear();
                Model.RequiredPropertiesNotFilled.Clear();

                if (!string.IsNullOrEmpty(Model.Nom))
                    Model.RequiredPropertiesFilled.Add("Nom");
                else
                    Model.RequiredPropertiesNotFilled.Add("Nom");

                if (!string.IsNullOrEmpty(Model.Prenom))
                    Model.RequiredPropertiesFilled.Add("Prenom");
                else
                    Model.RequiredPropertiesNotFilled.Add("Prenom");

                if (Model.PourcentageDetention != null)
                    Model.RequiredPropertiesFilled.Add("PourcentageDetention");
                else
                    Model.RequiredPropertiesNotFilled.Add("PourcentageDetention");
            }
            finally
            {
                Model.IsUpDatingRequiredProperties = true;
            }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Fills the required lists once at startup so they are correct before any model change
            // occurs.
            CompleteViewModel(Model);
        }

        private void CompleteViewModel(BeneficiaireEffectifPersonnePhysiqueSaisieModel model)
        {
            UpdateRequiredNotFilledList();
        }

        protected override BeneficiaireEffectifPersonnePhysiqueSaisieModel GetInitialModel()
        {
            var model = new BeneficiaireEffectifPersonnePhysiqueSaisieModel();
            // These names match the three fields checked in UpdateRequiredNotFilledList and
            // ChampsObligatoiresSaisis.
            model.RequiredProperties.Add("Nom");
            model.RequiredProperties.Add("Prenom");
            model.RequiredProperties.Add("PourcentageDetention");
            return model;
        }

        #region Ville de naissance

        public bool EstPaysSelectionne => !string.IsNullOrEmpty(Model?.PaysNaissanceCodeInsee);

        /// <summary>
        /// False while no country is chosen; otherwise true for any country that the referential
        /// does not treat as France.
        /// </summary>
        public bool EstPaysEtranger
        {
            get
            {
                if (EstPaysSelectionne)
                    return !ReferentielRepository.Pays.EstFrance(Model?.PaysNaissanceCodeInsee);
                return false;
            }
        }

        /// <summary>
        /// The city search is open only when the birth country chosen is France.
        /// </summary>
        public bool EstRechercheVilleAccessible => EstPaysSelectionne && !EstPaysEtranger;

        public bool HasItemsVilleNaissance
        {
            get => _hasItemsVilleNaissance;
            set
            {
                _hasItemsVilleNaissance = value;
                NotifyOfPropertyChange(() => HasItemsVilleNaissance);
            }
        }

        public BindableCollection<Pair<string, string>> ListVilleNaissance
        {
            get => _listVilleNaissance;
            set
            {
                _listVilleNaissance = value;
                NotifyOfPropertyChange(() => ListVilleNaissance);
            }
        }

        public string VilleNaissanceAutoComplete
        {
            get => _villeNaissanceAutoComplete;
            // The setter raises no notification itself; stopping and restarting the timer delays
            // the search on each keystroke, and the notification comes from the Elapsed handler.
            set
            {
                _villeNaissanceAutoComplete = value;
                _timerVilleNaissanceAutoComplete.Stop();
                _timerVilleNaissanceAutoComplete.Start();
            }
        }

        public Pair<string, string> VilleNaissancePreSaisie
        {
            get => _villeNaissancePreSaisie;
            set
            {
                _villeNaissancePreSaisie = value;
                // Writes the backing field rather than VilleNaissanceAutoComplete so that choosing
                // a suggestion does not restart the timer and launch a new search.
                _villeNaissanceAutoComplete = value.Second;
                NotifyOfPropertyChange(() => VilleNaissanceAutoComplete);
                NotifyOfPropertyChange(() => VilleNaissancePreSaisie);
            }
        }

        private void TimerVilleNaissanceAutoCompleteElapsed(object sender, ElapsedEventArgs e)
        {
            // Searches with the text as it stands when the timer fires, which is the last value
            // typed.
            ChangeVilleNaissance(_villeNaissanceAutoComplete);
            NotifyOfPropertyChange(() => VilleNaissanceAutoComplete);
        }

        private void ChangeVilleNaissance(string recherche)
        {
            if (!EstRechercheVilleAccessible || string.IsNullOrEmpty(recherche))
                return;

            if (Model == null)
                return;

            var ListEnCours = RechercheVille(recherche, true);

            // True only when there is at least one result and the typed text differs from the
            // label of the suggestion already chosen; text equal to that label gives false.
            HasItemsVilleNaissance = (ListEnCours.Count >= 1 && !VilleNaissanceAutoComplete.Equals(VilleNaissancePreSaisie.Second) && Model != null);

            // The list is replaced even when the search returns nothing; each entry pairs a city
            // code with its label including the postal code.
            ListVilleNaissance = ListEnCours.ToBindableCollection(t => new Pair<string, string>(t.Code, t.LibelleCommuneWithCodePostal));
        }

        private IList<IVille> RechercheVille(string recherche, bool estVilleNaissance)
        {
            // Input shorter than two characters never queries the referential.
            if (string.IsNullOrEmpty(recherche) || recherche.Length < 2)
                return new List<IVille>();

            // Si saisie d'un code postal, il y en a 5 numériques
            if (Regex.IsMatch(recherche, @"^\d{1,5}$", RegexOptions.Compiled | RegexOptions.Singleline) && recherche.Length != 5)
                return new List<IVille>();

            // Examples: "75" and "7500" are all digits but not five long, so they return empty;
            // "75001" and "Par" reach the referential, and so does "123456", which the pattern
            // does not match.
            return ReferentielRepository.Villes.GetAllActiveByVilleOrCodePostal(recherche, estVilleNaissance);
        }

        public void OnLostFocusRadComboBoxVilleNaissance()
        {
            if (Model != null)
            {
                // A single suggestion is taken as the choice even if the user did not pick it.
                if (ListVilleNaissance != null && ListVilleNaissance.Count == 1)
                {
                    VilleNaissancePreSaisie = ListVilleNaissance[0];
                }
                Model.VilleNaissanceCode = VilleNaissancePreSaisie.First;
                // The code is kept only when a suggestion with a label is chosen and that label
                // contains the typed text; text edited after the choice so that it no longer
                // matches clears both the code and the text.
                if (string.IsNullOrEmpty(Model.VilleNaissanceCode) || VilleNaissancePreSaisie.Second == null || !VilleNaissancePreSaisie.Second.Contains(VilleNaissanceAutoComplete))
                {
                    Model.VilleNaissanceCode = string.Empty;
                    // Going through the setter restarts the timer, and the search it triggers
                    // stops at once because the text is empty.
                    VilleNaissanceAutoComplete = string.Empty;
                    NotifyOfPropertyChange(() => Model.VilleNaissanceCode);
                    NotifyOfPropertyChange(() => VilleNaissanceAutoComplete);
                }
            }
        }
        #endregion
        public override void Shutdown()
        {
            // The handler is detached before the timer reference is dropped, so a pending expiry
            // no longer reaches this instance.
            if (_timerVilleNaissanceAutoComplete != null)
            {
                _timerVilleNaissanceAutoComplete.Elapsed -= TimerVilleNaissanceAutoCompleteElapsed;
                _timerVilleNaissanceAutoComplete = null;
            }
            base.Shutdown();
        }
    }
}
