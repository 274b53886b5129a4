/*
 * Declares a test module: a model with one property, a screen base that records model changes,
 * rescued exceptions and saves, four transient screens, a checker for step 2, a static provider, a
 * wizard provider, a multi-wizard over that wizard and the module's contributor. The contributor
 * resolves the two providers from the locator, and each provider lists its screens through
 * checkers, in an order that sets the wizard's sequence. Screens and the checker share state only
 * through the context object a screen holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework.Actions;
using Caliburn.PresentationFramework.Filters;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Tests
{
    // A test module ("ModuleTest") declared the way the modules declare theirs: view models,
    // a checker, a static provider, a wizard provider and the module's contributor, with their
    // InversionOfControlComponent attributes (ConteneurFixture registers them accordingly).

    public class EcranModel : ModelAbstractBase
    {
        /// <summary>
        /// No rules on this definition: the model serves only the notification and edit tests.
        /// </summary>
        public static readonly IPropertyDefinition<string> LibelleProperty = Property<EcranModel, string>(x => x.Libelle);

        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }
    }

    /// <summary>The context handed from screen to screen of the wizard.</summary>
    public class ContexteSaisie
    {
        public bool Etape2Requise { get; set; }
    }

    /// <summary>
    /// Each screen keeps the context it is given, so a context set on one wizard screen can be
    /// handed on to the next and read by the checkers.
    /// </summary>
    public abstract class EcranViewModelBase : TelefiViewModelBase<EcranModel>, IContextAwareViewModel
    {
        private object _context;

        protected EcranViewModelBase(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        /// <summary>
        /// Filled by OnModelPropertyChanged while the screen listens to its model; after Shutdown
        /// it receives nothing more.
        /// </summary>
        public List<string> ChangementsDuModele { get; } = new List<string>();

        public List<Exception> Secours { get; } = new List<Exception>();

        public bool PeutEnregistrer { get; set; }

        public int Enregistrements { get; private set; }

        /// <summary>Holds the action back until the test lets it finish.</summary>
        public ManualResetEventSlim Liberation { get; } = new ManualResetEventSlim(true);

        /// <summary>
        /// Marked asynchronous, so the caller's Execute returns before the body finishes; the
        /// Preview names the property that must be true for the action to run at all.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        [Preview("PeutEnregistrer")]
        public void Enregistrer()
        {
            // The event starts set, so normal runs pass straight through; the five-second timeout
            // keeps a test that never calls Set from hanging, and the count rises either way.
            Liberation.Wait(TimeSpan.FromSeconds(5));
            Enregistrements++;
        }

        public void Echouer()
        {
            // Throws so the test can see the exception reach GeneralRescue instead of the caller.
            throw new InvalidOperationException("échec de l'action");
        }

        /// <summary>The base one shows a WPF message box, which Mono lacks: only the exception is kept.</summary>
        public override void GeneralRescue(Exception e)
        {
            Secours.Add(e);
        }

        public object GetContext()
        {
            return _context;
        }

        public void SetContext(object context)
        {
            _context = context;
        }

        /// <summary>
        /// Gives a new empty model each time the base asks for one.
        /// </summary>
        protected override EcranModel GetInitialModel()
        {
            return new EcranModel();
        }

        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ChangementsDuModele.Add(e.PropertyName);
        }
    }

    [InversionOfControlComponent(ComponentLifeCycle.Transient)]
    public class AccueilTestViewModel : EcranViewModelBase
    {
        public AccueilTestViewModel(IServiceLocator serviceLocator) : base(serviceLocator) { }
    }

    [InversionOfControlComponent(ComponentLifeCycle.Transient)]
    public class Etape1ViewModel : EcranViewModelBase
    {
        public Etape1ViewModel(IServiceLocator serviceLocator) : base(serviceLocator) { }
    }

    [InversionOfControlComponent(ComponentLifeCycle.Transient)]
    public class Etape2ViewModel : EcranViewModelBase
    {
        public Etape2ViewModel(IServiceLocator serviceLocator) : base(serviceLocator) { }
    }

    [InversionOfControlComponent(ComponentLifeCycle.Transient)]
    public class Etape3ViewModel : EcranViewModelBase
    {
        public Etape3ViewModel(IServiceLocator serviceLocator) : base(serviceLocator) { }
    }

    /// <summary>Step 2 opens only when the context asks for it, in both directions.</summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient)]
    public class Etape2Checker : ViewModelOpenableCheckerBase<Etape2ViewModel>
    {
        public Etape2Checker(IServiceLocator serviceLocator) : base(serviceLocator) { }

        protected override bool MustOpenViewModelAsNextScreen(object context)
        {
            // Casts without checking, so the context handed to the wizard must be a
            // ContexteSaisie; a null context throws here.
            return ((ContexteSaisie)context).Etape2Requise;
        }

        protected override bool MustOpenViewModelAsPreviousScreen(object context)
        {
            return ((ContexteSaisie)context).Etape2Requise;
        }
    }

    [InversionOfControlComponent(ComponentLifeCycle.Singleton)]
    public class AccueilTestViewModelProviderStatic : ViewModelProviderStaticBase
    {
        /// <summary>
        /// "Accueil" is the provider segment of paths such as ModuleTest/Accueil/AccueilTest.
        /// </summary>
        public AccueilTestViewModelProviderStatic(IServiceLocator serviceLocator) : base(serviceLocator, "Accueil") { }

        protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            // Always openable; its path segment is AccueilTest, the type name without ViewModel,
            // as the manager test shows.
            yield return WithAlwaysOpenChecker<AccueilTestViewModel>();
        }
    }

    [InversionOfControlComponent(ComponentLifeCycle.Singleton)]
    public class SaisieTestViewModelProviderWizard : ViewModelProviderWizardBase
    {
        public SaisieTestViewModelProviderWizard(IServiceLocator serviceLocator) : base(serviceLocator, "Saisie") { }

        /// <summary>
        /// The yield order is the wizard's order, step 1, step 2 behind its checker, step 3, and
        /// next and previous move along it.
        /// </summary>
        protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            yield return WithAlwaysOpenChecker<Etape1ViewModel>();
            // The custom checker takes the place of an always-open one, so whether step 2 opens
            // depends on the context.
            yield return WithCustomChecker<Etape2Checker>();
            yield return WithAlwaysOpenChecker<Etape3ViewModel>();
        }
    }

    /// <summary>The input wizard chained in a multi-wizard, as a module chains its wizards.</summary>
    public class SaisieTestViewModelProviderMultiWizard : ViewModelProviderMultiWizardBase
    {
        public SaisieTestViewModelProviderMultiWizard(IServiceLocator serviceLocator) : base(serviceLocator) { }

        protected override IEnumerable<ViewModelProviderWizardBase> GetWizards()
        {
            // Built with new rather than resolved, using the multi-wizard's own locator.
            yield return new SaisieTestViewModelProviderWizard(ServiceLocator);
        }
    }

    /// <summary>
    /// Registered under the interface only, matching the fixture's
    /// For&lt;IViewModelManagementContributor&gt;().
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.SingleInstance, ComponentServiceType.Specified, typeof(IViewModelManagementContributor))]
    public class ModuleTestViewModelManagementContributor : ViewModelManagementContributorBase
    {
        /// <summary>
        /// "ModuleTest" is the module segment the manager matches; a path under another module
        /// finds nothing.
        /// </summary>
        public ModuleTestViewModelManagementContributor(IServiceLocator serviceLocator) : base(serviceLocator, "ModuleTest") { }

        protected override IEnumerable<IViewModelProvider> GetViewModelProviders()
        {
            // Resolved from the locator, so the manager's lookups reach the singleton providers
            // the fixture registered.
            yield return ServiceLocator.GetInstance<AccueilTestViewModelProviderStatic>();
            yield return ServiceLocator.GetInstance<SaisieTestViewModelProviderWizard>();
        }
    }
}
