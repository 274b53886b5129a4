namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.CalculSoldeCredit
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
    public class CalculSoldeCreditViewModelProviderStatic : ViewModelProviderStaticBase
    {
        /// <summary>
        /// Initialisation d'une nouvelle instance de la classe <see cref="CalculSoldeCreditViewModelProviderStatic"/>.
        /// </summary>
        /// <param name="serviceLocator">Le locateur de service du module de montage du dossier</param>
        public CalculSoldeCreditViewModelProviderStatic(IServiceLocator serviceLocator)
            : base(serviceLocator, "CalculSoldeCredit")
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
                this.WithAlwaysOpenChecker<CalculSoldeCreditViewModel>()
            };
        }
    }
}
