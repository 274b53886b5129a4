/*
 * Extends EmailModel with four display strings for a client notification mail: a
 * send-or-generation date, a type label, the expected-piece count and the writer's name. It is the
 * element type the client notification model uses for its mail list, its selected mail and its
 * previewed reminder mail.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
	using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
	using Caliburn.ModelFramework;

	public class NotificationClientEmailModel : EmailModel
	{
		public string DateEnvoiOuGeneration
		{
			get { return GetValue(DateEnvoiOuGenerationProperty); }
			set { SetValue(DateEnvoiOuGenerationProperty, value); }
		}
		/// <summary>
		/// These lambdas name their parameter m rather than x; only the property they access
		/// matters to the definition.
		/// </summary>
		private static readonly IPropertyDefinition<string> DateEnvoiOuGenerationProperty = ModelBase.Property<NotificationClientEmailModel, string>(m => m.DateEnvoiOuGeneration);
		public string EmailTypeLibelle
		{
			get { return GetValue(EmailTypeLibelleProperty); }
			set { SetValue(EmailTypeLibelleProperty, value); }
		}
		private static readonly IPropertyDefinition<string> EmailTypeLibelleProperty = ModelBase.Property<NotificationClientEmailModel, string>(m => m.EmailTypeLibelle);
		public string NombrePiecesAttendues
		{
			get { return GetValue(NombrePiecesAttenduesProperty); }
			set { SetValue(NombrePiecesAttenduesProperty, value); }
		}
		private static readonly IPropertyDefinition<string> NombrePiecesAttenduesProperty = ModelBase.Property<NotificationClientEmailModel, string>(m => m.NombrePiecesAttendues);
		public string RedacteurNom
		{
			get { return GetValue(RedacteurNomProperty); }
			set { SetValue(RedacteurNomProperty, value); }
		}
		private static readonly IPropertyDefinition<string> RedacteurNomProperty = ModelBase.Property<NotificationClientEmailModel, string>(m => m.RedacteurNom);
	}
}
