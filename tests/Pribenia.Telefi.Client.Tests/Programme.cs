using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Principal;
using System.ServiceModel.Configuration;
using System.Threading;
using Caliburn.PresentationFramework.ApplicationModel;
using CommandLine;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.Communication;
using Pribenia.Telefi.Client.Infrastructure.ComponentsManagement;
using Pribenia.Telefi.Client.Infrastructure.DataAccess;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.FenetreAttente;
using Pribenia.Telefi.Client.Module.ServicesMetier.RemoteAuthenticationTokenIssuer;
using Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi;
using Pribenia.Telefi.Client.Module.ServicesMetier.Services;
using Pribenia.Telefi.Client.ViewModels;
using ServeurTelefi;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pribenia.Telefi.Client.Tests
{
    /// <summary>
    /// The program as App starts it, short of WPF (App derives from WPF's Application, absent under Mono):
    /// CaliburnApplication's start-up with App's CreateContainer and SelectAssemblies, then what App.OnStartup does
    /// (command line, background initialisation), then the root model (the shell), which opens the wait window.
    /// </summary>
    public sealed class Programme
    {
        private readonly ApplicationStartup Startup;

        public Programme(params string[] arguments)
        {
            ReglagesApplication.Applique(SelectAssemblies());
            Startup = new ApplicationStartup(CreateContainer, SelectAssemblies);
            Conteneur = (TelefiContainerAdapter)Startup.ConfigureContainer();

            Options = new CommandLineOptions();
            ICommandLineParser parser = new CommandLineParser(new CommandLineParserSettings(false, null));
            OptionsValides = parser.ParseArguments(arguments, Options, Console.Error);
        }

        public TelefiContainerAdapter Conteneur { get; }

        public CommandLineOptions Options { get; }

        public bool OptionsValides { get; }

        public ShellViewModel Shell { get; private set; }

        public T Get<T>()
        {
            return Conteneur.GetInstance<T>();
        }

        /// <summary>App.OnStartup, then the root model started as CaliburnApplication starts it.</summary>
        public Programme Demarre()
        {
            AppliqueCommandLineOptions();
            Get<BackgroundComponentsInitializer>().Run();
            Shell = Get<ShellViewModel>();
            Startup.StartRootModel(Shell);
            return this;
        }

        /// <summary>
        /// The wait window, once the reference data are loaded, opens the next screen; its view calls
        /// ChargementEcran when it loads.
        /// </summary>
        public T AttendEcranApresAttente<T>() where T : class
        {
            var initialiseur = Get<BackgroundComponentsInitializer>();
            Attend(() => initialiseur.IsInitialized);
            var attente = Shell.CurrentPresenter as FenetreAttenteViewModel;
            if (attente != null)
            {
                attente.ChargementEcran();
            }
            return AttendEcran<T>();
        }

        public T AttendEcran<T>() where T : class
        {
            Attend(() => Shell.CurrentPresenter is T && !Shell.IsScreenOpening);
            return (T)(object)Shell.CurrentPresenter;
        }

        public static void Attend(Func<bool> condition)
        {
            var chrono = Stopwatch.StartNew();
            while (!condition())
            {
                if (chrono.Elapsed > TimeSpan.FromSeconds(120))
                {
                    throw new TimeoutException("Condition non atteinte en 120 s");
                }
                Thread.Sleep(20);
            }
        }

        #region App (006/App.xaml.cs): CreateContainer, SelectAssemblies, AppliqueCommandLineOptions

        private static CommonServiceLocator.IServiceLocator CreateContainer()
        {
            var containerAdapter = new TelefiContainerAdapter();
            Infrastructure.ServiceLocation.ServiceLocator.SetLocatorProvider(() => containerAdapter);
            return containerAdapter;
        }

        private static Assembly[] SelectAssemblies()
        {
            var appdomain = AppDomain.CurrentDomain;
            return appdomain.GetAssembliesNamesInExecutingDirectory(appdomain.GetDefaultAssembliesNamesToExclude())
                            .Select(appdomain.Load)
                            .ToArray();
        }

        /// <summary>
        /// App.AppliqueCommandLineOptions, less --databinding-logging (WPF's binding traces).
        /// </summary>
        public void AppliqueCommandLineOptions()
        {
            var options = Options;
            if (options.ModeDeconnecteParDefaut)
            {
                Get<ITelefiGlobalContext>().PasseEnModeDeconnecte();
            }
            else
            {
                Get<ITelefiGlobalContext>().PasseEnModeConnecte();
            }

            switch (options.ServiceMetierTelefiType)
            {
                case ServiceMetierTelefiTypes.Interne:
                    Get<IAuthentificationService>().PasseEnAuthentificationInterne();
                    Get<IServiceMetierTelefi>().UtiliseEndpointInterne();
                    Get<IServiceAuthenticationTokenIssuer>().UtiliseEndpointInterne();
                    break;
                default:
                    options.ServiceMetierTelefiType = ServiceMetierTelefiTypes.Externe;
                    Get<IAuthentificationService>().PasseEnAuthentificationExterne();
                    Get<IServiceMetierTelefi>().UtiliseEndpointExterne();
                    Get<IServiceAuthenticationTokenIssuer>().UtiliseEndpointExterne();
                    break;
            }

            if (options.EffaceReferentielLocal)
            {
                Get<LocalPersister>().Clear();
            }

            if (options.UtiliseProxySpecifique)
            {
                ProxyConfigurator.Initialization(new ProxyConfiguration
                {
                    ProxyAddress = new Uri(options.ProxySpecifiqueAdresse),
                    ProxyUser = options.ProxySpecifiqueUtilisateur,
                    ProxyPassword = options.ProxySpecifiqueMotDePasse
                });
            }

            Get<IParametreurLocal>().CommandLineOptions = options;
        }

        #endregion
    }

    /// <summary>
    /// The stand-in server on 127.0.0.1, at the port of the endpoints of the test project's App.config (the program's, or
    /// a copy with a port of its own, so that the test projects run side by side).
    /// </summary>
    public sealed class ServeurFixture : IDisposable
    {
        public ServeurFixture()
        {
            Hote = new HoteServeurTelefi(((ClientSection)ConfigurationManager.GetSection("system.serviceModel/client")).Endpoints[0].Address.Port, null);
            Hote.Start();
            PrepareWcfSousMono();
        }

        /// <summary>
        /// Mono's WCF finds the contract that an endpoint of App.config names ("RemoteServiceTelefi.IServiceTelefi") by
        /// reading the types of each loaded assembly in turn, and stops at the first assembly built against WPF, whose
        /// types do not load under Mono (the program's own comes first here); that assembly is not read again on the
        /// next attempt. The proxies are created until the contracts are found, as the first calls of the program would.
        /// </summary>
        private static void PrepareWcfSousMono()
        {
            foreach (var creeProxy in new Func<IDisposable>[]
                                      {
                                          () => new ServiceTelefiClient(ParametreurLocal.REMOTE_SERVICE_TELEFI_WCF_ENDPOINT_CONFIGURATION_NAME_EXTERNE_NORMAL),
                                          () => new AuthenticationTokenIssuerClient(ParametreurLocal.REMOTE_AUTHENTICATION_TOKEN_ISSUER_WCF_ENDPOINT_CONFIGURATION_NAME_EXTERNE)
                                      })
            {
                for (var essai = 0; ; essai++)
                {
                    try
                    {
                        creeProxy().Dispose();
                        break;
                    }
                    catch (ReflectionTypeLoadException)
                    {
                        if (essai > AppDomain.CurrentDomain.GetAssemblies().Length)
                        {
                            throw;
                        }
                    }
                }
            }
        }

        public HoteServeurTelefi Hote { get; }

        public void Dispose()
        {
            Hote.Dispose();
        }
    }

    /// <summary>
    /// A user of the server's data copied under the current Windows account's login, as an internal (agency) user logs
    /// in with it; the copy leaves the server on Dispose.
    /// </summary>
    public sealed class CompteWindows : IDisposable
    {
        private readonly HoteServeurTelefi Serveur;

        public CompteWindows(HoteServeurTelefi serveur, string login)
        {
            Serveur = serveur;
            var serialiseur = new DataContractSerializer(typeof(Utilisateur));
            using (var flux = new MemoryStream())
            {
                lock (Serveur.Entrepot.Verrou)
                {
                    serialiseur.WriteObject(flux, Serveur.Entrepot.Utilisateurs.Single(u => string.Equals(u.Login, login, StringComparison.OrdinalIgnoreCase)));
                }
                flux.Position = 0;
                Utilisateur = (Utilisateur)serialiseur.ReadObject(flux);
            }
            Utilisateur.Login = WindowsIdentity.GetCurrent().Name;
            lock (Serveur.Entrepot.Verrou)
            {
                Serveur.Entrepot.Utilisateurs.Add(Utilisateur);
            }
        }

        public Utilisateur Utilisateur { get; }

        public void Dispose()
        {
            lock (Serveur.Entrepot.Verrou)
            {
                Serveur.Entrepot.Utilisateurs.Remove(Utilisateur);
            }
        }
    }

    [CollectionDefinition("Programme")]
    public class ProgrammeCollection : ICollectionFixture<ServeurFixture>
    {
    }
}
