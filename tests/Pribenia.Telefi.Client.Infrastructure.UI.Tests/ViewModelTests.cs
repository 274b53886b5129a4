/*
 * Builds one Windsor container per test class and checks through it how the view model manager
 * resolves module/provider/name paths, how it walks a wizard forward and back, and how the view
 * model base opens, activates, shuts down and runs actions. The fixture registers the locator
 * adapter as an instance, then the manager, the module's contributor and providers, and the test
 * assembly's view models. xUnit shares one fixture across a class's tests, so the singleton
 * manager and providers are common to them while each resolved view model is new.
 */
using System;
using System.Threading.Tasks;
using Caliburn.PresentationFramework.Actions;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Xunit;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Tests
{
    /// <summary>
    /// The container with the components that the module and 008 declare, registered as their
    /// InversionOfControlComponent attributes say. The application's discovery facility (007) can't
    /// run here: under Mono it stops on the 008 types whose fields are WPF types (no
    /// PresentationFramework), so the components are named here.
    /// </summary>
    public sealed class ConteneurFixture : IDisposable
    {
        public ConteneurFixture()
        {
            Container = new WindsorContainer();
            // The adapter wraps the container, so the locator resolves whatever is registered
            // below, including itself.
            Locator = new AdapterWindsorContainerToServiceLocator(Container);
            // Windsor's default lifestyle is singleton, so the manager, the always-open checker,
            // the contributor and both providers exist once per fixture; only Etape2Checker and
            // the view models are transient.
            Container.Register(
                Component.For<IServiceLocator>().Instance(Locator),
                Component.For<ViewModelManager>(),
                Component.For<ViewModelAlwaysOpenChecker>(),
                Component.For<IViewModelManagementContributor>().ImplementedBy<ModuleTestViewModelManagementContributor>(),
                Component.For<AccueilTestViewModelProviderStatic>(),
                Component.For<SaisieTestViewModelProviderWizard>(),
                Component.For<Etape2Checker>().LifestyleTransient(),
                Classes.FromAssemblyContaining<ConteneurFixture>().BasedOn<IViewModel>().WithServiceSelf().LifestyleTransient());
        }

        public WindsorContainer Container { get; }

        public IServiceLocator Locator { get; }

        public void Dispose()
        {
            Container.Dispose();
        }
    }

    public class ViewModelManagerTests : IClassFixture<ConteneurFixture>
    {
        private readonly ViewModelManager Manager;
        private readonly IServiceLocator Locator;

        public ViewModelManagerTests(ConteneurFixture fixture)
        {
            // Taken from the shared fixture, so every test of this class uses the same manager.
            Manager = fixture.Locator.GetInstance<ViewModelManager>();
            Locator = fixture.Locator;
        }

        [Fact]
        public void UnCheminMeneAuViewModelParSonContributeurEtSonFournisseur()
        {
            // The path goes module, provider, view model name: "ModuleTest" picks the contributor,
            // "Accueil" its static provider, "AccueilTest" the screen.
            Assert.True(Manager.TryGetViewModel(null, "ModuleTest", "Accueil", "AccueilTest", out var viewModel));
            Assert.IsType<AccueilTestViewModel>(viewModel);
            Assert.Equal("ModuleTest/Accueil/AccueilTest", viewModel.Path.ToSlashString());
            // The reverse lookup from the type gives back an equal path.
            Assert.Equal(viewModel.Path, Manager.GetViewModelPath(typeof(AccueilTestViewModel)));

            Assert.True(Manager.TryGetViewModel<AccueilTestViewModel>(null, out var parType));
            Assert.IsType<AccueilTestViewModel>(parType);
            // The view models are transient: each lookup yields a new instance.
            Assert.NotSame(viewModel, parType);

            // An unknown name, and below an unknown module, both return false with a null out
            // value.
            Assert.False(Manager.TryGetViewModel(null, "ModuleTest", "Accueil", "Inconnu", out var aucun));
            Assert.Null(aucun);
            Assert.False(Manager.TryGetViewModel(null, "AutreModule", "Accueil", "AccueilTest", out aucun));
        }

        [Fact]
        public void LeWizardAvanceEtReculeEnPassantLEtapeQueSonCheckerRefuse()
        {
            // With Etape2Requise false, Etape2Checker refuses step 2 both as next and as previous
            // screen.
            var contexte = new ContexteSaisie { Etape2Requise = false };
            Assert.True(Manager.TryGetViewModel(null, "ModuleTest", "Saisie", "Etape1", out var etape1));
            ((IContextAwareViewModel)etape1).SetContext(contexte);

            // Step 2 refuses: step 1 leads to step 3, which gets the context, and back to step 1.
            Assert.True(Manager.TryGetNextViewModel(etape1, out var suivant));
            Assert.IsType<Etape3ViewModel>(suivant);
            Assert.Same(contexte, ((IContextAwareViewModel)suivant).GetContext());
            Assert.True(Manager.TryGetPreviousViewModel(suivant, out var precedent));
            Assert.IsType<Etape1ViewModel>(precedent);

            // A linear wizard stops at its ends.
            Assert.False(Manager.TryGetNextViewModel(suivant, out var auDela));
            Assert.Null(auDela);
            Assert.False(Manager.TryGetPreviousViewModel(precedent, out auDela));

            // Once the context asks for step 2, it is no longer passed, either way.
            contexte.Etape2Requise = true;
            Assert.True(Manager.TryGetNextViewModel(etape1, out suivant));
            Assert.IsType<Etape2ViewModel>(suivant);
            // A fresh step 3 holding the context is needed because suivant is now step 2; going
            // back from it stops at step 2 since the checker now accepts it.
            Assert.True(Manager.TryGetPreviousViewModel(CreeEtape3(contexte), out var retour));
            Assert.IsType<Etape2ViewModel>(retour);
        }

        [Fact]
        public void UnMultiWizardRendLEcranDemandeParSonNom()
        {
            // Built with new because the fixture doesn't register it; Initialize receives the
            // module name before any lookup.
            IViewModelProvider multiWizard = new SaisieTestViewModelProviderMultiWizard(Locator);
            multiWizard.Initialize("ModuleTest");

            // The multi-wizard finds Etape3 by name in its single wizard, given a context for the
            // checkers.
            Assert.True(multiWizard.TryGetViewModel("ModuleTest", "Saisie", "Etape3", new ContexteSaisie(), out var etape3));
            Assert.IsType<Etape3ViewModel>(etape3);
        }

        /// <summary>
        /// Resolves a new step 3 by type and gives it the context, so a previous-screen lookup from
        /// it has a context for Etape2Checker to read.
        /// </summary>
        private IViewModel CreeEtape3(ContexteSaisie contexte)
        {
            Assert.True(Manager.TryGetViewModel<Etape3ViewModel>(null, out var etape3));
            ((IContextAwareViewModel)etape3).SetContext(contexte);
            return etape3;
        }
    }

    public class TelefiViewModelBaseTests : IClassFixture<ConteneurFixture>
    {
        private readonly IServiceLocator Locator;

        public TelefiViewModelBaseTests(ConteneurFixture fixture)
        {
            Locator = fixture.Locator;
        }

        [Fact]
        public void OuvertureActivationEtFermeture()
        {
            var viewModel = Locator.GetInstance<AccueilTestViewModel>();

            // Initialize creates the model through GetInitialModel; Activate then starts an edit
            // on it.
            viewModel.Initialize();
            var model = viewModel.Model;
            Assert.NotNull(model);

            viewModel.Activate();
            Assert.True(model.IsEditing);
            model.Libelle = "saisi";
            // FindAll keeps only the Libelle entries, so other notifications recorded alongside
            // don't affect the check.
            Assert.Equal(new[] { "Libelle" }, viewModel.ChangementsDuModele.FindAll(n => n == "Libelle"));

            // Shutting down drops the model, cancels what wasn't committed and stops listening to it.
            viewModel.Shutdown();
            Assert.Null(viewModel.Model);
            Assert.Null(model.Libelle);
            Assert.False(model.IsEditing);
            // Cleared so the next assertion sees only what arrives after shutdown.
            viewModel.ChangementsDuModele.Clear();
            model.Libelle = "après fermeture";
            Assert.Empty(viewModel.ChangementsDuModele);
        }

        [Fact]
        public async Task UneActionAsynchroneEstGardeeParSonPreviewEtUneExceptionVaAuSecoursGeneral()
        {
            var viewModel = Locator.GetInstance<AccueilTestViewModel>();
            viewModel.Initialize();
            viewModel.Activate();
            var executor = new ActionExecutor(viewModel);

            // PeutEnregistrer starts false, so the Preview stops the action: Execute yields false
            // and the counter stays at 0.
            Assert.False(await executor.Execute("Enregistrer"));
            Assert.Equal(0, viewModel.Enregistrements);

            // Allowed, it runs off the caller: the call returns while the action still waits.
            viewModel.PeutEnregistrer = true;
            // Reset closes the gate so Enregistrer blocks in Wait; the test checks the task is
            // still pending, then Set lets it finish.
            viewModel.Liberation.Reset();
            var enregistrement = executor.Execute("Enregistrer");
            Assert.False(enregistrement.IsCompleted);
            viewModel.Liberation.Set();
            Assert.True(await enregistrement);
            Assert.Equal(1, viewModel.Enregistrements);

            // TelefiViewModelBase's [Rescue("GeneralRescue")] takes the exception instead of the caller.
            Assert.True(await executor.Execute("Echouer"));
            var secours = Assert.Single(viewModel.Secours);
            Assert.IsType<InvalidOperationException>(secours);
        }
    }
}
