/*
 * Edits one natural-person beneficial owner of the demande's contractant, found by its position
 * Index in the contractant's list, and sends each edited field to GestionnaireAffaireEnCours for
 * that same position. GetMapping pairs model properties with entity paths, GetContextForExtraction
 * supplies the entity at Index, and NotifyPropertyChanged turns each changed model field into a
 * modification call. Birth city uses a debounced autocomplete: typing restarts a one-shot timer,
 * the timer's Elapsed handler searches the city referential, and losing focus turns the typed text
 * and the selected pair into Model.VilleNaissanceCode. City search is enabled only when a birth
 * country is set and ReferentielRepository.Pays.EstFrance accepts it. Index is 0 until
 * DefinitIndex sets it, so earlier lookups address the first entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Timers;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.Client;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Client
{
    [InversionOfControlComponent(ComponentLifeCycle.EachTime, ComponentServiceType.Implementation)]
    public class TiersBeneficiaireEffectifViewModel : MontageDossierSubordinateViewModelBase<TiersBeneficiaireEffectifPersonnePhysiqueModel, IBeneficiaireEffectifPersonnePhysique>
    {

        #region Fields

        /// <summary>
        /// Each list holds (code, label) pairs for a combo box, with First as the code and Second
        /// as the label.
        /// </summary>
        private BindableCollection<Pair<string, string>> _listCivilites;
        private BindableCollection<Pair<string, string>> _listPays;
        /// <summary>
        /// Set to true only by NotifyValidationEffectuee; nothing in this class sets it back to
        /// false.
        /// </summary>
        private bool _validationEffectuee;

        /// <summary>
        /// These three flags are always set together by GereRechercheVilleAccessible from the birth
        /// country code.
        /// </summary>
        private bool _estPaysSelectionne;
        private bool _estPaysEtranger;
        private bool _estRechercheVilleAccessible;
        /// <summary>
        /// Raw text typed in the birth city box; it starts empty, so the first timer tick with no
        /// input does nothing.
        /// </summary>
        private string _villeNaissanceAutoComplete = string.Empty;

        /// <summary>
        /// One-shot timer (AutoReset false) that debounces typing; its Interval is never set, so it
        /// keeps the System.Timers.Timer default of 100 ms.
        /// </summary>
        private Timer _timerVilleNaissanceAutoComplete;

        /// <summary>
        /// Last chosen city as (code, label with postal code); OnLostFocusRadComboBoxVilleNaissance
        /// copies its First into the model's city code.
        /// </summary>
        private Pair<string, string> _villeNaissancePreSaisie;
        private BindableCollection<Pair<string, string>> _listVilleNaissance;
        /// <summary>
        /// Controls whether the suggestion list is shown; ChangeVilleNaissance recomputes it on
        /// each search.
        /// </summary>
        private bool _hasItemsVilleNaissance;
        #endregion

        #region Properties

        /// <summary>
        /// Index dans la liste des bénéficiaires effectifs du contractant
        /// </summary>
        protected int Index { get; set; }

        /// <summary>
        /// Numéro séquentiel de cette édition
        /// </summary>        
        public int Numero { get; private set; }

        /// <summary>
        /// Retient si la suppression est autorisée (c'est à dire si on n'est pas sur l'item 1)
        /// </summary>
        public bool SuppressionAutorisee
        {
            // Numero 1 is the first entry, which cannot be removed; for example Numero 2 gives
            // true.
            get { return Numero > 1; }
        }
        /// <summary>
        /// Retourne la liste des pays
        /// </summary>
        public BindableCollection<Pair<string, string>> ListPays
        {
            get { return _listPays; }
            set
            {
                _listPays = value;
                NotifyOfPropertyChange(() => ListPays);
            }
        }

        /// <summary>
        /// Retourne la liste des civilités
        /// </summary>
        public BindableCollection<Pair<string, string>> ListCivilites
        {
            get { return _listCivilites; }
            set
            {
                _listCivilites = value;
                NotifyOfPropertyChange(() => ListCivilites);
            }
        }

        public bool ValidationEffectuee
        {
            get { return _validationEffectuee; }
            set
            {
                _validationEffectuee = value;
                NotifyOfPropertyChange(() => ValidationEffectuee);
            }
        }
        #endregion

        #region Ctor & overrides

        public TiersBeneficiaireEffectifViewModel(ITelefiGlobalContext telefiGlobalContext, IReferentielRepository referentielRepository,
                                                  IShellViewModel shellviewModel, MontageDossierContext montageDossierContext,
                                                  ConverterServices converterServices)
            : base(telefiGlobalContext, referentielRepository, shellviewModel, montageDossierContext, converterServices)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the search and its
            // notifications run off the UI thread unless the notification mechanism marshals them.
            _timerVilleNaissanceAutoComplete = new Timer();
            _timerVilleNaissanceAutoComplete.Elapsed += TimerVilleNaissanceAutoCompleteElapsed;
            // With AutoReset false, each Start produces at most one Elapsed, which is what makes
            // the Stop/Start pair in the setter act as a debounce.
            _timerVilleNaissanceAutoComplete.AutoReset = false;
        }
        /// <summary>
        /// Index addresses the contractant's list and is checked with IsIndexInRange before use,
        /// while Numero only drives SuppressionAutorisee; for example DefinitIndex(0, 1) edits the
        /// first entry and forbids deleting it.
        /// </summary>
        public void DefinitIndex(int index, int numero)
        {
            Index = index;
            Numero = numero;
        }

        public void Update()
        {
            // A property cannot be passed by ref, so Model is copied into a local before
            // RefreshModelAndViewModel.
            TiersBeneficiaireEffectifPersonnePhysiqueModel t = Model;
            RefreshModelAndViewModel(ref t);
        }

        /// <summary>
        /// NotifyValidationEffectuee
        /// </summary>
        public void NotifyValidationEffectuee()
        {
            ValidationEffectuee = true;
        }


        /// <summary>
        /// SupprimerBeneficiareEffectif
        /// </summary>
        public void SupprimerBeneficiareEffectif()
        {
            // Without a business manager in progress, deletion does nothing.
            if (AGestionnaireAffaireEnCours)
            {
                GestionnaireAffaireEnCours.GestionBeneficiairesEffectifsSupprimerBeneficiaireEffectif(Index);
            }
        }

        /// <summary>
        /// Without a manager, falls back to the base metadata; otherwise it asks the manager for
        /// per-field metadata of the entity at Index, restricted to the mapped entity paths, and
        /// rebuilds a container with the same keys.
        /// </summary>
        protected override ExpressionPropertyMultiTypeContainer<PropertyMetadata> GetPropertiesMetadata()
        {
            if (!AGestionnaireAffaireEnCours)
            {
                return base.GetPropertiesMetadata();
            }

            // récupère les métadonnées (dont l'obligation de saisie) 
            // pour chacun des champs géré par le VM
            var metaDonnees = GestionnaireAffaireEnCours.GestionBeneficiairesEffectifsGetPersonnePhysiqueMetaDonnees(Index, GetDemandeExpressionProperties());

            // construit les métadonnées du VM à partir de celles récupérées
            var metaDonneesViewModel = new ExpressionPropertyMultiTypeContainer<PropertyMetadata>();
            // The enumeration is typed to the entity, so keys are entity expressions, the same
            // ones produced by GetDemandeExpressionProperties.
            foreach (var m in metaDonnees.GetEnumerator<IBeneficiaireEffectifPersonnePhysique>())
            {
                var property = m.Key;
                var estObligatoire = m.Value.EstObligatoire;
                var estObligatoireEtSaisie = m.Value.EstObligatoireEtSaisie;

                // Only the two flags are carried over; each key is stored both as the container
                // key and inside the PropertyMetadata.
                metaDonneesViewModel.Add(m.Key, new PropertyMetadata(property, estObligatoire, estObligatoireEtSaisie));
            }

            return metaDonneesViewModel;
        }

        /// <summary>
        /// Yields the entity-side expression of every mapping, lazily; each mapping's Property must
        /// be an Expression&lt;Func&lt;IBeneficiaireEffectifPersonnePhysique, object&gt;&gt; or the
        /// cast throws while the caller enumerates.
        /// </summary>
        private IEnumerable<System.Linq.Expressions.Expression<Func<IBeneficiaireEffectifPersonnePhysique, object>>> GetDemandeExpressionProperties()
        {
            foreach (PropertyMapping mapping in Mappings)
            {
                yield return (System.Linq.Expressions.Expression<Func<IBeneficiaireEffectifPersonnePhysique, object>>)mapping.Property;
            }
        }

        /// <summary>
        /// After the base completion, loads the country and civility lists from the demande's
        /// referential, then sets up the birth city state from the entity at Index.
        /// </summary>
        protected override void CompleteViewModel(IDemande demande, IBeneficiaireEffectifPersonnePhysique context, TiersBeneficiaireEffectifPersonnePhysiqueModel model)
        {
            base.CompleteViewModel(demande, context, model);
            if(AGestionnaireAffaireEnCours)
            {
                // Each referential item becomes a (Code, Libelle) pair.
                ListPays = GestionnaireAffaireEnCours.Demande.ReferentielDemande.Pays.ToBindableCollection<IPays, Pair<string, string>>(e => new Pair<string, string>(e.Code, e.Libelle));
                ListCivilites = GestionnaireAffaireEnCours.Demande.ReferentielDemande.ReferentielContractant.Civilites.ToBindableCollection<ICivilite, Pair<string, string>>(e => new Pair<string, string>(e.Code, e.Libelle));
                // When Index is out of range, the city flags, the autocomplete state and EstMadame
                // are left as they were.
                if (GestionnaireAffaireEnCours.Demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques.IsIndexInRange(Index))
                {
                    var beneficiaireEffectif = GestionnaireAffaireEnCours.Demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques[Index];
                    // A missing country gives a null code, which clears all three flags and
                    // disables city search.
                    GereRechercheVilleAccessible(beneficiaireEffectif.LieuNaissance.Pays?.Code);
                    if (EstRechercheVilleAccessible && beneficiaireEffectif.LieuNaissance.Ville != null)
                    {
                        // Goes through the VilleNaissancePreSaisie setter, which writes the label
                        // straight into the text field without restarting the timer, so loading
                        // does not trigger a search.
                        VilleNaissancePreSaisie = new Pair<string, string>(beneficiaireEffectif.LieuNaissance.Ville.Code, beneficiaireEffectif.LieuNaissance.Ville.LibelleCommuneWithCodePostal);
                    }
                    else
                    {
                        // This setter restarts the timer, but the search then returns at once
                        // because the text is empty.
                        VilleNaissanceAutoComplete = string.Empty;
                        ListVilleNaissance = new BindableCollection<Pair<string, string>>();
                    }

                    // EstMadame is not in GetMapping; it is derived here from the entity's
                    // civility on each completion.
                    model.EstMadame = ReferentielRepository.Civilites.EstMadame(beneficiaireEffectif.Civilite);
                }
            }
        }

        /// <summary>
        /// Each pair maps a model property to an entity path; a field added here also needs a
        /// matching branch in NotifyPropertyChanged, or its edits are not sent to the manager.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            yield return MapProperty(model => model.EstDirigeant , beneficiaireEffectif => beneficiaireEffectif.EstDirigeant);
            yield return MapProperty(model => model.CiviliteCode, beneficiaireEffectif => beneficiaireEffectif.Civilite.Code);
            yield return MapProperty(model => model.Nom, beneficiaireEffectif => beneficiaireEffectif.Nom);
            yield return MapProperty(model => model.NomJeuneFille, beneficiaireEffectif => beneficiaireEffectif.NomJeuneFille);
            yield return MapProperty(model => model.Prenom, beneficiaireEffectif => beneficiaireEffectif.Prenom);
            yield return MapProperty(model => model.DateNaissance, beneficiaireEffectif => beneficiaireEffectif.DateNaissance);
            // Nested paths such as LieuNaissance.Ville.Code pass through objects that can be null;
            // the city and country are written back as whole objects in NotifyPropertyChanged.
            yield return MapProperty(model => model.VilleNaissanceCode, beneficiaireEffectif => beneficiaireEffectif.LieuNaissance.Ville.Code);
            yield return MapProperty(model => model.VilleNaissanceSaisie, beneficiaireEffectif => beneficiaireEffectif.LieuNaissance.VilleSaisie);
            yield return MapProperty(model => model.PaysNaissanceCode, beneficiaireEffectif => beneficiaireEffectif.LieuNaissance.Pays.Code);
            yield return MapProperty(model => model.PourcentageDetention, beneficiaireEffectif => beneficiaireEffectif.PourcentageDetention);
        }

        /// <summary>
        /// Each independent if compares the changed mapping with one model expression and, on a
        /// match, forwards the new value to the manager for the entity at Index through
        /// ExecuteGestionnaireAffaireAction.
        /// </summary>
        protected override void NotifyPropertyChanged(PropertyMapping propertyMapping, IDemande demande, TiersBeneficiaireEffectifPersonnePhysiqueModel model)
        {

            if (propertyMapping == (Expression<Func<TiersBeneficiaireEffectifPersonnePhysiqueModel, object>>)(m => m.EstDirigeant))
            {
                ExecuteGestionnaireAffaireAction(g =>
                    g.GestionBeneficiairesEffectifsModificationEstDirigeant(Index, model.EstDirigeant));
            }

            if (propertyMapping == (Expression<Func<TiersBeneficiaireEffectifPersonnePhysiqueModel, object>>)(m => m.CiviliteCode))
            {
                // Stays null when the code is empty, when no manager is in progress or when no
                // civility has that code, and null is then sent, which clears the civility.
                ICivilite civilite = null;
                if (!String.IsNullOrEmpty(model.CiviliteCode) && AGestionnaireAffaireEnCours)
                {
                    civilite = GestionnaireAffaireEnCours.Demande.ReferentielDemande.ReferentielContractant.Civilites.FirstOrDefault(c => c.Code == model.CiviliteCode);
                }

                ExecuteGestionnaireAffaireAction(g =>
                    g.GestionBeneficiairesEffectifsModificationInformationBeneficiaireEffectif(Index, e => e.Civilite, civilite));
            }


            if (propertyMapping == (Expression<Func<TiersBeneficiaireEffectifPersonnePhysiqueModel, object>>)(m => m.Nom))
            {
                ExecuteGestionnaireAffaireAction(g =>
                    g.GestionBeneficiairesEffectifsModificationInformationBeneficiaireEffectif(Index, b => b.Nom, model.Nom));
            }

            if (propertyMapping == (Expression<Func<TiersBeneficiaireEffectifPersonnePhysiqueModel, object>>)(m => m.NomJeuneFille))
            {
                ExecuteGestionnaireAffaireAction(g =>
                    g.GestionBeneficiairesEffectifsModificationInformationBeneficiaireEffectif(Index, b => b.NomJeuneFille, model.NomJeuneFille));
            }

            if (propertyMapping == (Expression<Func<TiersBeneficiaireEffectifPersonnePhysiqueModel, object>>)(m => m.Prenom))
            {
                ExecuteGestionnaireAffaireAction(g =>
                    g.GestionBeneficiairesEffectifsModificationInformationBeneficiaireEffectif(Index, b => b.Prenom, model.Prenom));
            }

            if (propertyMapping == (Expression<Func<TiersBeneficiaireEffectifPersonnePhysiqueModel, object>>)(m => m.DateNaissance))
            {
                ExecuteGestionnaireAffaireAction(g =>
                    g.GestionBeneficiairesEffectifsModificationInformationBeneficiaireEffectif(Index, b => b.DateNaissance, model.DateNaissance));
            }

            if (propertyMapping == (Expression<Func<TiersBeneficiaireEffectifPersonnePhysiqueModel, object>>)(m => m.VilleNaissanceCode))
            {
                // An empty code sends null, which clears the birth city.
                IVille villeNaissance = null;
                if (!string.IsNullOrEmpty(model.VilleNaissanceCode))
                {
                    ReferentielRepository.Villes.TryGet(model.VilleNaissanceCode, true, out villeNaissance);
                }

                ExecuteGestionnaireAffaireAction(g =>
                    g.GestionBeneficiairesEffectifsModificationInformationBeneficiaireEffectif(Index, b => b.LieuNaissance.Ville, villeNaissance));

            }

            if (propertyMapping == (Expression<Func<TiersBeneficiaireEffectifPersonnePhysiqueModel, object>>)(m => m.VilleNaissanceSaisie))
            {
                ExecuteGestionnaireAffaireAction(g =>
                    g.GestionBeneficiairesEffectifsModificationInformationBeneficiaireEffectif(Index, b => b.LieuNaissance.VilleSaisie, model.VilleNaissanceSaisie));
            }

            if (propertyMapping == (Expression<Func<TiersBeneficiaireEffectifPersonnePhysiqueModel, object>>)(m => m.PaysNaissanceCode))
            {
                // An empty code sends null, which clears the birth country.
                IPays paysNaissance = null;
                if (!string.IsNullOrEmpty(model.PaysNaissanceCode))
                {
                    ReferentielRepository.Pays.TryGet(model.PaysNaissanceCode, out paysNaissance);
                }

                ExecuteGestionnaireAffaireAction(g =>
                    g.GestionBeneficiairesEffectifsModificationInformationBeneficiaireEffectif(Index, b => b.LieuNaissance.Pays, paysNaissance));
            }

            if (propertyMapping == (Expression<Func<TiersBeneficiaireEffectifPersonnePhysiqueModel, object>>)(m => m.PourcentageDetention))
            {
                ExecuteGestionnaireAffaireAction(g =>
                    g.GestionBeneficiairesEffectifsModificationInformationBeneficiaireEffectif(Index, b => b.PourcentageDetention, model.PourcentageDetention));
            }
        }

        /// <summary>
        /// Returns null when no manager is in progress or Index is outside the list.
        /// </summary>
        protected override IBeneficiaireEffectifPersonnePhysique GetContextForExtraction(IDemande demande)
        {
            // Note: ExecuteGestionnaireAffaireAction ne convient pas puisqu'ici c'est toujours le même objet qui contient toutes les propriétés contrairement à ce  qui se passe avec GetModel() dans ExecuteGestionnaireAffaireAction.
            if (AGestionnaireAffaireEnCours && GestionnaireAffaireEnCours.Demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques.IsIndexInRange(Index))
            {
                return GestionnaireAffaireEnCours.Demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques[Index];
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region Villes de naissance

        public bool EstPaysSelectionne
        {
            get { return _estPaysSelectionne; }
            set
            {
                _estPaysSelectionne = value;
                NotifyOfPropertyChange(() => EstPaysSelectionne);
            }
        }

        public bool EstPaysEtranger
        {
            get { return _estPaysEtranger; }
            set
            {
                _estPaysEtranger = value;
                NotifyOfPropertyChange(() => EstPaysEtranger);
            }
        }

        public bool EstRechercheVilleAccessible
        {
            get { return _estRechercheVilleAccessible; }
            set
            {
                _estRechercheVilleAccessible = value;
                NotifyOfPropertyChange(() => EstRechercheVilleAccessible);
            }
        }

        public bool HasItemsVilleNaissance
        {
            get { return _hasItemsVilleNaissance; }
            set
            {
                _hasItemsVilleNaissance = value;
                NotifyOfPropertyChange(() => HasItemsVilleNaissance);
            }
        }

        public BindableCollection<Pair<string, string>> ListVilleNaissance
        {
            get { return _listVilleNaissance; }
            set
            {
                _listVilleNaissance = value;
                NotifyOfPropertyChange(() => ListVilleNaissance);
            }
        }

        /// <summary>
        /// The setter raises no change notification of its own; each keystroke restarts the timer,
        /// so typing "L", "Ly", "Lyo" within the interval leads to one search for "Lyo".
        /// </summary>
        public string VilleNaissanceAutoComplete
        {
            get { return _villeNaissanceAutoComplete; }
            set
            {
                _villeNaissanceAutoComplete = value;
                _timerVilleNaissanceAutoComplete.Stop();
                _timerVilleNaissanceAutoComplete.Start();
            }
        }

        public Pair<string, string> VilleNaissancePreSaisie
        {
            get { return _villeNaissancePreSaisie; }
            set
            {
                _villeNaissancePreSaisie = value;
                // Writes the backing field, not the property, so choosing a city updates the text
                // without restarting the timer or starting a new search.
                _villeNaissanceAutoComplete = value.Second;
                NotifyOfPropertyChange(() => VilleNaissanceAutoComplete);
                NotifyOfPropertyChange(() => VilleNaissancePreSaisie);
            }
        }

        /// <summary>
        /// Runs once per Start, searching with whatever text is current when the timer fires, then
        /// re-notifies the text binding.
        /// </summary>
        private void TimerVilleNaissanceAutoCompleteElapsed(object sender, ElapsedEventArgs e)
        {
            ChangeVilleNaissance(_villeNaissanceAutoComplete);
            NotifyOfPropertyChange(() => VilleNaissanceAutoComplete);
        }

        /// <summary>
        /// Stops before searching when the country does not allow city search, when the text is
        /// empty or when there is no model.
        /// </summary>
        private void ChangeVilleNaissance(string recherche)
        {
            if (!EstRechercheVilleAccessible || string.IsNullOrEmpty(recherche))
            {
                return;
            }

            if (Model == null)
            {
                return;
            }

            var villes = RechercheVille(recherche, true);
            // The list is shown only when there is at least one match and the text differs from
            // the chosen label; for example, right after choosing "LYON 69001" the text equals
            // that label and the list stays closed.
            HasItemsVilleNaissance = villes.Count >= 1 && !VilleNaissanceAutoComplete.Equals(VilleNaissancePreSaisie.Second) && Model != null;
            ListVilleNaissance = villes.ToBindableCollection(t => new Pair<string, string>(t.Code, t.LibelleCommuneWithCodePostal));
        }

        /// <summary>
        /// Returns an empty list for empty or one-character input and for all-digit input of one to
        /// four digits; for example "6" and "6900" are rejected, "69001" and "Ly" are searched, and
        /// "123456" is searched because the pattern allows at most five digits.
        /// </summary>
        private IList<IVille> RechercheVille(string recherche, bool estVilleNaissance)
        {
            if (string.IsNullOrEmpty(recherche) ||
                recherche.Length < 2 ||
                (Regex.IsMatch(recherche, @"^\d{1,5}$", RegexOptions.Compiled | RegexOptions.Singleline) && recherche.Length != 5))
            {
                return new List<IVille>();
            }

            return ReferentielRepository.Villes.GetAllActiveByVilleOrCodePostal(recherche, estVilleNaissance);
        }

        /// <summary>
        /// For example, a null code clears all three flags; a code that EstFrance accepts gives
        /// selected, not foreign and search enabled; any other code gives selected, foreign and
        /// search disabled.
        /// </summary>
        private void GereRechercheVilleAccessible(string codePays)
        {
            EstPaysSelectionne = !String.IsNullOrEmpty(codePays);
            EstPaysEtranger = EstPaysSelectionne && !ReferentielRepository.Pays.EstFrance(codePays);
            EstRechercheVilleAccessible = EstPaysSelectionne && !EstPaysEtranger;
        }

        /// <summary>
        /// Reconciles the typed text with the chosen pair when the city box loses focus, and writes
        /// the result to the model's city code.
        /// </summary>
        public void OnLostFocusRadComboBoxVilleNaissance()
        {
            if (Model == null)
            {
                return;
            }

            // On auto-sélectionne le cas unique proposé.
            if (!string.IsNullOrEmpty(VilleNaissanceAutoComplete) && ListVilleNaissance != null && ListVilleNaissance.Count == 1)
            {
                // Exactly one suggestion with non-empty text is adopted as the choice, which also
                // replaces the typed text with its label.
                VilleNaissancePreSaisie = ListVilleNaissance[0];
            }

            // On vérifie que le code correspond au libellé.
            Model.VilleNaissanceCode = VilleNaissancePreSaisie.First;
            // Clears the code and the text when the text is empty, the code is empty, the label is
            // null or the label does not contain the typed text; string.Contains is ordinal, so
            // "lyon" against "LYON 69001" is cleared.
            if (string.IsNullOrEmpty(VilleNaissanceAutoComplete) || string.IsNullOrEmpty(Model.VilleNaissanceCode) || 
                VilleNaissancePreSaisie.Second == null ||
                !VilleNaissancePreSaisie.Second.Contains(VilleNaissanceAutoComplete))
            {
                Model.VilleNaissanceCode = string.Empty;
                // This setter restarts the timer; the later search returns early because the text
                // is empty.
                VilleNaissanceAutoComplete = string.Empty;
                NotifyOfPropertyChange(() => Model.VilleNaissanceCode);
                NotifyOfPropertyChange(() => VilleNaissanceAutoComplete);
            }
        }

        /// <summary>
        /// Detaching Elapsed and dropping the reference means a tick that is still pending no
        /// longer calls back into this view model once it has shut down.
        /// </summary>
        public override void Shutdown()
        {
            if (_timerVilleNaissanceAutoComplete != null)
            {
                _timerVilleNaissanceAutoComplete.Elapsed -= TimerVilleNaissanceAutoCompleteElapsed;
                _timerVilleNaissanceAutoComplete = null;
            }
            base.Shutdown();
        }
        #endregion
    }
}
