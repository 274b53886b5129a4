using System;
using log4net.Core;
using log4net;
using log4net.Util;
using System.Reflection;

namespace Pribenia.Tortetec.Technique.Logging.Log4net
{
	/// <summary>
	/// Service static de gestion des logs
	/// </summary>
	/// <remarks>
	/// <see cref="PribeniaLogImpl"/>
	/// <see cref="IPribeniaLog"/>
	/// </remarks>
	public class PribeniaLogManager
	{
		/// <summary>
		/// Private constructor to prevent creating instance of <see cref="PribeniaLogManager"/>
		/// </summary>
		/// <remarks>
		/// Uses a private access modifier to prevent instantiation of this class.
		/// </remarks>
		private PribeniaLogManager()
		{
		}

		/// <summary>
		/// The wrapper map to use to hold the PribeniaLog objects
		/// </summary>
		private readonly static WrapperMap s_wrapperMap = new WrapperMap(new WrapperCreationHandler(WrapperCreationHandler));

		#region Public Static Methods

		/// <summary>
		/// Checks if the named logger exists in the specified repository.
		/// </summary>
		/// <param name="name">The fully qualified logger name to look for</param>
		/// <returns>
		/// The logger if is exists in the default repository, otherwise <c>null</c>
		/// </returns>
		/// <remarks>
		/// <para>
		/// Same as <see cref="PribeniaLogManager.Exists(string,string)"/> except that the repository is
		/// determined by the calling assembly.
		/// </para>
		/// </remarks>
		public static IPribeniaLog Exists(string name)
		{
			// GetCallingAssembly is evaluated here, so the repository is that of the code calling
			// Exists, not of this library; moving this call into a helper would change which
			// repository is searched.
			return Exists(Assembly.GetCallingAssembly(), name);
		}

		/// <summary>
		/// Checks if the named logger exists in the specified repository.
		/// </summary>
		/// <param name="domain">The domain to look for the logger</param>
		/// <param name="name">The fully qualified logger name to look for</param>
		/// <returns>
		/// The logger if is exists in the specified repository, otherwise <c>null</c>
		/// </returns>
		/// <remarks>
		/// <para>
		/// Check if the named logger exists in the specified repository. If the named
		/// logger exists then it is returned, otherwise <c>null</c> is returned.
		/// </para>
		/// </remarks>
		public static IPribeniaLog Exists(string domain, string name)
		{
			// A missing logger comes back from log4net as null, and the wrapper map is expected to
			// pass that null through so callers see null rather than a wrapper.
			return WrapLogger(LoggerManager.Exists(domain, name));
		}

		/// <summary>
		/// Checks if the named logger exists in the specified assembly's repository.
		/// </summary>
		/// <param name="assembly">The assembly to use to lookup the domain</param>
		/// <param name="name">The fully qualified logger name to look for</param>
		/// <returns>
		/// The logger if is exists in the specified repository, otherwise <c>null</c>
		/// </returns>
		/// <remarks>
		/// <para>
		/// Check if the named logger exists in the specified repository. If the named
		/// logger exists then it is returned, otherwise <c>null</c> is returned.
		/// </para>
		/// </remarks>
		public static IPribeniaLog Exists(Assembly assembly, string name)
		{
			// Same lookup as the string overload, but the repository is chosen from the given
			// assembly.
			return WrapLogger(LoggerManager.Exists(assembly, name));
		}

		/// <summary>
		/// Returns all the currently defined loggers in the default domain.
		/// </summary>
		/// <returns>All the defined loggers.</returns>
		/// <remarks>
		/// <para>
		/// Returns all the currently defined loggers in the default domain.
		/// </para>
		/// </remarks>
		public static IPribeniaLog[] GetCurrentLoggers()
		{
			// The calling assembly is captured at this level so that the caller's repository is
			// listed rather than this library's.
			return GetCurrentLoggers(Assembly.GetCallingAssembly());
		}

