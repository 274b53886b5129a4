namespace Pribenia.Telefi.Client.Infrastructure.ComponentsManagement
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Threading;

    using global::Common.Logging;

    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;

    /// <summary>
    /// Initialise en arrière-plan les composants demandés (<see cref="IInitializedObject"/>), l'un après l'autre,
    /// et signale <see cref="Initialized"/> quand la file est vide.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.TypeOnly)]
    public class BackgroundComponentsInitializer
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceLocator ServiceLocator;
        private readonly Queue<Type> Pending = new Queue<Type>();
        private readonly object Sync = new object();
        private bool Started;
        private bool Running;

        public BackgroundComponentsInitializer(IServiceLocator serviceLocator)
        {
            if (serviceLocator == null) throw new ArgumentNullException("serviceLocator");

            ServiceLocator = serviceLocator;
        }

        /// <summary>
        /// Déclenché, depuis le fil d'arrière-plan, chaque fois que la file des composants à initialiser est vidée ;
        /// <see cref="IsInitialized"/> ne devient vrai qu'une fois ses abonnés servis : l'écran d'attente lance
        /// l'authentification soit depuis cet événement, soit à son chargement si l'initialisation est déjà faite, jamais les deux.
        /// </summary>
        public event EventHandler Initialized;

        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Demande l'initialisation (ou la réinitialisation) du composant enregistré pour <typeparamref name="T"/>.
        /// </summary>
        public void EnqueueInitialization<T>() where T : IInitializedObject
        {
            lock (Sync)
            {
                Pending.Enqueue(typeof(T));
                IsInitialized = false;
                if (Started && !Running) StartWorker();
            }
        }

        /// <summary>
        /// Lance le traitement en arrière-plan des composants demandés avant et après cet appel.
        /// </summary>
        public void Run()
        {
            lock (Sync)
            {
                Started = true;
                if (!Running) StartWorker();
            }
        }

        private void StartWorker()
        {
            Running = true;
            var thread = new Thread(Work) { IsBackground = true, Name = "BackgroundComponentsInitializer" };
            thread.Start();
        }

        private void Work()
        {
            while (true)
            {
                Type type;
                lock (Sync)
                {
                    if (Pending.Count == 0)
                    {
                        break;
                    }
                    type = Pending.Dequeue();
                }

                try
                {
                    var component = (IInitializedObject)ServiceLocator.GetInstance(type);
                    component.Initialize();
                }
                catch (Exception e)
                {
                    Logger.Error(m => m("L'initialisation en arrière-plan du composant '{0}' a échoué", type.FullName), e);
                }
            }

            var initialized = Initialized;
            if (initialized != null)
            {
                initialized(this, EventArgs.Empty);
            }

            lock (Sync)
            {
                Running = false;
                if (Pending.Count == 0)
                {
                    IsInitialized = true;
                }
                else
                {
                    StartWorker();
                }
            }
        }
    }
}
