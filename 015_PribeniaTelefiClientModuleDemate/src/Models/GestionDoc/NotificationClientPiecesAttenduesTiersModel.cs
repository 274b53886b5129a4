/*
 * Pairs a third party's name with the labels of the pieces expected from it, both held through the
 * base class's GetValue and SetValue. Instances make up ListeTiers in
 * NotificationClientPiecesAttenduesModel.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
	using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
	using Caliburn.ModelFramework;
	using Caliburn.PresentationFramework;
	public class NotificationClientPiecesAttenduesTiersModel : ModelAbstractBase
	{
		public string Denomination
		{
			get { return GetValue(DenominationProperty); }
			set { SetValue(DenominationProperty, value); }
		}
		private static readonly IPropertyDefinition<string> DenominationProperty = ModelBase.Property<NotificationClientPiecesAttenduesTiersModel, string>(x => x.Denomination);
		/// <summary>
		/// Labels are plain strings with no link back to a piece model, so any duplicates or
		/// ordering are whatever the filling code provides.
		/// </summary>
		public BindableCollection<string> ListeLibellePiecesAttendues
		{
			get { return GetValue(ListeLibellePiecesAttenduesProperty); }
			set { SetValue(ListeLibellePiecesAttenduesProperty, value); }
		}
		private static readonly IPropertyDefinition<BindableCollection<string>>
			ListeLibellePiecesAttenduesProperty = ModelBase.Property<NotificationClientPiecesAttenduesTiersModel, BindableCollection<string>>(x => x.ListeLibellePiecesAttendues);
	}
}
