/*
 * Displays an information or error message, typically after a failed authentication, together with
 * the running application version. The text arrives through IContextAwareViewModel.SetContext and
 * is kept in MessageErreur. It is copied into the model only when GetInitialModel builds it, so a
 * context set after the model exists is not shown. The user can return to the login/password
 * screen only while the authentication service reports external authentication.
 */
using System;
using System.ComponentModel;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Module.Core.UI.Models.Authentification;
using Pribenia.Telefi.Client.Module.Core.Resources.LocalResources.Authentification;

namespace Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Authentification
{
    [InversionOfControlComponent(ComponentLifeCycle.Permanent, ComponentServiceType.SpecificType)]
    public class MessageServiceInformatiqueViewModel : TelefiViewModelBase<MessageServiceInformatiqueModel>, IContextAwareViewModel
    {
        private readonly IShellViewModel ShellViewModel;
        private readonly IAuthentificationService AuthentificationService;
        private string _applicationVersion;
        public MessageServiceInformatiqueViewModel(IServiceLocator serviceLocator, IShellViewModel shellViewModel, IAuthentificationService authentificationService) : base(serviceLocator)
        {
            // Both dependencies are required; a null argument throws during construction.
            if (shellViewModel == null) throw new ArgumentNullException("shellViewModel");
            if (authentificationService == null) throw new ArgumentNullException("authentificationService");
            ShellViewModel = shellViewModel;
            AuthentificationService = authentificationService;
            // The version is read once here, with "<unknown>" as the fallback text passed to
            // ToSafeString.
            ApplicationVersion = AppDomain.CurrentDomain.GetApplicationVersion().ToSafeString("<unknown>");
        }

        /// <summary>
        /// Left empty because no property of this screen is derived from model edits.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
           
        }
        public string ApplicationVersion
        {
            get
            {
                return _applicationVersion;
            }
            set
            {
                _applicationVersion = value;
                NotifyOfPropertyChange(() => ApplicationVersion);
            }
        }

        private string MessageErreur { get; set; }

        /// <summary>
        /// This is evaluated on each read, so it follows the service's current state rather than a
        /// value captured at construction.
        /// </summary>
        public bool PeutAbandonner
        {
            get
            {
                return AuthentificationService.EstEnAuthentificationExterne;
            }
        }

        public void Abandonner()
        {
            // Does nothing outside external authentication, even if the view invokes it.
            if (PeutAbandonner)
            {
                ShellViewModel.OpenScreen<SaisieLoginMotDePasseViewModel>();
            }
        }

        protected override MessageServiceInformatiqueModel GetInitialModel()
        {
            return new MessageServiceInformatiqueModel
                       {
                           MessageErreur = MessageErreur
                       };
        }

        object IContextAwareViewModel.GetContext()
        {
            // This screen hands no context on.
            return null;
        }

        void IContextAwareViewModel.SetContext(object context)
        {
            // The text depends on the context type. An authentication result gives its Message,
            // and a string is used as is. Anything else, including null, falls back to
            // MessageInfoDefault. An empty Message or empty string also falls back; for example, a
            // result with Message "" yields MessageInfoDefault.
            if(context is IAuthentificationResult)
            {
                var result = context as IAuthentificationResult;
                MessageErreur = !String.IsNullOrEmpty(result.Message) ? result.Message : MessageServiceInformatiqueResource.MessageInfoDefault;

                return;
            }
            if(context is String)
            {
                var result = context as string;
                MessageErreur = !String.IsNullOrEmpty(result) ? result : MessageServiceInformatiqueResource.MessageInfoDefault;

                return;
            }
            MessageErreur = MessageServiceInformatiqueResource.MessageInfoDefault;
        }

    }
}
