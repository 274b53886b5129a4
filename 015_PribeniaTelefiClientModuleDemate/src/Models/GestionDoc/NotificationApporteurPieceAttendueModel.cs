/*
 * Describes one expected piece in a notification as five text values: its type, the third party's
 * code and label, a status and a comment. Each property is stored through the base class's
 * GetValue and SetValue, with a static definition that names it by lambda.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
	using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
	using Caliburn.ModelFramework;

	public class NotificationApporteurPieceAttendueModel : ModelAbstractBase
	{
		/// <summary>
		/// Type, Statut and the tiers fields are plain strings, so no set of allowed values is
		/// enforced here.
		/// </summary>
		public string Type
		{
			get { return GetValue(TypeProperty); }
			set { SetValue(TypeProperty, value); }
		}
		private static readonly IPropertyDefinition<string> TypeProperty = ModelBase.Property<NotificationApporteurPieceAttendueModel, string>(x => x.Type);
		public string TiersLibelle
		{
			get { return GetValue(TiersLibelleProperty); }
			set { SetValue(TiersLibelleProperty, value); }
		}
		private static readonly IPropertyDefinition<string> TiersLibelleProperty = ModelBase.Property<NotificationApporteurPieceAttendueModel, string>(x => x.TiersLibelle);
		public string Statut
		{
			get { return GetValue(StatutProperty); }
			set { SetValue(StatutProperty, value); }
		}
		private static readonly IPropertyDefinition<string> StatutProperty = ModelBase.Property<NotificationApporteurPieceAttendueModel, string>(x => x.Statut);
		public string Commentaire
		{
			get { return GetValue(CommentaireProperty); }
			set { SetValue(CommentaireProperty, value); }
		}
		private static readonly IPropertyDefinition<string> CommentaireProperty = ModelBase.Property<NotificationApporteurPieceAttendueModel, string>(x => x.Commentaire);
		/// <summary>
		/// Holds the third party's code beside its label in TiersLibelle; nothing here keeps the
		/// two consistent.
		/// </summary>
		public string TiersCode
		{
			get { return GetValue(TiersCodeProperty); }
			set { SetValue(TiersCodeProperty, value); }
		}
		private static readonly IPropertyDefinition<string> TiersCodeProperty = ModelBase.Property<NotificationApporteurPieceAttendueModel, string>(x => x.TiersCode);
	}
}
