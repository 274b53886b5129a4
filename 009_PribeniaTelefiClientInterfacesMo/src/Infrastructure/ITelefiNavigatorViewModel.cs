using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Interfaces.Infrastructure
{
    /// <summary>
    /// Écran d'un parcours : il dit vers où la zone de navigation peut aller et quels boutons elle
    /// montre.
    /// </summary>
    public interface ITelefiNavigatorViewModel
    {
        bool BoutonZoneNavigationAbandonnerEstVisible { get; }

        bool BoutonZoneNavigationEnregistrerEstVisible { get; }

        bool BoutonZoneNavigationPrecedentEstVisible { get; }

        bool BoutonZoneNavigationSuivantEstVisible { get; }

        bool CanOpenNextScreen();

        bool CanOpenPreviousScreen();

        bool CanOpenScreen(ViewModelPath path);
    }
}
