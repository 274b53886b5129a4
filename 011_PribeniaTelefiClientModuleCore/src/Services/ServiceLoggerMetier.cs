/*
 * Gives business code five named loggers, one per functional area, through a single registered
 * instance that both implements and publishes its interface.
 */
using Common.Logging;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;

namespace Pribenia.Telefi.Client.Module.Core.Services
{
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Implement | ComponentServiceType.Publish)]
	public class ServiceLoggerMetier : IServiceLoggerMetier
	{
		#region Statics

		/// <summary>
		/// The loggers are static and looked up by name, so every instance shares them and log
		/// configuration can target each area by that name.
		/// </summary>
		private static readonly ILog _LoggerNavigation = LogManager.GetLogger("LoggerMetier.Navigation");

		private static readonly ILog _LoggerMontageDossier = LogManager.GetLogger("LoggerMetier.MontageDossier");

		private static readonly ILog _LoggerPortefeuille = LogManager.GetLogger("LoggerMetier.Portefeuille");

		private static readonly ILog _LoggerConfigurateur = LogManager.GetLogger("LoggerMetier.Configurateur");

		private static readonly ILog _LoggerOutils = LogManager.GetLogger("LoggerMetier.Outils");

		#endregion

		#region Properties

		/// <summary>
		/// The properties only expose the static loggers; the class holds no per-instance state.
		/// </summary>
		public ILog LoggerNavigation
		{
			get { return _LoggerNavigation; }
		}

		public ILog LoggerMontageDossier
		{
			get { return _LoggerMontageDossier; }
		}

		public ILog LoggerPortefeuille
		{
			get
			{
				return _LoggerPortefeuille;
			}
		}

		public ILog LoggerConfigurateur
		{
			get
			{
				return _LoggerConfigurateur;
			}
		}

		public ILog LoggerOutils
		{
			get
			{
				return _LoggerOutils;
			}
		}

		#endregion
	}
}
