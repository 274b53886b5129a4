/*
 * Base presenter that carries a model of type TModel through the screen lifecycle. OnInitialize
 * gets the model from the subclass and subscribes to its filtered change event, OnActivate begins
 * an edit on it, and OnShutdown unsubscribes, cancels the edit and drops it. When trace logging is
 * on at construction, three stopwatches time the span from construction to initialize, activate
 * and view loaded. GeneralRescue logs an exception and shows a message box; OnInitialize calls it
 * directly, and the Rescue attribute names it as the Caliburn rescue method.
 */
using System;
using System.Diagnostics;
using Caliburn.PresentationFramework.ApplicationModel;
using Caliburn.PresentationFramework.Filters;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Infrastructure.DataAccess;
using Common.Logging;
using System.Windows;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM
{
    /// <summary>
    /// The rescue method is named by string, so renaming GeneralRescue means changing this argument
    /// too.
    /// </summary>
    [Rescue("GeneralRescue")]
    public abstract class TelefiViewModelBase<TModel> : Presenter, IViewModel
        where TModel : ModelAbstractBase
    {
        protected readonly ILog Logger;
        protected readonly IServiceLocator ServiceLocator;

        /// <summary>
        /// Wall-clock time of construction; each trace reports the time elapsed since it next to
        /// the matching stopwatch reading.
        /// </summary>
        private readonly DateTime DateTimeConstructor = DateTime.Now;

        /// <summary>
        /// A stopwatch runs only if tracing was on in the constructor, and it is stopped by the
        /// first call of its step, so later calls report the same reading; if tracing is switched
        /// on later, the reading is zero.
        /// </summary>
        private readonly Stopwatch StopwatchToActivate = new Stopwatch();
        private readonly Stopwatch StopwatchToInitialize = new Stopwatch();
        private readonly Stopwatch StopwatchToViewLoaded = new Stopwatch();

        /// <summary>
        /// Without an argument, the global service locator is used.
        /// </summary>
        protected TelefiViewModelBase()
            : this(Pribenia.Telefi.Client.Infrastructure.ServiceLocation.ServiceLocator.Current)
        {
        }

        protected TelefiViewModelBase(IServiceLocator serviceLocator)
        {
            if (serviceLocator == null) { throw new ArgumentNullException("serviceLocator"); }
            ServiceLocator = serviceLocator;

            // The logger is keyed by the concrete runtime type, so each subclass logs under its
            // own name.
            Logger = LogManager.GetLogger(GetType());
            if (Logger.IsTraceEnabled)
            {
                StopwatchToInitialize.Start();
                StopwatchToActivate.Start();
                StopwatchToViewLoaded.Start();
            }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            try
            {
                // GetInitialModel runs before the subscription, so changes raised while the model
                // is built do not reach OnModelPropertyChanged.
                Model = GetInitialModel();              
                if (Model != null)
                {
                    Model.FilteredPropertyChanged += OnModelPropertyChanged;                

                    // Initialize timing is traced only when a model was produced.
                    if (Logger.IsTraceEnabled)
                    {
                        var currentDateTime = DateTime.Now;
                        StopwatchToInitialize.Stop();                  
                        var timeSpan = currentDateTime - DateTimeConstructor;
                        Logger.Trace(m => m(
                            "Elapsed time from view model constructor to Initialize{0}: '{1}' ('{2}').",
                            GetViewModelDetailsForTrace(),
                            StopwatchToInitialize.Elapsed,
                            timeSpan));
                    }
                }
            }
            catch (Exception ex)
            {
                // After the error is reported, the local persister is cleared and released, then
                // the exception is rethrown with its stack intact, so initialization still fails.
                GeneralRescue(ex);

                // All stored data are not needed adn wrong after an exception
                var localPersister = ServiceLocator.GetInstance<LocalPersister>();
                localPersister.Clear();
                ServiceLocator.Release(localPersister);

                throw;
            }
        }

        protected override void OnActivate()
        {  
            base.OnActivate();

            if (Model != null)
            {
                // Runs on every activation and pairs with the CancelEdit call in OnShutdown.
                Model.BeginEdit();
            }

            if (Logger.IsTraceEnabled)
            {                
                var currentDateTime = DateTime.Now;
                StopwatchToActivate.Stop();                
                var timeSpan = currentDateTime - DateTimeConstructor;
                Logger.Trace(m => m(
                    "Elapsed time from view model constructor to Activate{0}: '{1}' ('{2}').",
                    GetViewModelDetailsForTrace(),
                    StopwatchToActivate.Elapsed,
                    timeSpan));
            }
        }

        protected override void OnShutdown()
        {
            if (Model != null)
            {
                // Unsubscribing before dropping the reference stops the model's event from keeping
                // this view model alive.
                Model.FilteredPropertyChanged -= OnModelPropertyChanged;
                Model.CancelEdit();
            }
            Model = null;

            base.OnShutdown();
        }

        public string DisplayName { get; private set; }

        /// <summary>
        /// Explicit implementation whose setter ignores the value, so only SetPath can change the
        /// name.
        /// </summary>
        string IPresenter.DisplayName
        {
            get { return DisplayName; }
            set { }
        }

        public TModel Model { get; private set; }

        public ViewModelPath Path { get; private set; }

        protected abstract void OnModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e);

        protected abstract TModel GetInitialModel();

        /// <summary>
        /// Virtual so subclasses can change reporting; the formatter is fetched on each call and
        /// released as soon as the details string is built.
        /// </summary>
        public virtual void GeneralRescue(Exception e)
        {
            var telefiExceptionFormatter = ServiceLocator.GetInstance<ExceptionFormatter>();
            var exceptionDetails = telefiExceptionFormatter.ExceptionDetailsString(e);
            ServiceLocator.Release(telefiExceptionFormatter);

            Logger.Fatal(m => m("Une exception non gérée est survenue:\n {0}", exceptionDetails), e);

            // Blocks until the user closes the box.
            MessageBox.Show(
              "Une erreur technique est survenue. Veuillez réessayer. Si le problème persiste, merci de contacter le service desk au 01 23 45 67 89.",
              "Téléfi3 - Erreur technique",
              MessageBoxButton.OK,
              MessageBoxImage.Hand);
        }

        public override void ViewLoaded(object view, object context)
        {
            base.ViewLoaded(view, context);

            if (Logger.IsTraceEnabled)
            {
                var currentDateTime = DateTime.Now;
                this.StopwatchToViewLoaded.Stop();
                var timeSpan = currentDateTime - DateTimeConstructor;
                Logger.Trace(m => m(
                    "Elapsed time from view model constructor to ViewLoaded{0}: '{1}' ('{2}').",
                    GetViewModelDetailsForTrace(),
                    StopwatchToViewLoaded.Elapsed,
                    timeSpan));
            }
        }

        /// <summary>
        /// DisplayName becomes the path's bracketed ToString form or, with no path, a name derived
        /// from the view model type.
        /// </summary>
        void IViewModel.SetPath(ViewModelPath path)
        {
            Path = path;
            this.DisplayName = Path != null ? path.ToString() : Extensions.GetViewModelNameFromViewModelType(GetType());
        }

        /// <summary>
        /// Overrides can add text, which each trace message inserts right after the step name with
        /// no separator.
        /// </summary>
        protected virtual string GetViewModelDetailsForTrace()
        {
            return string.Empty;
        }
    }
}
