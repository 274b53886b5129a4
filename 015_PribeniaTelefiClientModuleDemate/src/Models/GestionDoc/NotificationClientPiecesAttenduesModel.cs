/*
 * Groups the expected pieces to show a client: a list of third parties, each carrying its own
 * piece labels, and a separate list of labels tied to no third party. A flag says whether that
 * unlinked list should be shown. It is stored separately, so it does not follow from whether the
 * list is empty or filled.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
	using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
	using Caliburn.ModelFramework;
	using Caliburn.PresentationFramework;
	public class NotificationClientPiecesAttenduesModel : ModelAbstractBase
	{
		public BindableCollection<NotificationClientPiecesAttenduesTiersModel> ListeTiers
		{
			get { return GetValue(ListeTiersProperty); }
			set { SetValue(ListeTiersProperty, value); }
		}
		private static readonly IPropertyDefinition<BindableCollection<NotificationClientPiecesAttenduesTiersModel>>
			ListeTiersProperty = ModelBase.Property<NotificationClientPiecesAttenduesModel, BindableCollection<NotificationClientPiecesAttenduesTiersModel>>(x => x.ListeTiers);

		public BindableCollection<string> ListeLibellePiecesAttenduesNonLiees
		{
			get { return GetValue(ListeLibellePiecesAttenduesNonLieesProperty); }
			set { SetValue(ListeLibellePiecesAttenduesNonLieesProperty, value); }
		}
		private static readonly IPropertyDefinition<BindableCollection<string>>
			ListeLibellePiecesAttenduesNonLieesProperty = ModelBase.Property<NotificationClientPiecesAttenduesModel, BindableCollection<string>>(x => x.ListeLibellePiecesAttenduesNonLiees);

		/// <summary>
		/// Set by the code that fills this model; for example, a list holding two labels stays
		/// marked as hidden while this flag is false.
		/// </summary>
		public bool DoitAfficherPiecesNonLiees
		{
			get { return GetValue(DoitAfficherPiecesNonLieesProperty); }
			set { SetValue(DoitAfficherPiecesNonLieesProperty, value); }
		}
		private static readonly IPropertyDefinition<bool>
			DoitAfficherPiecesNonLieesProperty = ModelBase.Property<NotificationClientPiecesAttenduesModel, bool>(x => x.DoitAfficherPiecesNonLiees);
	}
}
