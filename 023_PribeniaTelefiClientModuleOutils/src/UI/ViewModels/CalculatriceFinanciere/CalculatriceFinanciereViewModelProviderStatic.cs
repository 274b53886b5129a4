namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.CalculatriceFinanciere
{
    using System.Collections.Generic;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.ViewModels;

    /// <summary>
    /// Objet permettant de gérer l'instanciation et l'initialisation du ViewModel
    /// </summary>
    [InversionOfControlComponent(ComponentServiceType = ComponentServiceType.Self, Implements = typeof(IViewModelProvider))]
    public class CalculatriceFinanciereViewModelProviderStatic : ViewModelProviderStaticBase
    {
        /// <summary>
        /// Initialisation d'une nouvelle instance de la classe <see cref="CalculatriceFinanciereViewModelProviderStatic"/>.
        /// </summary>
        /// <param name="serviceLocator">Le locateur de service du module de montage du dossier</param>
        public CalculatriceFinanciereViewModelProviderStatic(IServiceLocator serviceLocator)
            : base(serviceLocator, "CalculatriceFinanciere")
        {
        }
        
        /// <summary>
        /// Méthode permettant de récupérer la liste des checkers
        /// </summary>
        /// <returns>La liste des checkers</returns>
        protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            // This screen has no opening precondition and can always be opened.
            return new[]
            {
                this.WithAlwaysOpenChecker<CalculatriceFinanciereViewModel>()
            };
        }
    }
}