		/// <summary>
		/// Returns all the currently defined loggers in the specified domain.
		/// </summary>
		/// <param name="domain">The domain to lookup in.</param>
		/// <returns>All the defined loggers.</returns>
		/// <remarks>
		/// <para>
		/// <para>
		/// Returns all the currently defined loggers in the specified domain.
		/// </para>
		/// <para>
		/// The root logger is <b>not</b> included in the returned
		/// array.
		/// </para>
		/// </para>
		/// </remarks>
		public static IPribeniaLog[] GetCurrentLoggers(string domain)
		{
			// The root logger is not in the returned array; an empty repository yields an empty
			// array.
			return WrapLoggers(LoggerManager.GetCurrentLoggers(domain));
		}

		/// <summary>
		/// Returns all the currently defined loggers in the domain specified by <paramref name="assembly"/>.
		/// </summary>
		/// <param name="assembly">The assembly to use to lookup the domain</param>
		/// <returns>All the defined loggers.</returns>
		/// <remarks>
		/// <para>
		/// <para>
		/// Returns all the currently defined loggers in the domain specified by <paramref name="assembly"/>.
		/// </para>
		/// <para>
		/// The root logger is <b>not</b> included in the returned
		/// array.
		/// </para>
		/// </para>
		/// </remarks>
		public static IPribeniaLog[] GetCurrentLoggers(Assembly assembly)
		{
			// Every returned logger is wrapped through the same map, so repeated calls give back
			// the same wrapper objects for the same loggers.
			return WrapLoggers(LoggerManager.GetCurrentLoggers(assembly));
		}

		/// <summary>
		/// Retrieves or creates a named logger.
		/// </summary>
		/// <param name="name">The name of the logger to retrieve</param>
		/// <returns>The logger with the name specifed</returns>
		/// <remarks>
		/// <para>
		/// Same as <see cref="PribeniaLogManager.GetLogger(string,string)"/> except that the
		/// repository is automatically determined by the assembly that
		/// the <paramref name="name"/> is defined in.
		/// </para>
		/// </remarks>
		public static IPribeniaLog GetLogger(string name)
		{
			// GetCallingAssembly must be taken here, in the public entry point, for the caller's
			// repository to be used.
			return GetLogger(Assembly.GetCallingAssembly(), name);
		}

		/// <summary>
		/// Retrieves or creates a named logger.
		/// </summary>
		/// <param name="domain">The domain to lookup in or create in</param>
		/// <param name="name">The name of the logger to retrieve</param>
		/// <returns>The logger with the name specifed</returns>
		/// <remarks>
		/// <para>
		/// If the named logger already exists, then the
		/// existing instance will be returned. Otherwise,
		/// a new instance is created.
		/// </para>
		/// <para>
		/// By default, loggers do not have a set level but inherit
		/// it from the hierarchy. This is one of the central features of log4net.
		/// </para>
		/// </remarks>
		public static IPribeniaLog GetLogger(string domain, string name)
		{
			// The name is used as given; for a name that exists the existing logger is wrapped,
			// otherwise log4net creates it.
			return WrapLogger(LoggerManager.GetLogger(domain, name));
		}

		/// <summary>
		/// Retrieves or creates a named logger.
		/// </summary>
		/// <param name="assembly">The assembly to use to lookup the domain to get the logger from</param>
		/// <param name="name">The name of the logger to retrieve</param>
		/// <returns>The logger with the name specifed</returns>
		/// <remarks>
		/// <para>
		/// If the named logger already exists, then the
		/// existing instance will be returned. Otherwise,
		/// a new instance is created.
		/// </para>
		/// <para>
		/// By default, loggers do not have a set level but inherit
		/// it from the hierarchy. This is one of the central features of log4net.
		/// </para>
		/// </remarks>
		public static IPribeniaLog GetLogger(Assembly assembly, string name)
		{
			// The named logger lives in the repository tied to this assembly.
			return WrapLogger(LoggerManager.GetLogger(assembly, name));
		}

