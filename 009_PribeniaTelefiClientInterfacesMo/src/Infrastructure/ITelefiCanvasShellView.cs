using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Interfaces.Infrastructure
{
    /// <summary>
    /// Écran affiché dans le shell : il indique la disposition et les menus que le shell montre
    /// avec lui.
    /// </summary>
    public interface ITelefiCanvasShellView : IViewModel
    {
        TelefiCanvasViewModelType CanvasType { get; }

        bool IconContextuelEstVisible { get; }

        bool MenuNavigationEstVisible { get; }

        bool MenuPrincipalEstActif { get; }

        bool MenuPrincipalEstVisible { get; }

        bool MenuRosaceEstVisible { get; }

        /// <summary>
        /// Marché dont l'icône est montrée dans la rosace ; null quand aucun.
        /// </summary>
        IMarche RosaceIconeMarche { get; }
    }
}
