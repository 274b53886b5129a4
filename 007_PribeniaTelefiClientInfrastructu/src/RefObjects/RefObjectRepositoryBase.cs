#region

using System;
using System.Reflection;
using Pribenia.Telefi.Client.Infrastructure.Reflection;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;

#endregion

namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
	/// <summary>
	/// Base d'un repository d'objets de référence : ses propriétés marquées <see cref="RefObjectContainerMarkerAttribute"/>
	/// reçoivent à l'initialisation le conteneur enregistré pour leur type, puis tous les conteneurs sont chargés
	/// par le <see cref="RefObjectContainerRefresher"/>.
	/// </summary>
	public abstract class RefObjectRepositoryBase :
		IRefObjectRepository
	{
		#region Constructors

		protected RefObjectRepositoryBase(IServiceLocator serviceLocator)
		{
			if (serviceLocator == null)
			{
				throw new ArgumentNullException("serviceLocator");
			}

			ServiceLocator = serviceLocator;
		}

		#endregion

		#region Properties

		public bool IsInitialized { get; private set; }

		protected IServiceLocator ServiceLocator { get; private set; }

		private RefObjectContainerRefresher Refresher
		{
			get { return ServiceLocator.GetInstance<RefObjectContainerRefresher>(); }
		}

		#endregion

		#region Events

		public event EventHandler Initialized;

		#endregion

		#region Methods

		/// <summary>
		/// Renseigne les conteneurs puis les charge ; un nouvel appel recharge tout.
		/// </summary>
		public void Initialize()
		{
			foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!property.IsMarkedWithAttribute<RefObjectContainerMarkerAttribute>(true) || !property.CanWrite) continue;

				if (property.GetValue(this, null) == null)
				{
					property.SetValue(this, ServiceLocator.GetInstance(property.PropertyType), null);
				}
			}

			RefreshAllContainer();

			IsInitialized = true;

			var initialized = Initialized;
			if (initialized != null)
			{
				initialized(this, EventArgs.Empty);
			}
		}

		public void RefreshAllContainer()
		{
			Refresher.RefreshAllContainer();
		}

		public void RefreshOneContainer(Type refObjectContainerType)
		{
			Refresher.RefreshOneContainer(refObjectContainerType);
		}

		#endregion
	}
}
