using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using CommandLine;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.Communication;
using Pribenia.Telefi.Client.Infrastructure.ComponentsManagement;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.FenetreAttente;
using Pribenia.Telefi.Client.ViewModels;
using Xunit;

namespace Pribenia.Telefi.Client.Tests
{
    [Collection("Programme")]
    public class DemarrageTests
    {
        private readonly ServeurFixture Serveur;

        public DemarrageTests(ServeurFixture serveur)
        {
            Serveur = serveur;
        }

        [Fact]
        public void ChaquePartieEstJointeEtChaqueComposantEnregistreSeResout()
        {
            // As in the program, the screens and services are asked for once the startup task's reference data
            // are loaded (the wait window, opened by the shell, waits for them).
            var programme = new Programme().Demarre();
            var conteneur = programme.Conteneur.Container;
            var handlers = conteneur.Kernel.GetAssignableHandlers(typeof(object));
            Programme.Attend(() => programme.Get<BackgroundComponentsInitializer>().IsInitialized);
            Assert.True(programme.Get<IReferentielRepository>().IsInitialized);

            // The components are reached as a user reaches them: logged in through the program's authentication
            // service, with a file being built (the sales-aid tools work on it).
            Utilisateur utilisateur;
            lock (Serveur.Hote.Entrepot.Verrou)
            {
                utilisateur = Serveur.Hote.Entrepot.Utilisateurs.First(u => u.IsExterne && u.Concession != null);
            }
            var connexion = programme.Get<IAuthentificationService>().Authentifier(utilisateur.Login, utilisateur.MotDePasse);
            Assert.True(connexion.EstAuthentifier, connexion.Message);
            programme.Get<IMontageDossierContext>().DemarreNouvelleAffaire();

            // A component may fail only for want of a service that no part built so far implements (its part is
            // not in the build yet), because its types need WPF, absent under Mono, or, once its dependencies are
            // built, in the constructor of one that reads a state a user reaches after a new file (LisentUnEtatUlterieur).
            var servicesSansImplementation = ServicesSansImplementation(handlers.SelectMany(h => h.ComponentModel.Dependencies.Concat(h.ComponentModel.Constructors.SelectMany(c => c.Dependencies))).Select(d => d.TargetItemType));
            var echecs = new List<string>();
            foreach (var handler in handlers)
            {
                try
                {
                    conteneur.Resolve(handler.ComponentModel.Name, handler.ComponentModel.Services.First());
                }
                catch (Exception e)
                {
                    if (!servicesSansImplementation.Any(s => e.Message.Contains("Service '" + s.FullName + "' which was not registered")) && !DemandeWpf(e)
                        && !LisentUnEtatUlterieur.Any(c => e.Message.Contains("ComponentActivator: could not instantiate " + c)))
                    {
                        echecs.Add(handler.ComponentModel.Name + " : " + e.Message + (e.InnerException != null ? " <- " + e.InnerException.GetBaseException().Message : ""));
                    }
                }
            }
            Assert.True(echecs.Count == 0, string.Join(Environment.NewLine, echecs));

            // Every part beside the program that declares components has them in the container.
            var enregistrees = new HashSet<Assembly>(handlers.Select(h => h.ComponentModel.Implementation.Assembly));
            var parties = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "Pribenia.*.dll").Concat(Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "Pribenia.*.exe"))
                                   .Select(f => Assembly.Load(AssemblyName.GetAssemblyName(f)))
                                   .Where(DeclareDesComposants)
                                   .ToList();
            Assert.Contains(typeof(ShellViewModel).Assembly, parties);
            Assert.Contains(typeof(FenetreAttenteViewModel).Assembly, parties);
            Assert.All(parties, partie => Assert.Contains(partie, enregistrees));