		/// <summary>
		/// Retrieves or creates a logger for the specified <see cref="Type"/>.
		/// </summary>
		/// <param name="type">The <see cref="Type"/> to use as the name for the logger.</param>
		/// <returns>
		/// The logger with the name specified by <paramref name="type"/>
		/// </returns>
		/// <remarks>
		/// <para>
		/// If the named logger already exists, then the
		/// existing instance will be returned. Otherwise,
		/// a new instance is created.
		/// </para>
		/// <para>
		/// By default, loggers do not have a set level but inherit
		/// it from the hierarchy. This is one of the central features of log4net.
		/// </para>
		/// </remarks>
		public static IPribeniaLog GetLogger(Type type)
		{
			// This goes through the string overload with the type's full name, so a logger made by
			// type and one made by the same full name are the same logger.
			return GetLogger(Assembly.GetCallingAssembly(), type.FullName);
		}

		/// <summary>
		/// Retrieves or creates a logger for the specified <see cref="Type"/>.
		/// </summary>
		/// <param name="domain">
		/// The domain to lookup in or create in
		/// </param>
		/// <param name="type">
		/// The <see cref="Type"/> to use as the name for the logger. 
		/// The logger name is taken from the <see cref="Type.FullName"/>
		/// </param>
		/// <returns>
		/// The logger with the name specified by <paramref name="type"/>
		/// </returns>
		/// <remarks>
		/// <para>
		/// If the named logger already exists, then the
		/// existing instance will be returned. Otherwise,
		/// a new instance is created.
		/// </para>
		/// <para>By default, loggers do not have a set level but inherit
		/// it from the hierarchy. This is one of the central features of 
		/// log4net.
		/// </para>
		/// </remarks>
		public static IPribeniaLog GetLogger(string domain, Type type)
		{
			// log4net names the logger after the type's full name within the given repository.
			return WrapLogger(LoggerManager.GetLogger(domain, type));
		}

		/// <summary>
		/// Retrieves or creates a logger for the specified <see cref="Type"/>.
		/// </summary>
		/// <param name="assembly">The assembly to use to lookup the domain to get the logger from</param>
		/// <param name="type">The <see cref="Type"/> to use as the name for the logger.</param>
		/// <returns>
		/// The logger with the name specified by <paramref name="type"/>
		/// </returns>
		/// <remarks>
		/// <para>
		/// If the named logger already exists, then the
		/// existing instance will be returned. Otherwise,
		/// a new instance is created.
		/// </para>
		/// <para>
		/// By default, loggers do not have a set level but inherit
		/// it from the hierarchy. This is one of the central features of log4net.
		/// </para>
		/// </remarks>
		public static IPribeniaLog GetLogger(Assembly assembly, Type type)
		{
			// Same as the string repository overload, with the repository resolved from the
			// assembly.
			return WrapLogger(LoggerManager.GetLogger(assembly, type));
		}

		#endregion Public Static Methods

		/// <summary>
		/// All loggers handed out go through the single static map, so each log4net logger gets one
		/// PribeniaLogImpl wrapper that is reused afterwards.
		/// </summary>
		private static IPribeniaLog WrapLogger(ILogger logger)
		{
			return (IPribeniaLog)s_wrapperMap.GetWrapper(logger);
		}

		/// <summary>
		/// The result keeps the order and length of the input array; an empty input gives an empty
		/// result.
		/// </summary>
		private static IPribeniaLog[] WrapLoggers(ILogger[] loggers)
		{
			IPribeniaLog[] results = new IPribeniaLog[loggers.Length];
			for (int i = 0; i < loggers.Length; i++)
			{
				results[i] = WrapLogger(loggers[i]);
			}
			return results;
		}

		/// <summary>
		/// Called by the wrapper map only when a logger has no wrapper yet; changing the type built
		/// here changes what every IPribeniaLog cast in this class receives.
		/// </summary>
		private static ILoggerWrapper WrapperCreationHandler(ILogger logger)
		{
			return new PribeniaLogImpl(logger);
		}
	}
}
