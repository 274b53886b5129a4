/*
 * Declares the home menu entry. It is always enabled and visible, and sorts first with Order 0. A
 * click opens the Core module's Accueil screen. Its displayed label comes from GlobalResources,
 * not from Name.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Module.Core.Resources;

namespace Pribenia.Telefi.Client.Module.Core.UI
{
    [InversionOfControlComponent(ComponentLifeCycle.Permanent, ComponentServiceType.Self, typeof(ITelefiMenuItem))]
    public class AccueilMenuItem:ITelefiMenuItem
    {
		public bool IsEnabled => true;

		public string Name => "Accueil";

		public string OpenScreenCommand => "[Event Click] = [Action OpenScreen('Core','Accueil','Accueil')]";

		public int Order => 0;

		public string Text => GlobalResources.MenuItemName;

		public bool Visibility => true;
	}
}
