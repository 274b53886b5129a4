/*
 * Holds the state of a client notification panel: its list of mails, the selected one, a previewed
 * reminder mail and an extra comment to add to that reminder. Boolean flags decide which zones
 * show (access generation, reminder, preview, history) and which actions are allowed. They are
 * independent stored values, so changing Emails or EmailSelectionne updates none of them, and the
 * code that loads the panel must set each one. All values pass through the base class's GetValue
 * and SetValue, keyed by static definitions built from lambdas.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
	using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
	using Pribenia.Telefi.Client.Interfaces;
	using Caliburn.ModelFramework;
	using Caliburn.PresentationFramework;
	public class NotificationClientModel : ModelAbstractBase
	{
		/// <summary>
		/// Set separately from Emails; an empty or unset list does not clear this flag by itself.
		/// </summary>
		public bool AEmail
		{
			get { return GetValue(AEmailProperty); }
			set { SetValue(AEmailProperty, value); }
		}
		private static readonly IPropertyDefinition<bool> AEmailProperty = ModelBase.Property<NotificationClientModel, bool>(x => x.AEmail);
		/// <summary>
		/// Same type as the list entries but a separate slot, so the previewed reminder need not
		/// belong to Emails.
		/// </summary>
		public NotificationClientEmailModel EmailRelancePrevisualise
		{
			get { return GetValue(EmailRelancePrevisualiseProperty); }
			set { SetValue(EmailRelancePrevisualiseProperty, value); }
		}
		private static readonly IPropertyDefinition<NotificationClientEmailModel> EmailRelancePrevisualiseProperty = ModelBase.Property<NotificationClientModel, NotificationClientEmailModel>(x => x.EmailRelancePrevisualise);
		/// <summary>
		/// Nothing checks that the selected mail is one of Emails; it can hold any
		/// NotificationClientEmailModel or stay unset.
		/// </summary>
		public NotificationClientEmailModel EmailSelectionne
		{
			get { return GetValue(EmailSelectionneProperty); }
			set { SetValue(EmailSelectionneProperty, value); }
		}
		private static readonly IPropertyDefinition<NotificationClientEmailModel> EmailSelectionneProperty = ModelBase.Property<NotificationClientModel, NotificationClientEmailModel>(x => x.EmailSelectionne);
		public BindableCollection<NotificationClientEmailModel> Emails
		{
			get { return GetValue(EmailsProperty); }
			set { SetValue(EmailsProperty, value); }
		}
		private static readonly IPropertyDefinition<BindableCollection<NotificationClientEmailModel>> EmailsProperty = ModelBase.Property<NotificationClientModel, BindableCollection<NotificationClientEmailModel>>(x => x.Emails);
		/// <summary>
		/// EstActif and EstVisible are two separate flags, so the panel can be visible yet
		/// inactive, or the reverse, depending on how they are set.
		/// </summary>
		public bool EstActif
		{
			get { return GetValue(EstActifProperty); }
			set { SetValue(EstActifProperty, value); }
		}
		private static readonly IPropertyDefinition<bool> EstActifProperty = ModelBase.Property<NotificationClientModel, bool>(x => x.EstActif);
		public bool EstVisible
		{
			get { return GetValue(EstVisibleProperty); }
			set { SetValue(EstVisibleProperty, value); }
		}
		private static readonly IPropertyDefinition<bool> EstVisibleProperty = ModelBase.Property<NotificationClientModel, bool>(x => x.EstVisible);
		/// <summary>
		/// Valeur du commentaire à ajouter en plus dans l'email de relance
		/// </summary>
		public string MailRelanceCommentaire
		{
			get { return GetValue(MailRelanceCommentaireProperty); }
			set { SetValue(MailRelanceCommentaireProperty, value); }
		}
		/// <summary>
		/// Plain text; nothing in this model limits its length or rejects an empty comment.
		/// </summary>
		private static readonly IPropertyDefinition<string> MailRelanceCommentaireProperty = ModelBase.Property<NotificationClientModel, string>(x => x.MailRelanceCommentaire);
		/// <summary>
		/// Valeur indiquant si le mail de relance peut être envoyé
		/// </summary>
		public bool PeutEnvoyerMailRelance
		{
			get { return GetValue(PeutEnvoyerMailRelanceProperty); }
			set { SetValue(PeutEnvoyerMailRelanceProperty, value); }
		}
		private static readonly IPropertyDefinition<bool> PeutEnvoyerMailRelanceProperty = ModelBase.Property<NotificationClientModel, bool>(x => x.PeutEnvoyerMailRelance);
		/// <summary>
		/// Valeur indiquant si l'espace Client peut être généré
		/// </summary>
		public bool PeutGenererEspaceClient
		{
			get { return GetValue(PeutGenererEspaceClientProperty); }
			set { SetValue(PeutGenererEspaceClientProperty, value); }
		}
		/// <summary>
		/// PeutEnvoyerMailRelance and PeutGenererEspaceClient only store permission; the code that
		/// triggers sending or generation must read them, since nothing here checks them.
		/// </summary>
		private static readonly IPropertyDefinition<bool> PeutGenererEspaceClientProperty = ModelBase.Property<NotificationClientModel, bool>(x => x.PeutGenererEspaceClient);
		/// <summary>
		/// Valeur indiquant si la partie génération de l'accès dépôt client est visible
		/// </summary>
		public bool ZoneGenererAccesDepotClientEstVisible
		{
			get { return GetValue(ZoneGenererAccesDepotClientEstVisibleProperty); }
			set { SetValue(ZoneGenererAccesDepotClientEstVisibleProperty, value); }
		}
		/// <summary>
		/// The four zone flags are set one by one and nothing makes them exclusive, so several
		/// zones may be visible at once.
		/// </summary>
		private static readonly IPropertyDefinition<bool> ZoneGenererAccesDepotClientEstVisibleProperty = ModelBase.Property<NotificationClientModel, bool>(x => x.ZoneGenererAccesDepotClientEstVisible);
		/// <summary>
		/// Valeur indiquant si la partie mail de relance client est visible
		/// </summary>
		public bool ZoneMailRelanceClientEstVisible
		{
			get { return GetValue(ZoneMailRelanceClientEstVisibleProperty); }
			set { SetValue(ZoneMailRelanceClientEstVisibleProperty, value); }
		}
		private static readonly IPropertyDefinition<bool> ZoneMailRelanceClientEstVisibleProperty = ModelBase.Property<NotificationClientModel, bool>(x => x.ZoneMailRelanceClientEstVisible);
		/// <summary>
		/// Valeur indiquant si la partie prévisualisation du mail de relance client est visible
		/// </summary>
		public bool PrevisualisationMailRelanceEstVisible
		{
			get { return GetValue(PrevisualisationMailRelanceEstVisibleProperty); }
			set { SetValue(PrevisualisationMailRelanceEstVisibleProperty, value); }
		}
		private static readonly IPropertyDefinition<bool> PrevisualisationMailRelanceEstVisibleProperty = ModelBase.Property<NotificationClientModel, bool>(x => x.PrevisualisationMailRelanceEstVisible);
		/// <summary>
		/// Valeur indiquant si la partie historique mail est visible
		/// </summary>
		public bool HistoriqueMailEstVisible
		{
			get { return GetValue(HistoriqueMailEstVisibleProperty); }
			set { SetValue(HistoriqueMailEstVisibleProperty, value); }
		}
		private static readonly IPropertyDefinition<bool> HistoriqueMailEstVisibleProperty = ModelBase.Property<NotificationClientModel, bool>(x => x.HistoriqueMailEstVisible);
	}
}
