/*
 * Holds one entry of a sent-notification history as bindable values: the mail body, send date,
 * sender, recipient, subject, writer and expected-piece count, all held as text, plus a selection
 * flag. Each public property reads and writes through the base class's GetValue and SetValue,
 * keyed by a static definition declared just below it, so the class declares no instance fields.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
	using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
	using Caliburn.ModelFramework;

	public class NotificationApporteurHistoriqueModel : ModelAbstractBase
	{
		public string CorpsMail
		{
			get { return GetValue(CorpsMailProperty); }
			set { SetValue(CorpsMailProperty, value); }
		}
		/// <summary>
		/// Built once for the class from a lambda that names the property, so renaming CorpsMail
		/// keeps the definition in step; the type argument must match the property's string type or
		/// the accessor pair won't compile.
		/// </summary>
		private static readonly IPropertyDefinition<string> CorpsMailProperty = ModelBase.Property<NotificationApporteurHistoriqueModel, string>(x => x.CorpsMail);
		public string DateEnvoi
		{
			get { return GetValue(DateEnvoiProperty); }
			set { SetValue(DateEnvoiProperty, value); }
		}
		/// <summary>
		/// Kept as text rather than a date, so any formatting comes from the code that sets it;
		/// nothing here parses or checks it.
		/// </summary>
		private static readonly IPropertyDefinition<string> DateEnvoiProperty = ModelBase.Property<NotificationApporteurHistoriqueModel, string>(x => x.DateEnvoi);
		public string Expediteur
		{
			get { return GetValue(ExpediteurProperty); }
			set { SetValue(ExpediteurProperty, value); }
		}
		private static readonly IPropertyDefinition<string> ExpediteurProperty = ModelBase.Property<NotificationApporteurHistoriqueModel, string>(x => x.Expediteur);
		public string Destinataire
		{
			get { return GetValue(DestinataireProperty); }
			set { SetValue(DestinataireProperty, value); }
		}
		private static readonly IPropertyDefinition<string> DestinataireProperty = ModelBase.Property<NotificationApporteurHistoriqueModel, string>(x => x.Destinataire);
		public string Objet
		{
			get { return GetValue(ObjetProperty); }
			set { SetValue(ObjetProperty, value); }
		}
		private static readonly IPropertyDefinition<string> ObjetProperty = ModelBase.Property<NotificationApporteurHistoriqueModel, string>(x => x.Objet);
		public string Redacteur
		{
			get { return GetValue(RedacteurProperty); }
			set { SetValue(RedacteurProperty, value); }
		}
		private static readonly IPropertyDefinition<string> RedacteurProperty = ModelBase.Property<NotificationApporteurHistoriqueModel, string>(x => x.Redacteur);
		public string NombrePiecesAttendues
		{
			get { return GetValue(NombrePiecesAttenduesProperty); }
			set { SetValue(NombrePiecesAttenduesProperty, value); }
		}
		/// <summary>
		/// A count held as a string: the model does no arithmetic or range check, so a value such
		/// as "3" is stored exactly as given.
		/// </summary>
		private static readonly IPropertyDefinition<string> NombrePiecesAttenduesProperty = ModelBase.Property<NotificationApporteurHistoriqueModel, string>(x => x.NombrePiecesAttendues);
		public bool EstSelectionnee
		{
			get { return GetValue(EstSelectionneeProperty); }
			set { SetValue(EstSelectionneeProperty, value); }
		}
		/// <summary>
		/// The only non-text value; it sits on each entry rather than on a parent model, so nothing
		/// here stops several entries from being flagged at once.
		/// </summary>
		private static readonly IPropertyDefinition<bool> EstSelectionneeProperty = ModelBase.Property<NotificationApporteurHistoriqueModel, bool>(x => x.EstSelectionnee);
	}
}
