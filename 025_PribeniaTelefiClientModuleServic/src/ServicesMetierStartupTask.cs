using System;
using System.Reflection;
using Pribenia.Telefi.Client.Infrastructure.ComponentsManagement;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.Bootstrap;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.ServicesMetier
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.PublicService | ComponentServiceType.LocalOnlyService)]
    public class ServicesMetierStartupTask : IStartupTask
    {
        /// <summary>
        /// Logger is resolved per type through reflection so log output is grouped under this class
        /// name.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        readonly BackgroundComponentsInitializer BackgroundComponentsInitializer;
        readonly IServiceLocator ServiceLocator;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServicesMetierStartupTask" /> class.
        /// </summary>
        public ServicesMetierStartupTask(
            IServiceLocator serviceLocator,
            BackgroundComponentsInitializer backgroundComponentsInitializer)
        {
            // Both dependencies are required because the constructor subscribes to the initializer
            // straight away and Run uses it.
            if (serviceLocator == null)
            {
                throw new ArgumentNullException("serviceLocator");
            }
            if (backgroundComponentsInitializer == null)
            {
                throw new ArgumentNullException("backgroundComponentsInitializer");
            }
            this.ServiceLocator = serviceLocator;
            this.BackgroundComponentsInitializer = backgroundComponentsInitializer;

            // Pour optimiser la première arrivée sur le code de synthése, on initialise le repository en arriére plan dès le démarrage de l'application.
            backgroundComponentsInitializer.Initialized += new EventHandler(OnCompleted);
        }

        public event EventHandler Completed;

        /// <summary>
        /// Forwards the initializer's Initialized event with this task as sender, so listeners see
        /// the startup task rather than the initializer.
        /// </summary>
        protected void OnCompleted(object sender, EventArgs e)
        {
            if (Completed != null)
            {
                // Call the event
                Completed(this, e);
            }
        }

        /// <summary>
        /// Runs this instance.
        /// </summary>
        public void Run()
        {
            // Optimisation par précharge du repository en fond de tâche.
            //          Si besoin de recharger le repository quelquepart, il faut utiliser background_components_initializer.EnqueueInitialization<IReferentielRepository>();
            BackgroundComponentsInitializer.EnqueueInitialization<Interfaces.Modules.ServicesMetier.Services.IReferentielRepository>();
        }
    }
}
