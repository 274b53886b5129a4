/*
 * Adds a "Documents" entry to the client menu, registered once in the container as an
 * ITelefiMenuItem. Its label comes from the localized resources, its position and enabled and
 * visible states are fixed values, and its command string asks the framework to open the
 * Document01 screen. When the current user or the dossier-assembly mode changes in the global
 * context, it raises property-change notifications so that bound menu views re-read its state.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Events;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Caliburn.Core;
using System;
using Pribenia.Telefi.Client.Module.Documents.Resources;

namespace Pribenia.Telefi.Client.Module.Documents.UI
{
  [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Closed, typeof(ITelefiMenuItem))]
  public class DocumentsMenuItem : PropertyChangedBase, ITelefiMenuItem
  {
    #region Propriétés
    /// <summary>
    /// Kept so that the constructor can subscribe to its events.
    /// </summary>
    private readonly ITelefiGlobalContext TelefiGlobalContext = null;

    public DocumentsMenuItem(ITelefiGlobalContext telefiGlobalContext)
    {
      if (telefiGlobalContext == null)
      {
        throw new ArgumentNullException("telefiGlobalContext");
      }

      this.TelefiGlobalContext = telefiGlobalContext;
      // Both events share one handler: a method taking EventArgs fits each typed EventHandler
      // through delegate parameter variance.
      this.TelefiGlobalContext.UtilisateurEnCoursChanged += new EventHandler<UtilisateurEnCoursChangedEventArgs>(DoitRafraichirMenuItem);
      this.TelefiGlobalContext.MontageDossierModeChanged += new EventHandler<MontageDossierModeChangedEventArgs>(DoitRafraichirMenuItem);
    }

    public bool IsEnabled
    {
      get { return true; }
    }

    public string Name
    {
      get { return "Documents"; }
    }

    public String OpenScreenCommand
    {
      // Caliburn message syntax: a click runs the OpenScreen action with three string arguments.
      get { return "[Event Click] = [Action OpenScreen('Documents', 'Documents', 'Document01')]"; }
    }

    public int Order
    {
      get { return 6; }
    }

    public String Text
    {
      // Read through the resource manager on each access, so it follows the resource culture in
      // effect at that time.
      get { return GlobalResources.MenuItemName; }
    }

    public bool Visibility
    {
      get 
      {
        return true;
      }
    }
    #endregion

    #region Evénement

    /// <summary>
    /// Raises notifications only; the getters themselves recompute nothing.
    /// </summary>
    private void DoitRafraichirMenuItem(object sender, EventArgs e)
    {
      this.NotifyOfPropertyChange(() => this.IsEnabled);
      this.NotifyOfPropertyChange(() => this.Visibility);
    }
    #endregion
  }
}
