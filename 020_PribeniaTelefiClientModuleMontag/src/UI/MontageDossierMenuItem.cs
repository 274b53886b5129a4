/*
 * Supplies the montage entry of the application menu, registered as an ITelefiMenuItem. It keeps
 * the global context so that Visibility is recomputed from the current user on every read, while
 * IsEnabled is stored and flipped by the dossier context. Two subscriptions made in the
 * constructor, one for a user change and one for a montage dossier change, both end in
 * RafraichirMenuItem, which raises change notifications so bound views re-read both properties.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI
{
    using System;
    using Pribenia.Telefi.Bo.ReseauCommercial;
    using Pribenia.Telefi.Client.Infrastructure.Common;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Events;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
    using global::Caliburn.Core;

    [InversionOfControlComponent(ComponentLifeCycle.Multiple, ComponentServiceType.ExportedServicesFromAssembly, typeof(ITelefiMenuItem))]
    public class MontageDossierMenuItem : PropertyChangedBase, ITelefiMenuItem
    {
        /// <summary>
        /// Kept because Visibility reads the current user through it on every access.
        /// </summary>
        private readonly ITelefiGlobalContext TelefiGlobalContext;

        public MontageDossierMenuItem(ITelefiGlobalContext telefiGlobalContext, IMontageDossierContext montageDossierContext)
        {
            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException("telefiGlobalContext");
            }

            if (montageDossierContext == null)
            {
                throw new ArgumentNullException("montageDossierContext");
            }

            this.TelefiGlobalContext = telefiGlobalContext;

            // A user change alters nothing stored here; it only forces bound views to re-read the
            // properties.
            this.TelefiGlobalContext.UtilisateurEnCoursChanged += this.DoitRafraichirMenuItem;

            // Starts enabled until the dossier context reports a montage in progress.
            IsEnabled = true;
            montageDossierContext.MontageDossierEnCoursChanged += this.MontageDossierEnCoursChanged;
        }

        public bool IsEnabled { get; private set; }

        public string Name
        {
            get { return "Montage"; }
        }

        public string OpenScreenCommand
        {
            // Message string that routes the Click event to the DemarreMontageDossierModule
            // action.
            get { return "[Event Click] = [Action DemarreMontageDossierModule()]"; }
        }

        public int Order
        {
            get { return 1; }
        }

        public string Text
        {
            get { return Resources.GlobalResources.MenuItemName; }
        }

        public bool Visibility
        {
            get
            {
                // The && order matters: the Concession null check must run before the Coordonnees
                // read.
                return this.TelefiGlobalContext.EstEnModeConcession &&
                       !this.TelefiGlobalContext.UtilisateurEnCours.IsActif_MontageInterdit &&
                       this.TelefiGlobalContext.UtilisateurEnCours.Concession != null &&
                       this.TelefiGlobalContext.UtilisateurEnCours.Concession.Coordonnees != null;
            }
        }

        private void DoitRafraichirMenuItem(object sender, EventArgs e)
        {
            this.RafraichirMenuItem();
        }

        private void MontageDossierEnCoursChanged(object sender, EventArgs<bool> e)
        {
            // Inverted flag: a value of true (a dossier in progress) disables the item, and false
            // enables it again.
            IsEnabled = !e.Value;
            this.RafraichirMenuItem();
        }

        private void RafraichirMenuItem()
        {
            // Both properties are notified, since Visibility has no backing field and a
            // notification is the only way views learn it changed.
            NotifyOfPropertyChange(() => IsEnabled);
            NotifyOfPropertyChange(() => Visibility);
        }
    }
}
