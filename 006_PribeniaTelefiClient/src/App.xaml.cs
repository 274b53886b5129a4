using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using Caliburn.Core;
using Caliburn.PresentationFramework.ApplicationModel;
using Pribenia.Telefi.Client.Infrastructure.Communication;
using Pribenia.Telefi.Client.Infrastructure.DataAccess;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Themes;
using Pribenia.Telefi.Client.ViewModels;

using CommandLine;

using CommonServiceLocator;

using Pribenia.Telefi.Client.Infrastructure.ComponentsManagement;
using Pribenia.Telefi.Client.Infrastructure.UI.AttachProperties;
using Pribenia.Telefi.Client.Infrastructure.UI.Logging;

namespace Pribenia.Telefi.Client
{
    public class App : CaliburnApplication
    {
        private static readonly global::Common.Logging.ILog Logger = global::Common.Logging.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private static readonly DataGridContextHelper dataGridContextHelper = new DataGridContextHelper();

        protected override void OnStartup(StartupEventArgs e)
        {
            ThemeManager.ChangerThemeCourant(ThemeEnum.Default);

            var options = new CommandLineOptions();
            var parserSettings = new CommandLineParserSettings(false, null);
            ICommandLineParser parser = new CommandLineParser(parserSettings);

            if (!parser.ParseArguments(e.Args, options, Console.Error))
            {
                Logger.Warn(m => m("Les paramètres de la ligne de commandes sont incorrects: '{0}'", MasqueMotDePasse(e.Args)));
                Environment.Exit(-1);
            }

            AppliqueCommandLineOptions(options);

            Container.GetInstance<BackgroundComponentsInitializer>().Run();

            EventManager.RegisterClassHandler(typeof(TextBox), UIElement.PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(SelectivelyIgnoreMouseButton));
            EventManager.RegisterClassHandler(typeof(TextBox), UIElement.GotKeyboardFocusEvent, new RoutedEventHandler(SelectAllText));
            EventManager.RegisterClassHandler(typeof(TextBox), Control.MouseDoubleClickEvent, new RoutedEventHandler(SelectAllText));

            EventManager.RegisterClassHandler(typeof(Button), UIElement.MouseEnterEvent, new MouseEventHandler(ButtonMouseEnter));
            EventManager.RegisterClassHandler(typeof(Button), UIElement.MouseLeaveEvent, new MouseEventHandler(ButtonMouseLeave));

            base.OnStartup(e);
        }

