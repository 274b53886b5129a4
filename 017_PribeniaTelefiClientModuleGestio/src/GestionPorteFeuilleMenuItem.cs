/*
 * A menu entry registered with the inversion-of-control container as an ITelefiMenuItem. Every
 * property returns a constant, except the displayed text, which is read from resources.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Resources;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.AsSpecified, typeof(ITelefiMenuItem))]
    public class GestionPorteFeuilleMenuItem : ITelefiMenuItem
    {
        #region ITelefiMenuItem  Membres

        public bool IsEnabled => true;

        public string Name => "Portefeuille";

        /// <summary>
        /// Binds the entry's Click event to an OpenScreen action that takes three string arguments.
        /// </summary>
        public string OpenScreenCommand => "[Event Click] = [Action OpenScreen('GestionPortefeuille', 'GestionPortefeuille', 'Portefeuille01')]";

        public int Order => 2;

        public string Text => GlobalResources.MenuItemName;

        public bool Visibility => true;

        #endregion
    }
}
