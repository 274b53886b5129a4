/*
 * Holds the anteriority data of one tiers, with three role sub-records that each carry a role
 * label. GetInitialModel reads the Caution, CoContractant and Contractant labels from the roles
 * referential and starts from an empty model. LoadAnterioriteModel then copies a TiersModel's
 * fields in, replaces any missing sub-record with an empty one and stamps the labels onto them.
 * Index, Zindex and Role are plain properties that the owning list fills in.
 */
using System.ComponentModel;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Default)]
    public class AnterioriteViewModel : TelefiViewModelBase<AnterioriteModel>
    {
        private string _libelleCaution;
        private string _libelleCoContractant;
        private string _libelleContractant;
        private IReferentielRepository _referentielRepository;

        public AnterioriteViewModel(IServiceLocator serviceLocator, IReferentielRepository referentielRepository)
               : base(serviceLocator)
        {
            _referentielRepository = referentielRepository;
        }

        /// <summary>
        /// Left empty, so model property changes raise no further notification from this view
        /// model.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Index and Zindex raise no change notification; the list view model's dictionary setter
        /// assigns them.
        /// </summary>
        public int Index { get; set; }

        public string LibelleCaution
        {
            get => _libelleCaution;
            set
            {
                _libelleCaution = value;
                NotifyOfPropertyChange(()=>LibelleCaution);
            }
        }

        
        public string LibelleCoContractant
        {
            get => _libelleCoContractant;
            set
            {
                _libelleCoContractant = value;
                NotifyOfPropertyChange(() => LibelleCoContractant );
            }
        }


        public string LibelleContractant
        {
            get => _libelleContractant;
            set
            {
                _libelleContractant = value;
                NotifyOfPropertyChange(() => LibelleContractant);
            }
        }
        
        /// <summary>
        /// Set by the list view model from the roles referential, or to "Dirigeant" for code DIRI;
        /// otherwise it stays null.
        /// </summary>
        public string Role { get; set; }

        public int Zindex { get; set; }


        public void LoadAnterioriteModel(TiersModel Data)
        {
            Model.AnterioriteRoleCaution = Data.AnterioriteRoleCaution;
            Model.AnterioriteRoleClient = Data.AnterioriteRoleClient;
            Model.AnterioriteRoleCoEmprunteur = Data.AnterioriteRoleCoEmprunteur;
            Model.Role = Data.Role;
            Model.RoleLibelle = Data.RoleLibelle;
            Model.NomEtPrenom = Data.NomEtPrenom;
            
            // Null sub-records are replaced so the RoleLibelle assignments below cannot hit a null
            // reference; a tiers with no AnterioriteRoleCaution still gets an empty record
            // labelled with LibelleCaution.
            if (Model.AnterioriteRoleCaution == null)
            {
                Model.AnterioriteRoleCaution = new DonneesAnterioriteModel();
            }

            if (Model.AnterioriteRoleClient == null)
            {
                Model.AnterioriteRoleClient = new DonneesAnterioriteModel();
            }

            if (Model.AnterioriteRoleCoEmprunteur == null)
            {
                Model.AnterioriteRoleCoEmprunteur = new DonneesAnterioriteModel();
            }

            // The labels are those set in GetInitialModel and are still null if it has not run for
            // this instance. AnterioriteRoleClient takes LibelleContractant, and
            // AnterioriteRoleCoEmprunteur takes LibelleCoContractant.
            Model.AnterioriteRoleCaution.RoleLibelle = LibelleCaution;
            Model.AnterioriteRoleClient.RoleLibelle = LibelleContractant;
            Model.AnterioriteRoleCoEmprunteur.RoleLibelle = LibelleCoContractant;
        }

        protected override AnterioriteModel GetInitialModel()
        {
            // Each label setter raises its own change notification before the fresh empty model is
            // returned.
            LibelleCaution = _referentielRepository.RolesTiers.Caution.Libelle;
            LibelleCoContractant = _referentielRepository.RolesTiers.CoContractant.Libelle;
            LibelleContractant = _referentielRepository.RolesTiers.Contractant.Libelle;

            return new AnterioriteModel();
        }
    }
}