            Assert.Same(programme.Get<ShellViewModel>(), programme.Get<IShellViewModel>());
        }

        [Fact]
        public void LaLigneDeCommandeFixeLEtatDuProgrammeEtRefuseUneOptionInconnue()
        {
            var proxyParDefaut = WebRequest.DefaultWebProxy;
            try
            {
                var programme = new Programme("-d", "-a", "Interne", "-p", "--proxy-specifique-adresse=http://127.0.0.1:3128/",
                                              "--proxy-specifique-utilisateur", "agent", "--proxy-specifique-mot-de-passe", "secret");
                Assert.True(programme.OptionsValides);
                programme.AppliqueCommandLineOptions();

                Assert.True(programme.Get<ITelefiGlobalContext>().EstEnModeDeconnecteAuServiceMetierTelefi);
                Assert.False(programme.Get<IAuthentificationService>().EstEnAuthentificationExterne);
                Assert.True(programme.Get<IAuthentificationService>().PeutAuthentifierAutomatiquement());
                Assert.Equal(new Uri("http://127.0.0.1:3128/"), ProxyConfigurator.Current.ProxyAddress);
                Assert.Equal("agent", ProxyConfigurator.Current.ProxyUser);
                Assert.Same(programme.Options, programme.Get<IParametreurLocal>().CommandLineOptions);
                Assert.Equal(ServiceMetierTelefiTypes.Interne, programme.Get<IParametreurLocal>().CommandLineOptions.ServiceMetierTelefiType);

                // Without options: connected, external authentication (the type of App.config), no proxy.
                var sansOption = new CommandLineOptions();
                Assert.True(new CommandLineParser(new CommandLineParserSettings(false, null)).ParseArguments(new string[0], sansOption, TextWriter.Null));
                Assert.Equal(ServiceMetierTelefiTypes.Externe, sansOption.ServiceMetierTelefiType);
                Assert.False(sansOption.ModeDeconnecteParDefaut || sansOption.UtiliseProxySpecifique);

                Assert.False(new CommandLineParser(new CommandLineParserSettings(false, null)).ParseArguments(new[] { "--option-inconnue" }, new CommandLineOptions(), TextWriter.Null));
            }
            finally
            {
                // The proxy is process-wide: the other tests reach the stand-in server directly.
                WebRequest.DefaultWebProxy = proxyParDefaut;
                typeof(ProxyConfigurator).GetProperty("Current").SetValue(null, null);
            }
        }

        /// <summary>The interfaces of the program that no class of the loaded part assemblies implements.</summary>
        private static List<Type> ServicesSansImplementation(IEnumerable<Type> services)
        {
            var classes = AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetName().Name.StartsWith("Pribenia.")).SelectMany(Types)
                                   .Where(t => t.IsClass && !t.IsAbstract).ToList();
            return services.Where(s => s != null && s.IsInterface && s.Namespace != null && s.Namespace.StartsWith("Pribenia."))
                           .Distinct()
                           .Where(s => !classes.Any(c => s.IsAssignableFrom(c)))
                           .ToList();
        }

        /// <summary>
        /// Components whose constructor reads the file at a later stage: the tax-savings comparison the priced
        /// file (its duration and rate, set by the pricing), the notes screen and the decision's main screen the pricing of the decision shown.
        /// </summary>
        private static readonly string[] LisentUnEtatUlterieur =
        {
            "Pribenia.Telefi.Client.Module.OutilsAideVente.Services.SimulateurComparatifEconomieImpot",
            "Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision.GestionNotesViewModel",
            "Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision.DecisionMainViewModel"
        };

        private static readonly string[] AssembliesWpf = { "PresentationFramework", "PresentationCore", "WindowsBase", "System.Xaml" };

        /// <summary>
        /// A type that needs WPF's assemblies (absent under Mono) cannot be loaded or created here: WPF itself is
        /// missing, or a type of an assembly built against WPF could not be loaded.
        /// </summary>
        private static bool DemandeWpf(Exception e)
        {
            for (var exception = e; exception != null; exception = exception.InnerException)
            {
                if (exception is FileNotFoundException && AssembliesWpf.Any(exception.Message.Contains))
                {
                    return true;
                }
                var typeInvalide = Regex.Match(exception.Message, @"Invalid type ([\w\.]+)");
                if (exception is TypeLoadException && typeInvalide.Success)
                {
                    var assembly = AppDomain.CurrentDomain.GetAssemblies()
                                            .Where(a => typeInvalide.Groups[1].Value.StartsWith(a.GetName().Name + "."))
                                            .OrderByDescending(a => a.GetName().Name.Length)
                                            .FirstOrDefault();
                    if (assembly != null && assembly.GetReferencedAssemblies().Any(r => AssembliesWpf.Contains(r.Name)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private static Type[] Types(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null).ToArray();
            }
        }

        private static bool DeclareDesComposants(Assembly assembly)
        {
            return Types(assembly).Any(t =>
            {
                try
                {
                    return t.IsClass && !t.IsAbstract && t.IsDefined(typeof(InversionOfControlComponentAttribute), true);
                }
                catch (Exception e) when (e is TypeLoadException || e is FileNotFoundException)
                {
                    return false;
                }
            });
        }
    }
}
