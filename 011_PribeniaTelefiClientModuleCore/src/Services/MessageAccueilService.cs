/*
 * Keeps a list of home-screen messages in one shared instance and fetches marketing messages from
 * the business service. Messages arrive through AjoutMessage. These include a password-expiry
 * notice, added whenever the global context reports a new current user whose password expires
 * soon. RecupererMessages hands the messages out and then drops the temporary ones, so the others
 * are returned again on later calls.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Common.Logging;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Events;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Core.Objects;
using Pribenia.Telefi.Client.Module.Core.UI.Views.Resources.LocalResources.Accueil;

namespace Pribenia.Telefi.Client.Module.Core.Services
{
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Implement)]
	public class MessageAccueilService
	{
		#region Fields

		private List<MessageAccueil> _messages;

		#endregion

		#region Constructor

		public MessageAccueilService(
			IServiceMetierTelefi serviceMetierTelefi,
			ITelefiGlobalContext telefiGlobalContext)
		{
			if (serviceMetierTelefi == null)
			{
				throw new ArgumentNullException("serviceMetierTelefi");
			}

			if (telefiGlobalContext == null)
			{
				throw new ArgumentNullException("telefiGlobalContext");
			}

			ServiceMetierTelefi = serviceMetierTelefi;
			telefiGlobalContext.UtilisateurEnCoursChanged += UtilisateurEnCoursChanged;

			_messages = new List<MessageAccueil>();
		}

		#endregion

		#region Properties
		protected static readonly ILog Logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

		protected readonly IServiceMetierTelefi ServiceMetierTelefi;
		#endregion

        
		#region Methods

		public void AjoutMessage(MessageAccueil messageAccueil)
		{
			if (messageAccueil == null)
			{
				return;
			}

			_messages.Add(messageAccueil);
		}

		public bool AMessage()
		{
			return _messages.Count > 0;
		}

		public IEnumerable<MessageMarketing> FindAllMessagesMarketing(Utilisateur utilisateur)
		{
			var messagesBo = new List<MessageMarketing>();
			// Execute turns any exception from the service into null, so a failed call and a null
			// reply both make this method return null rather than an empty list.
			var messagesAffichageFront = Execute(s => s.AccueilFindAllMessageMarketing(utilisateur));
			if (messagesAffichageFront == null)
			{
				return null;
			}

			// Sorting ascending and then reversing gives newest first; the list returned by the
			// service is reordered in place.
			messagesAffichageFront.Sort((l, r) => l.Date.CompareTo(r.Date));
			messagesAffichageFront.Reverse();

			foreach (var messageAffichageFront in messagesAffichageFront)
			{
				var messageBo = new MessageMarketing { Corps = messageAffichageFront.Corps, Date = messageAffichageFront.Date, Objet = messageAffichageFront.Objet };
				messagesBo.Add(messageBo);
			}

			return messagesBo;
		}

		public int MessageCount()
		{
			return _messages.Count;
		}

		/// <summary>
		/// This is a lazy iterator: temporary messages are removed only when enumeration reaches
		/// its end. A caller that stops early leaves them in place, and adding a message while
		/// enumerating makes the list enumerator throw.
		/// </summary>
		public IEnumerable<MessageAccueil> RecupererMessages()
		{
			foreach (var messageAccueil in _messages)
			{
				yield return messageAccueil;
			}

			_messages.RemoveAll(m => m.EstTemporaire);
		}

		#endregion

		#region Private methods

		private T Execute<T>(Func<IServiceMetierTelefi, T> func)
		{
			try
			{
				return func.Invoke(ServiceMetierTelefi);
			}
			catch (Exception e)
			{
				string message = e.Message;
			}

			return default(T);
		}

		private void UtilisateurEnCoursChanged(object sender, UtilisateurEnCoursChangedEventArgs e)
		{
			// The notice text is built from the number of days left before the password's validity
			// ends.
			if (e.AUtilisateur && e.Utilisateur.IsMotdePasseAChangerProche)
			{
				AjoutMessage(new MessageAccueil(string.Format(AccueilResource.ExpirationMotDePasseProche, e.Utilisateur.NbJourAvantFinValiditeMdp), true));
			}
		}

		#endregion
	}

	public class MessageMarketing
	{
		public string Corps { get; set; }
		public DateTime Date { get; set; }
		public string Objet { get; set; }
	}
}
