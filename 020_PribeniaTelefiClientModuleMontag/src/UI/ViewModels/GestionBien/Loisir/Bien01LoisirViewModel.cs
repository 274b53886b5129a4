using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Caliburn.PresentationFramework;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Module.MontageDossier.Resources;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionBien.Loisir;


namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Loisir
{
    /// <summary>
    /// Le view model de mapping du module.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Normal, ComponentServiceType.FromName)]
    public class Bien01LoisirViewModel : MontageDossierViewModelBase<Bien01LoisirModel>, IRechercheGammeModeleViewModel
    {
        private readonly OutilRechercheGammeModele _rechercheGammeModele;
        private bool _afficherFraisNonTaxes;
        private bool _afficherPTAC;
        /// <summary>
        /// Starts true, so the camping-car layout applies until CompleteViewModelCustom sets the
        /// real kind.
        /// </summary>
        private bool _EstCampingCar = true;
        private bool _DoitSaisirModele;
        private bool _EstCampingCarOuCaravane;
        private bool _estCaravane;
        private bool _estCaravaneOuMobileHome;
        private bool _EstMobileHome;
        private bool _EstNeuf;
        private Pair<int, RechercheGammeModele> _InfoToolTipModeleSelected;
        private BindableCollection<Pair<bool, string>> _ListChoixImmatriculable;
        private BindableCollection<Pair<string, string>> _ListEnergie;
        private BindableCollection<Pair<string, string>> _ListEtatVehicule;
        private BindableCollection<Pair<string, string>> _ListGammes;
        private BindableCollection<IMarque> _ListMarques;
        private BindableCollection<Pair<int, RechercheGammeModele>> _ListModeles;
        private BindableCollection<Pair<string, string>> _ListNatureVehicule;
        private BindableCollection<Pair<string, string>> _ListTypeUsage;
        private bool _ModeleTrouver;
        private bool _PeutChoisirGamme;
        private bool _PeutChoisirModele;
        private bool _PeutAfficherPrixPublic;


        /// <summary>
        /// Initialise une nouvelle instance de la classe.
        /// </summary>
        /// <param name="telefiGlobalContext">Le tele fi global context.</param>
        /// <param name="generalRescueProvider">Le fournisseur du general rescue.</param>
        /// <param name="referentielRepository">Le dépôt du référentiel.</param>
        /// <param name="shellviewModel">Le shell view model.</param>
        /// <param name="montageDossierContext">Le montage dossier contexte.</param>
        /// <param name="converterServices">Le convertisseur de services.</param>
        /// <param name="montageDossierViewModelCustomShutdown">Le custom shutdown des view models : rempli le modelDatabase en fonction du modèle.</param>
        /// <param name="rechercheGammeModele">clase utilitaire pour la recherche gamme / modèle.</param>
        public Bien01LoisirViewModel(ITelefiGlobalContext telefiGlobalContext, ITelefiGeneralRescueProvider generalRescueProvider, IReferentielRepository referentielRepository, IShellViewModel shellviewModel, MontageDossierContext montageDossierContext, ConverterServices converterServices, MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown, OutilRechercheGammeModele rechercheGammeModele)
            : base(telefiGlobalContext, generalRescueProvider, referentielRepository, shellviewModel, montageDossierContext, converterServices, montageDossierViewModelCustomShutdown)
        {
            _rechercheGammeModele = rechercheGammeModele;
        }

        /// <summary>
        /// Permet de afficher le prix public lorsque c'est de l'automobile
        /// </summary>
        public bool PeutAfficherPrixPublic
        {
            get { return _PeutAfficherPrixPublic; }
            set { _PeutAfficherPrixPublic = value; NotifyOfPropertyChange(() => PeutAfficherPrixPublic); }
        }


        /// <summary>
        /// Obtient ou définit une valeur bouléenne indiquant si afficher frais non taxes
        /// </summary>
        public bool AfficherFraisNonTaxes
        {
            get { return _afficherFraisNonTaxes; }
            set
            {
                // Notification is raised only on an actual change, unlike the other flags, which
                // notify on every assignment.
                if (_afficherFraisNonTaxes != value)
                {
                    _afficherFraisNonTaxes = value;
                    NotifyOfPropertyChange(() => AfficherFraisNonTaxes);
                }
            }
        }

        /// <summary>
        /// Obtient ou définit une valeur bouléenne indiquant si afficher PTAC
        /// </summary>
        public bool AfficherPTAC
        {
            get { return _afficherPTAC; }
            set { _afficherPTAC = value; NotifyOfPropertyChange(() => AfficherPTAC); }
        }

        /// <summary>
        /// Obtient une valeur bouléenne indiquant si afficher type usage bien
        /// </summary>
        public bool AfficherTypeUsageBien
        {
            // The usage-type field is never shown on this screen, even though UsageCode is still
            // mapped below.
            get { return false; }
        }
        /// <summary>
        /// Obtient ou définit une valeur bouléenne indiquant si doit saisir le modele
        /// </summary>
        public bool DoitSaisirModele
        {
            get { return _DoitSaisirModele; }
            set { _DoitSaisirModele = value; NotifyOfPropertyChange(() => DoitSaisirModele); }
        }

        protected override EcranValidateurType EcranValidateurType
        {
            get { return EcranValidateurType.Bien01Loisir; }
        }

        /// <summary>
        /// Obtient ou définit de manière logique si la chose est camping car
        /// </summary>
        public bool EstCampingCar
        {
            get { return _EstCampingCar; }
            set { _EstCampingCar = value; NotifyOfPropertyChange(() => EstCampingCar); }
        }

        /// <summary>
        /// Obtient ou définit une valeur bouléenne indiquant si est camping car ou caravane
        /// </summary>
        public bool EstCampingCarOuCaravane
        {
            get { return _EstCampingCarOuCaravane; }
            set { _EstCampingCarOuCaravane = value; NotifyOfPropertyChange(() => EstCampingCarOuCaravane); }
        }

        /// <summary>
        /// Obtient ou définit une valeur bouléenne indiquant si est caravane
        /// </summary>
        public bool EstCaravane
        {
            get { return _estCaravane; }
            set { _estCaravane = value; NotifyOfPropertyChange(() => EstCaravane); }
        }

        /// <summary>
        /// Obtient ou définit une valeur bouléenne indiquant si est caravane ou mobile home
        /// </summary>        
        public bool EstCaravaneOuMobileHome
        {
            get { return _estCaravaneOuMobileHome; }
            set { _estCaravaneOuMobileHome = value; NotifyOfPropertyChange(() => EstCaravaneOuMobileHome); }
        }

        /// <summary>
        /// Obtient ou définit une valeur bouléenne indiquant si est mobile home
        /// </summary>
        public bool EstMobileHome
        {
            get { return _EstMobileHome; }
            set { _EstMobileHome = value; NotifyOfPropertyChange(() => EstMobileHome); }
        }

        /// <summary>
        /// Obtient ou définit une valeur bouléenne indiquant si est neuf
        /// </summary>
        public bool EstNeuf
        {
            get { return _EstNeuf; }
            set { _EstNeuf = value; NotifyOfPropertyChange(() => EstNeuf); }
        }

        /// <summary>
        /// Obtient ou définit les infos info tool tip modele selon
        /// </summary>
        public Pair<int, RechercheGammeModele> InfoToolTipModeleSelected
        {
            get { return _InfoToolTipModeleSelected; }
            set { _InfoToolTipModeleSelected = value; NotifyOfPropertyChange(() => InfoToolTipModeleSelected); }
        }

        /// <summary>
        /// Obtient ou définit la liste choix immatriculable
        /// </summary>
        public BindableCollection<Pair<bool, string>> ListChoixImmatriculable
        {
            get { return _ListChoixImmatriculable; }
            set { _ListChoixImmatriculable = value; NotifyOfPropertyChange(() => ListChoixImmatriculable); }
        }

        /// <summary>
        /// Obtient ou définit la liste énergie
        /// </summary>
        public BindableCollection<Pair<string, string>> ListEnergie
        {
            get { return _ListEnergie; }
            set { _ListEnergie = value; NotifyOfPropertyChange(() => ListEnergie); }
        }

        /// <summary>
        /// Obtient ou définit la liste etat vehicule
        /// </summary>
        public BindableCollection<Pair<string, string>> ListEtatVehicule
        {
            get { return _ListEtatVehicule; }
            set { _ListEtatVehicule = value; NotifyOfPropertyChange(() => ListEtatVehicule); }
        }

        /// <summary>
        /// Obtient ou définit la liste gammes
        /// </summary>
        public BindableCollection<Pair<string, string>> ListGammes
        {
            get { return _ListGammes; }
            set { _ListGammes = value; NotifyOfPropertyChange(() => ListGammes); }
        }

        /// <summary>
        /// Obtient ou définit la liste marques
        /// </summary>
        public BindableCollection<IMarque> ListMarques
        {
            get { return _ListMarques; }
            set { _ListMarques = value; NotifyOfPropertyChange(() => ListMarques); }
        }

        /// <summary>
        /// Obtient ou définit la liste modeles
        /// </summary>
        public BindableCollection<Pair<int, RechercheGammeModele>> ListModeles
        {
            get { return _ListModeles; }
            set { _ListModeles = value; NotifyOfPropertyChange(() => ListModeles); }
        }

        /// <summary>
        /// Obtient ou définit la liste nature vehicule
        /// </summary>
        public BindableCollection<Pair<string, string>> ListNatureVehicule
        {
            get { return _ListNatureVehicule; }
            set { _ListNatureVehicule = value; NotifyOfPropertyChange(() => ListNatureVehicule); }
        }

        /// <summary>
        /// Obtient ou définit la liste type usage
        /// </summary>
        public BindableCollection<Pair<string, string>> ListTypeUsage
        {
            get { return _ListTypeUsage; }
            set { _ListTypeUsage = value; NotifyOfPropertyChange(() => ListTypeUsage); }
        }

        /// <summary>
        /// Obtient ou définit une valeur bouléenne indiquant si modele trouver
        /// </summary>
        public bool ModeleTrouver
        {
            get { return _ModeleTrouver; }
            set { _ModeleTrouver = value; NotifyOfPropertyChange(() => ModeleTrouver); }
        }


        /// <summary>
        /// Obtient ou définit une valeur bouléenne indiquant si peut choisir gamme
        /// </summary>
        public bool PeutChoisirGamme
        {
            get { return _PeutChoisirGamme; }
            set { _PeutChoisirGamme = value; NotifyOfPropertyChange(() => PeutChoisirGamme); }
        }

        /// <summary>
        /// Obtient ou définit une valeur bouléenne indiquant si peut choisir modele
        /// </summary>
        public bool PeutChoisirModele
        {
            get { return _PeutChoisirModele; }
            set { _PeutChoisirModele = value; NotifyOfPropertyChange(() => PeutChoisirModele); }
        }

        /// <summary>
        /// utilitaire de recherche gamme modèle
        /// </summary>
        public OutilRechercheGammeModele RechercheGammeModele
        {
            get { return _rechercheGammeModele; }
        }

        /// <summary>
        /// Interface de décision d'affichage du modele a choisir
        /// </summary>
        public void AfficherGammeModele()
        {
            // Only raises the found flag. The entry and selection rules are not recomputed here.
            ModeleTrouver = true;
        }

        /// <summary>
        /// Interface de reinitialisation de la recherche gamme modèle
        /// </summary>
        public void InitialiseRechercheModele()
        {
            // Resets the typed model text while marking the model as found. DoitSaisirModele is
            // not recomputed here; it only changes on the next CompleteViewModelCustom.
            ModeleTrouver = true;
            Model.ModeleSaisie = string.Empty;
        }

        /// <summary>
        /// Méthode permettant de renseigner les éléments complémentaires du viewmodel.
        /// </summary>
        /// <param name="demande">La demande en cours.</param>
        /// <param name="model">Le model du viewmodel.</param>
        protected override void CompleteViewModelCustom(IDemande demande, Bien01LoisirModel model)
        {
            var refDemande = demande.ReferentielDemande;

            ListEnergie = refDemande.Energies.ToBindableCollection(e => new Pair<string,string>(e.Code, e.Libelle));
            ListEtatVehicule = refDemande.EtatsVehicule.ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));
            ListTypeUsage = refDemande.TypesUsage.ToBindableCollection(t => new Pair<string, string>(t.Code, t.Libelle));
            ListNatureVehicule = refDemande.NaturesBien.ToBindableCollection(n => new Pair<string, string>(n.Code, n.Libelle));

            // Yes/No choice for registrability, paired with the boolean stored in
            // EstImmatriculable.
            ListChoixImmatriculable = new BindableCollection<Pair<bool, string>>();
            ListChoixImmatriculable.Add(new Pair<bool, string>(true, GlobalResources.Oui));
            ListChoixImmatriculable.Add(new Pair<bool, string>(false, GlobalResources.Non));            

            // When the referential offers exactly one nature, it is written into the request so
            // that the kind flags below have a nature to test. With zero or several natures, the
            // request keeps whatever nature it already had.
            if (ListNatureVehicule != null && ListNatureVehicule.Count == 1)
            {
                // une seule nature vehicule : on prend celle là, automatiquement
                demande.Bien.Nature = ReferentielRepository.NatureBiens.Get(ListNatureVehicule[0].First);
            }

            // Each kind flag is recomputed from the request's nature, which the single-entry
            // branch above may just have set, so these lines must run after it. Moving them
            // earlier would compute the flags from the nature as it was before auto-selection.
            EstCaravane = ReferentielRepository.NatureBiens.EstCaravane(demande.Bien.Nature);
            EstCampingCar = ReferentielRepository.NatureBiens.EstCampingCar(demande.Bien.Nature);
            // The combined flags are derived from the single flags set just above, so they must be
            // computed after them.
            EstCampingCarOuCaravane = EstCaravane || EstCampingCar;
            EstMobileHome = ReferentielRepository.NatureBiens.EstMobileHome(demande.Bien.Nature);
            EstCaravaneOuMobileHome = EstCaravane || EstMobileHome;
            // The gross vehicle weight field is shown for caravans, camping cars, and natures the
            // referential classes as light utility vehicles. It stays hidden for mobile homes.
            AfficherPTAC = EstCaravane || EstCampingCar || ReferentielRepository.NatureBiens.EstVehiculeUtilitaireLeger(demande.Bien.Nature);
            EstNeuf = ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule);

            GereListMarques(refDemande);

            // The range/model search runs after the brand list is built and before
            // DoitSaisirModele is computed. The model-entry rule below reads ModeleTrouver, so it
            // sees whatever value this search leaves behind.
            RechercheGammeModele.RechercheGammesModeles(this,demande);

            // Untaxed fees are shown for every kind except mobile homes.
            AfficherFraisNonTaxes = !EstMobileHome;
            // Choosing a range needs all three conditions together: an automobile market, a
            // connected business service, and a new vehicle.
            PeutChoisirGamme = ReferentielRepository.Marches.EstAutomobile(demande.Marche) && EstEnModeConnecteAuServiceMetierTelefi
                               && ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule);
            // The model must be typed freely when any one of these holds: the market is not
            // automobile, the business service is disconnected, the vehicle is used, or no model
            // was found. For example, a new automobile vehicle in connected mode with no model
            // found still gives true.
            DoitSaisirModele = !ReferentielRepository.Marches.EstAutomobile(demande.Marche)
                               || EstEnModeDeconnecteAuServiceMetierTelefi
                               || ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule)
                               || !ModeleTrouver;

            // The model can only be picked when the same conditions that allow choosing a range
            // hold and DoitSaisirModele is false. This means it depends on the value computed
            // just above and must stay after it.
            PeutChoisirModele = ReferentielRepository.Marches.EstAutomobile(demande.Marche)
                                && EstEnModeConnecteAuServiceMetierTelefi
                                && ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule)
                                && !DoitSaisirModele;
            // The public price is always hidden on this screen, whatever the market or vehicle
            // kind.
            PeutAfficherPrixPublic = false;
        }

        /// <summary>
        /// Gere la liste des marques dans les 3 cas possible (panonceau, appel nominal, ou en saisie libre)
        /// </summary>
        /// <param name="referentielDemande"></param>
        private void GereListMarques(IReferentielDemande referentielDemande)
        {
            List<IMarque> listMarques = new List<IMarque>();
            // Panel brands are added before the general brands, so they come first in the list.
            // Either source may be null or empty and is then skipped; if both are, the list is
            // empty but never null. A brand present in both sources appears twice.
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
        /// Récupérer le mapping.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            yield return MapProperty(m => m.DateMiseEnCirculation, d => d.Bien.DateMiseEnCirculation);
            yield return MapProperty(m => m.EnergieCode, d => d.Bien.Energie.Code);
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
            yield return MapProperty(m => m.PTAC, d => d.Bien.Ptac);
            yield return MapProperty(m => m.PuissanceFiscale, d => d.Bien.PuissanceFiscale);
            yield return MapProperty(m => m.UsageCode, d => d.Bien.TypeUsage.Code);
            // This is the only mapping that targets the request itself rather than its vehicle.
            yield return MapProperty(m => m.EstContractantPartage, d => d.EstContractantPartage);
            yield return MapProperty(m => m.ValeurArgus, d => d.Bien.ValeurArgus);         
        }
    }
}
