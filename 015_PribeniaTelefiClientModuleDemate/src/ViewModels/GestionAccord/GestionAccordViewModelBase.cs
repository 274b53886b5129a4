/*
 * Common base for the agreement screens: it checks and stores the shell, global context,
 * referential repository and agreement context for subclasses, and tells the shell canvas how to
 * present the screen. OnShutdown clears the notification zone and both left information zones
 * before the base shutdown runs, removing what subclasses such as AccordViewModel have displayed.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionAccord
{
    using System;
    using System.ComponentModel;

    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

    using Pribenia.Telefi.Client.Module.Dematerialisation.Services;

    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

    /// <summary>
    /// The new() constraint restricts model types to ones with a public parameterless constructor.
    /// </summary>
    public abstract class GestionAccordViewModelBase<TModel> : TelefiViewModelBase<TModel>, ITelefiCanvasShellView
            where TModel : ModelAbstractBase, new()
    {
        protected readonly GestionAccordContext GestionAccordContext;

        protected readonly IReferentielRepository ReferentielRepository;

        protected readonly IShellViewModel ShellViewModel;

        protected readonly ITelefiGlobalContext TelefiGlobalContext;

        protected GestionAccordViewModelBase(
            IShellViewModel shellViewModel,
            ITelefiGlobalContext telefiGlobalContext,
            IReferentielRepository referentielRepository,
            GestionAccordContext gestionAccordContext)
        {
            if (shellViewModel == null)
            {
                throw new ArgumentNullException("shellViewModel");
            }
            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException("telefiGlobalContext");
            }
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            if (gestionAccordContext == null)
            {
                throw new ArgumentNullException("gestionAccordContext");
            }

            this.ShellViewModel = shellViewModel;
            this.TelefiGlobalContext = telefiGlobalContext;
            this.ReferentielRepository = referentielRepository;
            this.GestionAccordContext = gestionAccordContext;
        }

        /// <summary>
        /// Shell canvas settings: agreement canvas type, contextual icon shown, navigation menu and
        /// rosace hidden with no market icon, and main menu shown and active.
        /// </summary>
        public TelefiCanvasViewModelType CanvasType => TelefiCanvasViewModelType.GestionAccord;

        public bool IconContextuelEstVisible => true;

        public bool MenuNavigationEstVisible => false;

        public bool MenuPrincipalEstActif => true;

        public bool MenuPrincipalEstVisible => true;

        public bool MenuRosaceEstVisible => false;

        public IMarche RosaceIconeMarche => null;

        /// <summary>
        /// Empty override: model property changes trigger nothing here, and the base implementation
        /// is not called.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected override void OnShutdown()
        {
            // The zones are cleared before base.OnShutdown, so the next screen does not start with
            // this screen's messages.
            this.ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

            this.ShellViewModel.GestionZoneInformationsVideInformations1();
            this.ShellViewModel.GestionZoneInformationsVideInformations2();

            base.OnShutdown();
        }
    }
}