        private static string MasqueMotDePasse(string[] args)
        {
            const string option = "--proxy-specifique-mot-de-passe";
            var resultat = new string[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] != null && args[i].StartsWith(option + "="))
                    resultat[i] = option + "=****";
                else if (i > 0 && args[i - 1] == option)
                    resultat[i] = "****";
                else
                    resultat[i] = args[i];
            }
            return string.Join(" ", resultat);
        }

        private void AppliqueCommandLineOptions(CommandLineOptions options)
        {
            if (options.ModeDeconnecteParDefaut)
            {
                Container.GetInstance<ITelefiGlobalContext>().PasseEnModeDeconnecte();
            }
            else
            {
                Container.GetInstance<ITelefiGlobalContext>().PasseEnModeConnecte();
            }

            switch (options.ServiceMetierTelefiType)
            {
                case ServiceMetierTelefiTypes.Externe:
                    Container.GetInstance<IAuthentificationService>().PasseEnAuthentificationExterne();
                    Container.GetInstance<IServiceMetierTelefi>().UtiliseEndpointExterne();
                    Container.GetInstance<IServiceAuthenticationTokenIssuer>().UtiliseEndpointExterne();
                    break;
                case ServiceMetierTelefiTypes.Interne:
                    Container.GetInstance<IAuthentificationService>().PasseEnAuthentificationInterne();
                    Container.GetInstance<IServiceMetierTelefi>().UtiliseEndpointInterne();
                    Container.GetInstance<IServiceAuthenticationTokenIssuer>().UtiliseEndpointInterne();
                    break;
                default:
                    Logger.Warn(m => m("Type de service métier téléfi '{0}' non supporté: force le type externe pour le service métier téléfi", options.ServiceMetierTelefiType));
                    options.ServiceMetierTelefiType = ServiceMetierTelefiTypes.Externe;
                    Container.GetInstance<IAuthentificationService>().PasseEnAuthentificationExterne();
                    Container.GetInstance<IServiceMetierTelefi>().UtiliseEndpointExterne();
                    Container.GetInstance<IServiceAuthenticationTokenIssuer>().UtiliseEndpointExterne();
                    break;
            }

            if (options.ActiveDataBindingLogging)
            {
                DataBindingLogging.Enabled();
            }

            if (options.EffaceReferentielLocal)
            {
                Container.GetInstance<LocalPersister>().Clear();
            }

            if (options.UtiliseProxySpecifique)
            {
                var configProxy = new ProxyConfiguration
                {
                    ProxyAddress = new Uri(options.ProxySpecifiqueAdresse),
                    ProxyUser = options.ProxySpecifiqueUtilisateur,
                    ProxyPassword = options.ProxySpecifiqueMotDePasse
                };
                ProxyConfigurator.Initialization(configProxy);
            }

            // Conserve l'état des options
            Container.GetInstance<IParametreurLocal>().CommandLineOptions = options;
        }

        #region Focus Traces

        private void ButtonMouseEnter(object sender, MouseEventArgs e)
        {
            var button = e.OriginalSource as Button;
            if (button != null)
            {
                button.Focusable = true;
            }
        }

        private void ButtonMouseLeave(object sender, MouseEventArgs e)
        {
            var button = e.OriginalSource as Button;
            if (button != null)
            {
                button.Focusable = false;
            }
        }

        #endregion

        protected override IServiceLocator CreateContainer()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Création du conteneur");
            }

            var containerAdapter = new TelefiContainerAdapter();
            Infrastructure.ServiceLocation.ServiceLocator.SetLocatorProvider(() => containerAdapter);

            return containerAdapter;
        }

        protected override object CreateRootModel()
        {
            var binder = (DefaultBinder)Container.GetInstance<IBinder>();

            binder.EnableMessageConventions();
            binder.EnableBindingConventions();

            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Création du RootModel");
            }
            return (Container.GetInstance<ShellViewModel>());
        }

        private void SelectAllText(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource is TextBox textBoxElement)
            {
                textBoxElement.SelectAll();
            }
        }

        protected override System.Reflection.Assembly[] SelectAssemblies()
        {
            var appdomain = AppDomain.CurrentDomain;
            var aTrouver = appdomain.GetAssembliesNamesInExecutingDirectory(appdomain.GetDefaultAssembliesNamesToExclude());

            var liste = new System.Collections.Generic.List<System.Reflection.Assembly>();

            foreach (System.Reflection.AssemblyName assemblyName in aTrouver)
            {
                Logger.Trace(m => m("AssemblyName '{0}' a été trouvé dans le répertoire d'execution de l'application", assemblyName.FullName));
                liste.Add(appdomain.Load(assemblyName));
            }

            if (Logger.IsDebugEnabled)
            {
                var buffer = new System.Text.StringBuilder("Les assemblies suivantes sont utilisés pour l'enregistrement automatique des composants:");
                foreach (var item in liste)
                {
                    buffer.AppendLine().AppendFormat("\t- '{0}'", item.FullName);
                }
                Logger.Debug(buffer.ToString());
            }

            return liste.ToArray();
        }

        private void SelectivelyIgnoreMouseButton(object sender,
                                                  MouseButtonEventArgs e)
        {
            DependencyObject parent = e.OriginalSource as UIElement;
            while (parent != null && !(parent is TextBox))
                parent = VisualTreeHelper.GetParent(parent);

            if (parent != null)
            {
                var textBox = (TextBox)parent;
                if (!textBox.IsKeyboardFocusWithin)
                {
                    textBox.Focus();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Initialization de l'application
        /// </summary>
        [STAThread]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public static void Main()
        {
            var app = new App();
            app.Run();
        }
    }
}
