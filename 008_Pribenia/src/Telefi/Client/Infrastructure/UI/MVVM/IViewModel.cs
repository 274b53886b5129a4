using Caliburn.PresentationFramework.ApplicationModel;
using System.ComponentModel;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM
{
    /// <summary>
    /// Interface de base pour tous les view models
    /// </summary>
    public interface IViewModel : IPresenter, INotifyPropertyChanged
    {
        /// <summary>
        /// Path is read-only here, so SetPath below is the only way the interface offers to replace
        /// it. A substitute path lets a view model nested in another one derive its event
        /// subscriptions from that path rather than its own, even when the path lacks a module
        /// name.
        /// </summary>
        ViewModelPath Path { get; }

        /// <summary>
        /// Permet de positionner le ViewModelPath d'un IViewModel.
        /// </summary>
        /// <remarks>
        /// La classe est censée le faire automatiquement mais dans le cas où le ViewModelPath doit être changé pour un IViewModel
        /// spécifique au sein d'un autre IViewModel.
        /// Exemple d'utilisation : la régression sur la grille des volumétries. Dans FinanceurViewModel et VehiculeViewModel,
        /// il est retourné la SimulationVolumetrySummaryGridViewModel. Il faut alors utilisé cette méthode pour donner
        /// une sorte de ViewModelPath fictif à cette même SimulationVolumetrySummaryGridViewModel pour que celui-ci définisse
        /// son EventAggregator correctement pour son InstanceId proprement dit. Donc, dans cette situation spécifique,
        /// le TabViewModelPath sert juste à donner un ViewModelPath fictif (auquel il manque le ModuleName) à cette même classe pour que celui-ci
        /// puisse correctement s'abonné aux évènements du SimulationOfferViewModel le concernant (ceux internes à la régression sur la grille).
        /// </remarks>
        void SetPath(ViewModelPath path);
    }
}
