/*
 * Registers, as a singleton service for IViewModelProvider, the provider of the authentication
 * screens. It passes the service locator and the "Authentification" name to its base class and
 * lists one openable-checker per screen type, each built by WithAlwaysOpenChecker.
 */
using System.Collections.Generic;
using Caliburn.Core.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;

namespace Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Authentification
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service, typeof(IViewModelProvider))]
    public class AuthenticationViewModelProviderStatic : ViewModelProviderStaticBase
    {
        public AuthenticationViewModelProviderStatic(IServiceLocator serviceLocator) : base(serviceLocator, "Authentification")
        {
        }

        /// <summary>
        /// The checkers are yielded lazily, in declaration order. A new authentication screen needs
        /// its own line here, because a screen type left out of this list gets no checker from this
        /// provider.
        /// </summary>
        protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            yield return WithAlwaysOpenChecker<MessageServiceInformatiqueViewModel>();
            yield return WithAlwaysOpenChecker<ModeDeconnecterQuestionViewModel>();
            yield return WithAlwaysOpenChecker<SaisieLoginMotDePasseViewModel>();
            yield return WithAlwaysOpenChecker<SaisieNouveauMotDePasseViewModel>();
            yield return WithAlwaysOpenChecker<SaisieQuestionReponseViewModel>();
            yield return WithAlwaysOpenChecker<ForceSaisieQuestionReponseViewModel>();
        }
    }
}
