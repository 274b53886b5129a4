/*
 * Takes module and domain names in Initialize. For a context, it gives a view model and its path
 * and type, and says whether to open it as the previous or next screen.
 */
namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement
{
    public interface IViewModelOpenableChecker
    {
        void Initialize(string moduleName, string domainName);

        IViewModel GetViewModel(object context);

        ViewModelPathWithViewModelType GetViewModelPathWithViewModelType();

        bool MustBeOpenedAsPreviousScreen(object context);
        bool MustBeOpenedAsNextScreen(object context);
    }
}
