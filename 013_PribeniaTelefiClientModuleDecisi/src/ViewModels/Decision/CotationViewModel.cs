/*
 * Holds the cotation data of one party for the cotation list: LoadAnterioriteModel copies the
 * party's fichage codes, cotation details, role code and name into the model, while Index, Zindex
 * and the Role label are set by the list that creates it.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;
using System.ComponentModel;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
	[InversionOfControlComponent]
	public class CotationViewModel : TelefiViewModelBase<CotationModel>
	{
        private IReferentielRepository _referentielRepository;
		public CotationViewModel(IServiceLocator serviceLocator, IReferentielRepository referentielRepository) : base(serviceLocator)
		{
            _referentielRepository = referentielRepository;
        }
        /// <summary>
        /// Starts from an empty CotationModel; the party data arrives later through
        /// LoadAnterioriteModel.
        /// </summary>
        protected override CotationModel GetInitialModel()
        {
            return new CotationModel();
        }

        public int Zindex { get; set; }

        public int Index { get; set; }

        /// <summary>
        /// Display label of the role, set by the list from the referential, unlike Model.Role,
        /// which holds the role code.
        /// </summary>
        public string Role { get; set; }

        /// <summary>
        /// Model changes need no reaction here, so the handler is left empty.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Copies field by field, so a field added to TiersModel stays out of the cotation until it
        /// is copied here too.
        /// </summary>
        public void LoadAnterioriteModel(TiersModel Data)
        {
            Model.CodeFichageFBEN = Data.CodeFichageFBEN;
            Model.CodeFichageFBES = Data.CodeFichageFBES;
            Model.CodeFichageFCCN = Data.CodeFichageFCCN;
            Model.CodeFichageFCCS = Data.CodeFichageFCCS;
            Model.CodeFichageFICP = Data.CodeFichageFICP;
            Model.CodeFichageORT = Data.CodeFichageORT;
            Model.CodeFichageWDC = Data.CodeFichageWDC;
            Model.DetailCotationFCCNom = Data.DetailCotationFCCNom;
            Model.DetailCotationFCCSiret = Data.DetailCotationFCCSiret;
            Model.DetailCotationFICP = Data.DetailCotationFICP;
            Model.DetailCotationORT = Data.DetailCotationORT;
            Model.Role = Data.Role;
            Model.RoleLibelle = Data.RoleLibelle;
            Model.NomEtPrenom = Data.NomEtPrenom;
        }       
    }
}
