/*
 * Gathers the state of a notification form: sender and recipient addresses, subject, header and
 * footer text, the expected pieces to list, and the mail history with a single history entry.
 * Flags record whether the mail was found in the history, whether the history view is visible and
 * whether sending is allowed; the model only stores these and computes none of them. Every
 * property goes through GetValue and SetValue with a static definition placed after it. Static
 * initializers run in textual order before the class is first used, so placing a definition after
 * its property is harmless.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
	using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
	using Pribenia.Telefi.Client.Interfaces;
	using Caliburn.ModelFramework;
	using Caliburn.PresentationFramework;
	public class NotificationApporteurModel : ModelAbstractBase
	{
		public string AdresseExpediteur
		{
			get { return GetValue(AdresseExpediteurProperty); }
			set { SetValue(AdresseExpediteurProperty, value); }
		}
		private static readonly IPropertyDefinition<string> AdresseExpediteurProperty = ModelBase.Property<NotificationApporteurModel, string>(x => x.AdresseExpediteur);
		/// <summary>
		/// Recipient and copy lists are single strings; how several addresses are separated or
		/// split is left to the code that fills and reads them.
		/// </summary>
		public string AdressesDestinatairesCopie
		{
			get { return GetValue(AdressesDestinatairesCopieProperty); }
			set { SetValue(AdressesDestinatairesCopieProperty, value); }
		}
		private static readonly IPropertyDefinition<string> AdressesDestinatairesCopieProperty = ModelBase.Property<NotificationApporteurModel, string>(x => x.AdressesDestinatairesCopie);
		public string AdressesDestinataires
		{
			get { return GetValue(AdressesDestinatairesProperty); }
			set { SetValue(AdressesDestinatairesProperty, value); }
		}
		private static readonly IPropertyDefinition<string> AdressesDestinatairesProperty = ModelBase.Property<NotificationApporteurModel, string>(x => x.AdressesDestinataires);
		/// <summary>
		/// Valeur indiquant si le mail a été trouvé dans l'historique
		/// </summary>
		public bool AHistoriqueMail
		{
			get { return GetValue(AHistoriqueMailProperty); }
			set { SetValue(AHistoriqueMailProperty, value); }
		}
		private static readonly IPropertyDefinition<bool> AHistoriqueMailProperty = ModelBase.Property<NotificationApporteurModel, bool>(x => x.AHistoriqueMail);
		public string Entete
		{
			get { return GetValue(EnteteProperty); }
			set { SetValue(EnteteProperty, value); }
		}
		private static readonly IPropertyDefinition<string> EnteteProperty = ModelBase.Property<NotificationApporteurModel, string>(x => x.Entete);
		/// <summary>
		/// Valeur indiquant si la vue historique mail est visible
		/// </summary>
		public bool EstVisible
		{
			get { return GetValue(EstVisibleProperty); }
			set { SetValue(EstVisibleProperty, value); }
		}
		private static readonly IPropertyDefinition<bool> EstVisibleProperty = ModelBase.Property<NotificationApporteurModel, bool>(x => x.EstVisible);
		/// <summary>
		/// History entries for this notification; as a BindableCollection, adding or removing
		/// entries notifies bound views without replacing the property itself.
		/// </summary>
		public BindableCollection<NotificationApporteurHistoriqueModel> NotificationApporteurHistoriqueListModel
		{
			get { return GetValue(NotificationApporteurHistoriqueListModelProperty); }
			set { SetValue(NotificationApporteurHistoriqueListModelProperty, value); }
		}
		private static readonly IPropertyDefinition<BindableCollection<NotificationApporteurHistoriqueModel>> NotificationApporteurHistoriqueListModelProperty = ModelBase.Property<NotificationApporteurModel, BindableCollection<NotificationApporteurHistoriqueModel>>(x => x.NotificationApporteurHistoriqueListModel);
		/// <summary>
		/// Shares its name with its type; in type positions such as the generic arguments below, C#
		/// still resolves the name to the class. Nothing here ties this single entry to one held in
		/// the history collection.
		/// </summary>
		public NotificationApporteurHistoriqueModel NotificationApporteurHistoriqueModel
		{
			get { return GetValue(NotificationApporteurHistoriqueModelProperty); }
			set { SetValue(NotificationApporteurHistoriqueModelProperty, value); }
		}
		private static readonly IPropertyDefinition<NotificationApporteurHistoriqueModel> NotificationApporteurHistoriqueModelProperty = ModelBase.Property<NotificationApporteurModel, NotificationApporteurHistoriqueModel>(x => x.NotificationApporteurHistoriqueModel);
		public string Objet
		{
			get { return GetValue(ObjetProperty); }
			set { SetValue(ObjetProperty, value); }
		}
		private static readonly IPropertyDefinition<string> ObjetProperty = ModelBase.Property<NotificationApporteurModel, string>(x => x.Objet);
		/// <summary>
		/// Stored, not derived: setting addresses or pieces does not change it, so the code that
		/// fills the form must set it as well.
		/// </summary>
		public bool PeutEnvoyerMail
		{
			get { return GetValue(PeutEnvoyerMailProperty); }
			set { SetValue(PeutEnvoyerMailProperty, value); }
		}
		private static readonly IPropertyDefinition<bool> PeutEnvoyerMailProperty = ModelBase.Property<NotificationApporteurModel, bool>(x => x.PeutEnvoyerMail);
		/// <summary>
		/// Expected pieces for this notification, each carrying a type, a third party's code and
		/// label, a status and a comment.
		/// </summary>
		public BindableCollection<NotificationApporteurPieceAttendueModel> PiecesAttendues
		{
			get { return GetValue(PiecesAttenduesProperty); }
			set { SetValue(PiecesAttenduesProperty, value); }
		}
		private static readonly IPropertyDefinition<BindableCollection<NotificationApporteurPieceAttendueModel>> PiecesAttenduesProperty = ModelBase.Property<NotificationApporteurModel, BindableCollection<NotificationApporteurPieceAttendueModel>>(x => x.PiecesAttendues);
		public string Pied
		{
			get { return GetValue(PiedProperty); }
			set { SetValue(PiedProperty, value); }
		}
		private static readonly IPropertyDefinition<string> PiedProperty = ModelBase.Property<NotificationApporteurModel, string>(x => x.Pied);
	}
}
