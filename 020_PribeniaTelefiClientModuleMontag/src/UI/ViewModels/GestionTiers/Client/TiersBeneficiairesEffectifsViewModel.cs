/*
 * Edits the client's "bénéficiaires effectifs" section of the current request: the model's Type,
 * AutreSocieteRaisonSociale, AutreSocieteSiren and AutreSocieteComplementSiret are mapped onto the
 * IBeneficiairesEffectifs of the contractant held by the gestionnaire d'affaire in progress. Each
 * mapped edit is forwarded to that gestionnaire through NotifyPropertyChanged, and the list of
 * natural persons is delegated to a child TiersBeneficiaireEffectifListViewModel. Update refreshes
 * the child list, then the model, then raises notifications for the computed flags that enable
 * parts of the view. Field metadata marks Type as always required, and the other company's name
 * and Siren as required only when the selected type is the other-company case.
 */
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Expressions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.Client;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Client
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self)]
    public class TiersBeneficiairesEffectifsViewModel : MontageDossierSubordinateViewModelBase<TiersBeneficiairesEffectifsModel, IBeneficiairesEffectifs>
    {
        #region Fields (3) 

        /// <summary>
        /// Child list of natural persons; it is assigned from outside and may be null, which
        /// NotifyValidationEffectuee guards against but Update does not.
        /// </summary>
        private TiersBeneficiaireEffectifListViewModel _beneficiaireEffectifListViewModel;
        private BindableCollection<Pair<TypeBeneficiairesEffectifs, string>> _listTypesBeneficiairesEffectifs;
        private bool _validationEffectuee;

        #endregion Fields 

        #region Properties (6) 

        public TiersBeneficiaireEffectifListViewModel BeneficiaireEffectifListViewModel
        {
            get
            {
                return _beneficiaireEffectifListViewModel;
            }
            set
            {
                _beneficiaireEffectifListViewModel = value;
                NotifyOfPropertyChange(() => BeneficiaireEffectifListViewModel);
            }
        }
        /// <summary>
        /// Computed from Model.Type with no backing field, so the view only sees a change when
        /// TypeBeneficiairesEffectifsChanged raises it; false while Model is null.
        /// </summary>
        public bool ComplementAutreSocieteEnabled { get { return Model != null && Model.Type == TypeBeneficiairesEffectifs.PasDeBeneficiaireEffectifConnuMaisUneAutreSocieteDetientLaMajorite; } }
        public BindableCollection<Pair<TypeBeneficiairesEffectifs, string>> ListTypesBeneficiairesEffectifs
        {
            get
            {
                return _listTypesBeneficiairesEffectifs;
            }
            set
            {
                _listTypesBeneficiairesEffectifs = value;
                NotifyOfPropertyChange(() => ListTypesBeneficiairesEffectifs);
            }
        }
        /// <summary>
        /// True only for the "known" type; also computed, so it needs the same manual notification
        /// as the other flags.
        /// </summary>
        public bool PersonnesPhysiquesEnabled { get { return Model != null && Model.Type == TypeBeneficiairesEffectifs.BeneficiairesEffectifsConnus; } }
        public bool ValidationEffectuee
        {
            get
            {
                return _validationEffectuee;
            }
            set
            {
                _validationEffectuee = value;
                NotifyOfPropertyChange(() => ValidationEffectuee);
            }
        }
        /// <summary>
        /// Type is nullable, so this turns true as soon as any of the four choices is picked and
        /// false again after Reinitialiser clears it.
        /// </summary>
        public bool TypeSelectionne { get { return Model != null && Model.Type.HasValue; } }

        #endregion Properties 

        #region Constructors (1) 

        public TiersBeneficiairesEffectifsViewModel(ITelefiGlobalContext telefiGlobalContext, IReferentielRepository referentielRepository, IShellViewModel shellviewModel, MontageDossierContext montageDossierContext, ConverterServices converterServices)
            : base(telefiGlobalContext, referentielRepository, shellviewModel, montageDossierContext, converterServices)
        {
            // Each pair links an enum value to its display label; the collection holds exactly the
            // four values handled by the flags and the required-field rules.
            ListTypesBeneficiairesEffectifs = new BindableCollection<Pair<TypeBeneficiairesEffectifs, string>>
                {
                    new Pair<TypeBeneficiairesEffectifs, string>(TypeBeneficiairesEffectifs.BeneficiairesEffectifsConnus, "Bénéficiaires effectifs connus"),
                    new Pair<TypeBeneficiairesEffectifs, string>(TypeBeneficiairesEffectifs.AucunePersonnePhysiqueNeDetientAu25PourCentDeLaSociete, "Aucune personne physique ne détient au moins 25% de la société"),
                    new Pair<TypeBeneficiairesEffectifs, string>(TypeBeneficiairesEffectifs.SocieteCotee, "Société cotée (identification des bénéficiaires effectifs non requise)"),
                    new Pair<TypeBeneficiairesEffectifs, string>(TypeBeneficiairesEffectifs.PasDeBeneficiaireEffectifConnuMaisUneAutreSocieteDetientLaMajorite, "Pas de bénéficiaire effectif connu mais détenue par une autre société")
                };
        }

        #endregion Constructors 

        #region Methods (11) 

        // Public Methods (4) 

        public void AjouterBeneficiaireEffectif()
        {
            // Without a gestionnaire in progress there is nothing to add to, so the call is
            // silently ignored.
            if (AGestionnaireAffaireEnCours)
            {
                GestionnaireAffaireEnCours.GestionBeneficiairesEffectifsAjouterNouveau();
            }
        }

        /// <summary>
        /// Sets the flag here and passes it on to the child list, so both levels can show their
        /// validation state; the child is skipped when not yet assigned.
        /// </summary>
        public void NotifyValidationEffectuee()
        {
            ValidationEffectuee = true;
            if (_beneficiaireEffectifListViewModel != null)
            {
                _beneficiaireEffectifListViewModel.NotifyValidationEffectuee();
            }
        }

        /// <summary>
        /// Only clears the selected type; a null Model makes this a no-op.
        /// </summary>
        public void Reinitialiser()
        {
            if (Model != null)
            {
                Model.Type = null;
            }
        }

        /// <summary>
        /// The order matters: the child list is refreshed from the request's natural persons first,
        /// then the model is reloaded, and only then are the computed flags raised so they read the
        /// new Model.Type. BeneficiaireEffectifListViewModel and
        /// demande.Contractant.BeneficiairesEffectifs must be non-null here.
        /// </summary>
        public void Update(IDemande demande)
        {
            BeneficiaireEffectifListViewModel.RafraichirItems(demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques);
            var model = Model;
            RefreshModelAndViewModel(ref model);

            TypeBeneficiairesEffectifsChanged();
        }

        // Protected Methods (4) 

        protected override ExpressionPropertyMultiTypeContainer<PropertyMetadata> GetPropertiesMetadata()
        {
            // Builds one metadata entry per mapping with its required and filled state; for
            // example, with the other-company type, a name "X" and an empty Siren, the name is
            // required and filled, the Siren required but not filled, and ComplementSiret neither.
            var propertiesMetadata = new ExpressionPropertyMultiTypeContainer<PropertyMetadata>();
            foreach (var property in Mappings)
            {
                var estObligatoire = EstObligatoire(property);
                var estRemplie = EstObligatoireEtSaisie(property);
                var propertyMetadata = new PropertyMetadata(property.Property, estObligatoire, estRemplie);
                propertiesMetadata.Add(property.Property, propertyMetadata);
            }
            return propertiesMetadata;
        }

        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            // The target side of the three company mappings goes through
            // BeneficiaireEffectifPersonneMorale, while Type maps directly.
            yield return MapProperty(model => model.Type, beneficiairesEffectifs => beneficiairesEffectifs.Type);
            yield return MapProperty(model => model.AutreSocieteRaisonSociale, beneficiairesEffectifs => beneficiairesEffectifs.BeneficiaireEffectifPersonneMorale.RaisonSociale);
            yield return MapProperty(model => model.AutreSocieteSiren, beneficiairesEffectifs => beneficiairesEffectifs.BeneficiaireEffectifPersonneMorale.Siren);
            yield return MapProperty(model => model.AutreSocieteComplementSiret, beneficiairesEffectifs => beneficiairesEffectifs.BeneficiaireEffectifPersonneMorale.ComplementSiret);
        }

        protected override void NotifyPropertyChanged(PropertyMapping propertyMapping, IDemande demande, TiersBeneficiairesEffectifsModel model)
        {
            // Mappings are identified by comparing with the matching model expression; each branch
            // sends the new model value to the gestionnaire, and any other mapping is ignored.
            if (propertyMapping == (Expression<Func<TiersBeneficiairesEffectifsModel, object>>)(m => m.Type))
            {
                // ExecuteGestionnaireAffaireAction runs the lambda against the gestionnaire with
                // the model value captured at call time.
                ExecuteGestionnaireAffaireAction(g => g.GestionBeneficiairesEffectifsModificationType(model.Type));
            }
            else if (propertyMapping == (Expression<Func<TiersBeneficiairesEffectifsModel, object>>)(m => m.AutreSocieteRaisonSociale))
            {
                ExecuteGestionnaireAffaireAction(g => g.GestionBeneficiairesEffectifsModificationInformationAutreSociete(beb => beb.RaisonSociale, model.AutreSocieteRaisonSociale));
            }
            else if (propertyMapping == (Expression<Func<TiersBeneficiairesEffectifsModel, object>>)(m => m.AutreSocieteSiren))
            {
                ExecuteGestionnaireAffaireAction(g => g.GestionBeneficiairesEffectifsModificationInformationAutreSociete(beb => beb.Siren, model.AutreSocieteSiren));
            }
            else if (propertyMapping == (Expression<Func<TiersBeneficiairesEffectifsModel, object>>)(m => m.AutreSocieteComplementSiret))
            {
                ExecuteGestionnaireAffaireAction(g => g.GestionBeneficiairesEffectifsModificationInformationAutreSociete(beb => beb.ComplementSiret, model.AutreSocieteComplementSiret));
            }
        }

        // Private Methods (3) 

        private bool EstObligatoire(PropertyMapping propertyMapping)
        {
            // The type choice is required whatever the current state.
            if (propertyMapping == (Expression<Func<TiersBeneficiairesEffectifsModel, object>>)(m => m.Type))
            {
                return true;
            }
            // Only the other-company case makes the name and Siren required; ComplementSiret is
            // never required.
            if (Model != null && Model.Type == TypeBeneficiairesEffectifs.PasDeBeneficiaireEffectifConnuMaisUneAutreSocieteDetientLaMajorite)
            {
                return propertyMapping == (Expression<Func<TiersBeneficiairesEffectifsModel, object>>)(m => m.AutreSocieteRaisonSociale)
                    || propertyMapping == (Expression<Func<TiersBeneficiairesEffectifsModel, object>>)(m => m.AutreSocieteSiren);
            }

            return false;
        }

        private bool EstObligatoireEtSaisie(PropertyMapping propertyMapping)
        {
            // Delegates to EstObligatoire first, so a field that is not required is never reported
            // as filled.
            if (!EstObligatoire(propertyMapping) || Model == null)
            {
                return false;
            }
            if (propertyMapping == (Expression<Func<TiersBeneficiairesEffectifsModel, object>>)(m => m.Type))
            {
                // A null Type means nothing has been chosen yet.
                return Model.Type != null;
            }
            if (propertyMapping == (Expression<Func<TiersBeneficiairesEffectifsModel, object>>)(m => m.AutreSocieteRaisonSociale))
            {
                return !string.IsNullOrEmpty(Model.AutreSocieteRaisonSociale);
            }
            // Only Siren can reach this line, since EstObligatoire returns true for no mapping
            // other than Type, the company name and Siren.
            return !string.IsNullOrEmpty(Model.AutreSocieteSiren);
        }
        protected override IBeneficiairesEffectifs GetContextForExtraction(IDemande demande)
        {
            // Reads from the gestionnaire's own request and ignores the demande argument; it
            // yields null when no gestionnaire is in progress.
            return AGestionnaireAffaireEnCours ? GestionnaireAffaireEnCours.Demande.Contractant.BeneficiairesEffectifs : null;
        }
        private void TypeBeneficiairesEffectifsChanged()
        {
            // These three properties have no setter, so their change must be raised by hand
            // whenever Model or its Type is reloaded.
            NotifyOfPropertyChange(() => TypeSelectionne);
            NotifyOfPropertyChange(() => PersonnesPhysiquesEnabled);
            NotifyOfPropertyChange(() => ComplementAutreSocieteEnabled);
        }

        #endregion Methods 
    }
}
