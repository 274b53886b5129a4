/*
 * Drives an edit screen for a vehicle asset on a request: it fills the pick lists from the
 * request's reference data, derives flags that decide whether a range or a model may be picked
 * from a list or must be typed in, and maps the screen model's fields onto the request's asset.
 * CompleteViewModelCustom sets these values in a fixed order, because ModeleTrouver feeds
 * DoitSaisirModele, which in turn feeds PeutChoisirModele. The range and model search is handed to
 * an injected OutilRechercheGammeModele, which gets this instance and the request.
 */
using System.Collections.Generic;
using System.Linq;
using Caliburn.ModelFramework.PresentationFramework;
using Caliburn.PresentationFramework;
using Caliburn.PresentationFramework.Conventions;
using Caliburn.PresentationFramework.Filters;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Converter;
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
using Pribenia.Telefi.Client.Module.MontageDossier.Resources;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionBien.Moto;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun;
using Pribenia.Telefi.Common;
using Common.Logging;
using NotifyCollectionChangedAction = System.Collections.Specialized.NotifyCollectionChangedAction;
using NotifyCollectionChangedEventArgs = System.Collections.Specialized.NotifyCollectionChangedEventArgs;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Moto
{
    /// <summary>
    /// Registered as transient, so each resolution is meant to yield its own instance with its own
    /// lists and flags.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient)]
    public class Bien01MotoViewModel : MontageDossierViewModelBase<Bien01MotoModel>, IRechercheGammeModeleViewModel
    {
        #region Attributs
        /// <summary>
        /// Starts true, so until CompleteViewModelCustom runs the screen behaves as if the model
        /// had been found.
        /// </summary>
        private bool _ModeleTrouver = true;


        /// <summary>
        /// Held for the lifetime of the view model and exposed through RechercheGammeModele;
        /// CompleteViewModelCustom calls it with this instance as the
        /// IRechercheGammeModeleViewModel.
        /// </summary>
        private readonly OutilRechercheGammeModele _rechercheGammeModele;
        private bool _DoitSaisirModele;
        private bool _estCaravaneOuMobileHome;
        private bool _EstNeuf;
        private Pair<int, RechercheGammeModele> _InfoToolTipModeleSelected;
        private BindableCollection<Pair<bool, string>> _ListChoixImmatriculable;
        private BindableCollection<Pair<string, string>> _ListEtatVehicule;
        private BindableCollection<Pair<string, string>> _ListGammes;
        private BindableCollection<IMarque> _ListMarques;
        private BindableCollection<Pair<int, RechercheGammeModele>> _ListModeles;
        private BindableCollection<Pair<string, string>> _ListNatureVehicule;
        private BindableCollection<Pair<string, string>> _ListTypeUsage;
        private bool _PeutChoisirGamme;
        private bool _PeutChoisirModele;
        #endregion Attributs
        /// <summary>
        /// Every dependency except the search tool goes to the base class; the tool is only kept
        /// locally.
        /// </summary>
        public Bien01MotoViewModel(
            ITelefiGlobalContext telefiGlobalContext
            , ITelefiGeneralRescueProvider generalRescueProvider
            , IReferentielRepository referentielRepository
            , IShellViewModel shellviewModel
            , MontageDossierContext montageDossierContext
            , ConverterServices converterServices
            , MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown
            , OutilRechercheGammeModele rechercheGammeModele
        )
            : base(telefiGlobalContext,
                generalRescueProvider, referentielRepository,
                shellviewModel, montageDossierContext, converterServices, montageDossierViewModelCustomShutdown)
        {
            _rechercheGammeModele = rechercheGammeModele;
        }

        #region Proprietés
        /// <summary>
        /// Constant flags the view binds to: untaxed fees are always shown and the usage type is
        /// always hidden on this screen.
        /// </summary>
        public bool AfficherFraisNonTaxes => true;
        public bool AfficherTypeUsageBien => false;
        /// <summary>
        /// Like the other setters here, it raises the change notification on every assignment, even
        /// when the value is unchanged.
        /// </summary>
        public bool DoitSaisirModele
        {
            get => _DoitSaisirModele;
            set
            {
                _DoitSaisirModele = value;
                NotifyOfPropertyChange(() => DoitSaisirModele);
            }
        }

        #region EcranValidateurInfo
        /// <summary>
        /// Identifies this screen to the validation machinery, which selects the screen's rules
        /// from this value.
        /// </summary>
        protected override EcranValidateurType EcranValidateurType
        {
            get { return EcranValidateurType.Bien01Moto; }
        }
        #endregion EcranValidateurInfo
        
        public bool EstCaravaneOuMobileHome
        {
            get => _estCaravaneOuMobileHome;
            set
            {
                _estCaravaneOuMobileHome = value;
                NotifyOfPropertyChange(() => EstCaravaneOuMobileHome);
            }
        }
        public bool EstNeuf
        {
            get => _EstNeuf;
            set
            {
                _EstNeuf = value;
                NotifyOfPropertyChange(() => EstNeuf);
            }
        }
        public Pair<int, RechercheGammeModele> InfoToolTipModeleSelected
        {
            get => _InfoToolTipModeleSelected;
            set
            {
                _InfoToolTipModeleSelected = value;
                NotifyOfPropertyChange(() => InfoToolTipModeleSelected);
            }
        }
        /// <summary>
        /// Each entry pairs the stored boolean with its display label; CompleteViewModelCustom
        /// fills it with true then false.
        /// </summary>
        public BindableCollection<Pair<bool, string>> ListChoixImmatriculable
        {
            get => _ListChoixImmatriculable;
            set
            {
                _ListChoixImmatriculable = value;
                NotifyOfPropertyChange(() => ListChoixImmatriculable);
            }
        }
        public BindableCollection<Pair<string, string>> ListEtatVehicule
        {
            get => _ListEtatVehicule;
            set
            {
                _ListEtatVehicule = value;
                NotifyOfPropertyChange(() => ListEtatVehicule);
            }
        }

        public BindableCollection<Pair<string, string>> ListGammes
        {
            get => _ListGammes;
            set
            {
                _ListGammes = value;
                NotifyOfPropertyChange(() => ListGammes);
            }
        }

        public BindableCollection<IMarque> ListMarques
        {
            get => _ListMarques;
            set
            {
                _ListMarques = value;
                NotifyOfPropertyChange(() => ListMarques);
            }
        }

        public BindableCollection<Pair<int, RechercheGammeModele>> ListModeles
        {
            get => _ListModeles;
            set
            {
                _ListModeles = value;
                NotifyOfPropertyChange(() => ListModeles);
            }
        }
        public BindableCollection<Pair<string, string>> ListNatureVehicule
        {
            get => _ListNatureVehicule;
            set
            {
                _ListNatureVehicule = value;
                NotifyOfPropertyChange(() => ListNatureVehicule);
            }
        }

        public BindableCollection<Pair<string, string>> ListTypeUsage
        {
            get => _ListTypeUsage;
            set
            {
                _ListTypeUsage = value;
                NotifyOfPropertyChange(() => ListTypeUsage);
            }
        }
        public bool ModeleTrouver
        {
            get => _ModeleTrouver;
            set
            {
                _ModeleTrouver = value;
                NotifyOfPropertyChange(() => ModeleTrouver);
            }
        }
        public bool PeutChoisirGamme
        {
            get => _PeutChoisirGamme;
            set
            {
                _PeutChoisirGamme = value;
                NotifyOfPropertyChange(() => PeutChoisirGamme);
            }
        }
        public bool PeutChoisirModele
        {
            get => _PeutChoisirModele;
            set
            {
                _PeutChoisirModele = value;
                NotifyOfPropertyChange(() => PeutChoisirModele);
            }
        }

        public OutilRechercheGammeModele RechercheGammeModele => _rechercheGammeModele;
        #endregion Proprietés

        #region Methodes
        /// <summary>
        /// Only restores ModeleTrouver; DoitSaisirModele and PeutChoisirModele keep the values
        /// computed in CompleteViewModelCustom.
        /// </summary>
        public void AfficherGammeModele()
        {
            ModeleTrouver = true;
        }

        /// <summary>
        /// Also empties the typed model text, which GetMapping ties to the asset's ModeleSaisi, so
        /// a new search starts from a blank entry.
        /// </summary>
        public void InitialiseRechercheModele()
        {
            ModeleTrouver = true;
            Model.ModeleSaisie = string.Empty;
        }

        #region Setting Initial Values
        /// <summary>
        /// Builds the lists first, may fix the asset's nature, then computes the flags; later steps
        /// read values set by earlier ones, so reordering changes the results.
        /// </summary>
        protected override void CompleteViewModelCustom(IDemande demande, Bien01MotoModel model)
        {
            IReferentielDemande referentielDemande = demande.ReferentielDemande;
            // Each reference entry becomes a (Code, Libelle) pair, the code being the value the
            // model stores and the label the text shown.
            ListEtatVehicule = referentielDemande.EtatsVehicule.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));
            ListTypeUsage = referentielDemande.TypesUsage.ToBindableCollection(t => new Pair<string, string>(t.Code, t.Libelle));
            ListNatureVehicule = referentielDemande.NaturesBien.ToBindableCollection(n => new Pair<string, string>(n.Code, n.Libelle));
            ListChoixImmatriculable = new BindableCollection<Pair<bool, string>>();

            ListChoixImmatriculable.Add(new Pair<bool, string>(true, GlobalResources.Oui));
            ListChoixImmatriculable.Add(new Pair<bool, string>(false, GlobalResources.Non));

            // With a single offered nature the request's asset takes it outright; for example a
            // sole entry with code "X" sets Nature to NatureBiens.Get("X"). This must run before
            // the caravan check on Nature below.
            if (ListNatureVehicule != null && ListNatureVehicule.Count == 1)
            {
                demande.Bien.Nature = ReferentielRepository.NatureBiens.Get(ListNatureVehicule[0].First);
            }

            GereListMarques(referentielDemande);
            // Derived from the asset's current vehicle state, not from the screen model.
            EstNeuf = ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule);

            EstCaravaneOuMobileHome = ReferentielRepository.NatureBiens.EstCaravane(demande.Bien.Nature) || ReferentielRepository.NatureBiens.EstMobileHome(demande.Bien.Nature);
            // False whenever the vehicle is not new. For a new vehicle it is true when there is no
            // reference model, and otherwise true unless the repository reports the brand, range
            // and model combination as not found.
            ModeleTrouver = EstNeuf && (!demande.Bien.AModeleReferentiel || (demande.Bien.AModeleReferentiel && !ReferentielRepository.Modeles.EstModeleNonTrouver(demande.Bien.Marque, demande.Bien.Gamme, demande.Bien.Modele)));
            // Called after ModeleTrouver is set and before the choice flags are computed.
            RechercheGammeModele.RechercheGammesModeles(this,demande);
            
            // Range picking needs all three: automobile market, connected mode and a new vehicle;
            // any one false disables it.
            PeutChoisirGamme = ReferentielRepository.Marches.EstAutomobile(demande.Marche)
                && EstEnModeConnecteAuServiceMetierTelefi
                && ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule);

            // Typing is forced if any one holds. Automobile market, connected, new and model found
            // gives false; a used vehicle alone gives true. Used is checked with its own
            // EstOccassion test, so a state that is neither new nor used does not force typing by
            // that clause.
            DoitSaisirModele = !ReferentielRepository.Marches.EstAutomobile(demande.Marche)
                || EstEnModeDeconnecteAuServiceMetierTelefi
                || ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule)
                || !ModeleTrouver;

            // Picking from the model list needs the same three conditions as PeutChoisirGamme,
            // plus a false DoitSaisirModele. This line must therefore stay after DoitSaisirModele is
            // computed, or it reads the previous value.
            PeutChoisirModele = ReferentielRepository.Marches.EstAutomobile(demande.Marche)
                && EstEnModeConnecteAuServiceMetierTelefi
                && ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule)
                && !DoitSaisirModele;
        }

        /// <summary>
        /// Concatenates the panel brands first, then the general brands, with no duplicate removal:
        /// a brand present in both lists appears twice. If both are null or empty the result is an
        /// empty collection, never null.
        /// </summary>
        private void GereListMarques(IReferentielDemande referentielDemande)
        {
            List<IMarque> marques = new List<IMarque>();

            if (!referentielDemande.MarquesPanonceau.IsNullOrEmpty())
            {
                marques.AddRange(referentielDemande.MarquesPanonceau);
            }
            if (!referentielDemande.Marques.IsNullOrEmpty())
            {
                marques.AddRange(referentielDemande.Marques);
            }

            ListMarques = new BindableCollection<IMarque>(marques);
        }
        #endregion Setting Initial Values

        /// <summary>
        /// Lazily yields fourteen pairs, each linking a screen model property to a path on the
        /// request's asset. Some targets go through nested objects, such as Marque, EtatVehicule,
        /// Nature and TypeUsage followed by Code. The typed model text maps to ModeleSaisi.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            yield return MapProperty(m => m.Cylindree, d => d.Bien.Cylindree);
            yield return MapProperty(m => m.DateMiseEnCirculation, d => d.Bien.DateMiseEnCirculation);
            yield return MapProperty(m => m.EstImmatriculable, d => d.Bien.Immatriculable);
            yield return MapProperty(m => m.EtatCode, d => d.Bien.EtatVehicule.Code);
            yield return MapProperty(m => m.FraisNonTaxes, d => d.Bien.FraisNonTaxes);
            yield return MapProperty(m => m.GarantieConcessionnaire, d => d.Bien.GarantieConcessionnaire);
            yield return MapProperty(m => m.GarantieConstructeur, d => d.Bien.GarantieConstructeur);
            yield return MapProperty(m => m.KilometrageCompteur, d => d.Bien.KilometrageCompteur);
            yield return MapProperty(m => m.MarqueCode, d => d.Bien.Marque.Code);
            yield return MapProperty(m => m.ModeleSaisie, d => d.Bien.ModeleSaisi);
            yield return MapProperty(m => m.MontantPrixAchatTTC, d => d.Bien.MontantPrixAchatTTC);
            yield return MapProperty(m => m.NatureCode, d => d.Bien.Nature.Code);
            yield return MapProperty(m => m.UsageCode, d => d.Bien.TypeUsage.Code);
            yield return MapProperty(m => m.ValeurArgus, d => d.Bien.ValeurArgus);
    
        }
        #endregion Methodes
    }
}
