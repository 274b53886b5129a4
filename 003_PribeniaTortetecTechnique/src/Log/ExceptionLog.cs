using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

using Pribenia.Tortetec.Technique.Common;
using Pribenia.Tortetec.Technique.Configuration;
using Pribenia.Tortetec.Technique.Log.ExceptionLogProviders;
using Pribenia.Tortetec.Technique.Log.ReadItems;

using log4net;


namespace Pribenia.Tortetec.Technique.Log
{
	/// <summary>
	/// Static entry point that fans each error entry out to every configured provider; every path
	/// here swallows failures and reports them through InternalLogger, so logging never throws back
	/// into the caller.
	/// </summary>
	public class ExceptionLog
	{

        /// <summary>
        /// Code d'erreur standard renvoyé par Framework aux services partenaires
        /// </summary>
        public const int FRAMEWORK_ERROR = 9999;

		#region Proprietes
        /// <summary>
        /// Indique si l'ExceptionLog est activ
        /// </summary>
        private static bool Enabled
        {
            // Any failure reading the configuration, including a missing ExceptionLog section,
            // counts as disabled rather than propagating.
            get
            {
                try
                {
                    return Config.Settings.ExceptionLog.Enable;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Liste des providers a charger
        /// </summary>
        internal static List<IExceptionLogProvider> Providers
        {
            // Built afresh from configuration on every access, so each Write or Read instantiates
            // new provider objects; cache the list outside the loop if calling it repeatedly.
            get
            {
                List<IExceptionLogProvider> lProviderResult = new List<IExceptionLogProvider>();
               
                try
                {
                    // Utilisation du ProviderManager (contient le Design Pattern Factory)
                    ProviderManager providerManager = new ProviderManager();

                    // Création des provider du service ExceptionLog
                    foreach (ProviderElement item in Config.Settings.ExceptionLog.Providers)
                    {
                        // Configured providers that do not implement IExceptionLogProvider come
                        // back null from the cast and are silently dropped.
                        IExceptionLogProvider p = providerManager.Provider(item) as IExceptionLogProvider;

                        if (p != null)
                        {
                            lProviderResult.Add(p);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure part way through keeps the providers already added, so the result
                    // may be a partial list; it is never null.
                    InternalLogger.Write("Erreur Framework - Service ExceptionLog : Instanciation des Providers Impossible", ex);
                }

                return lProviderResult;
            }
        }
		#endregion


		#region Methodes

		/// <summary>
		/// Ecrit dans les logs une exception levée par un service, 
		/// avec des informations sur services en cause dans le StackTrace
		/// </summary>
		/// <param name="criticity">la criticité de l'erreur.</param>
		/// <param name="errorCode">le code erreur personnalisé.</param>
		/// <param name="message">le message d'erreur.</param>
		public static void Write(Criticity criticity, int errorCode, string message)
		{
            if (Enabled)
            {
                // Frame 0 is this method itself, so the loops below start at 1 to begin with the
                // caller.
                StackTrace _StackTrace = new StackTrace(true);    //true, check for source code line info
                string _StackTraceLog = string.Empty;
                string _SourceMethodCall = "";
                for (int i = 1; i < _StackTrace.FrameCount; ++i)
                {
                    // Frames without source file info (no pdb, framework code) are skipped, so the
                    // trace only lists files compiled with debug symbols.
                    if (_StackTrace.GetFrame(i).GetFileName() != null)
                    {
                        // Keeps only the file name after the last backslash, e.g. "C:\src\Foo.cs"
                        // gives "Foo.cs", followed by the method signature.
                        _StackTraceLog = _StackTraceLog + _StackTrace.GetFrame(i).GetFileName().Substring(_StackTrace.GetFrame(i).GetFileName().LastIndexOf("\\") + 1) + " : " + _StackTrace.GetFrame(i).GetMethod() + Environment.NewLine;
                        // The first frame that has a file name becomes the source, which may be
                        // deeper than frame 1 if the caller lacks symbols.
                        if (_SourceMethodCall == string.Empty)
                            _SourceMethodCall = _StackTrace.GetFrame(i).GetFileName().Substring(_StackTrace.GetFrame(i).GetFileName().LastIndexOf("\\") + 1);
                    }
                }

                // Throws if CurrentPrincipal or its Identity is null; the default principal on
                // .NET Framework usually has an empty name.
                string _user = Thread.CurrentPrincipal.Identity.Name;
                string _idApplicatif = "";
                if (System.Configuration.ConfigurationManager.AppSettings["IDAPPLICATION"] != null)
                    _idApplicatif = System.Configuration.ConfigurationManager.AppSettings["IDAPPLICATION"];

                // The method part always comes from frame 1, even when the file name came from a
                // later frame, so the two can describe different frames.
                WriteInternal(criticity, errorCode, message, _SourceMethodCall + " : " + _StackTrace.GetFrame(1).GetMethod().ToString(), _StackTraceLog, _user, _idApplicatif);
            }

			
		}

        /// <summary>
        /// Ecrit dans les logs une exception levée par framework. 
        /// La trace de l'erreur est celle issue de l'exception InnerException
        /// </summary>
        /// <param name="criticity">la criticité de l'erreur.</param>
        /// <param name="message">le message d'erreur.</param>
        public static void Write(Criticity criticity, int errorCode, string message, Exception innerException)
        {
            // Here the local stack only supplies a file name; the logged trace is the inner
            // exception's message and stack.
            if (Enabled)
            {
                StackTrace _StackTrace = new StackTrace(true);
                string _SourceMethodCall = string.Empty;
                // Walks from the outermost frame inward, so the file kept is the one nearest the
                // thread entry that has symbols, not the direct caller.
                for (int i = _StackTrace.FrameCount - 1; i >= 0; i--)
                {
                    if (_StackTrace.GetFrame(i).GetFileName() != null)
                    {
                        _SourceMethodCall = _StackTrace.GetFrame(i).GetFileName().Substring(_StackTrace.GetFrame(i).GetFileName().LastIndexOf("\\") + 1);
                        break;
                    }
                }

                string _user = Thread.CurrentPrincipal.Identity.Name;
                string _targetSite = "";
                // innerException must not be null; its TargetSite is null when the exception was
                // never thrown.
                if (innerException.TargetSite != null)
                    _targetSite = innerException.TargetSite.ToString();
                string _idApplicatif = "";
                if (System.Configuration.ConfigurationManager.AppSettings["IDAPPLICATION"] != null)
                    _idApplicatif = System.Configuration.ConfigurationManager.AppSettings["IDAPPLICATION"];

                // Source is "exceptionSource - file : targetSite", e.g. "MyLib - Program.cs : Void
                // Run()".
                WriteInternal(criticity, errorCode, message, innerException.Source + " - " + _SourceMethodCall + " : " + _targetSite, innerException.Message + Environment.NewLine + innerException.StackTrace, _user, _idApplicatif);
            }

        }

        /// <summary>
        /// Ecrit dans les logs une exception levée par framework. 
        /// La trace de l'erreur est celle issue de l'exception InnerException
        /// </summary>
        /// <param name="criticity">la criticité de l'erreur.</param>
        /// <param name="message">le message d'erreur.</param>
        public static void Write(Criticity criticity, int errorCode, string message, Exception innerException,string loginUser, string idApplicatif)
        {
            // Same as the previous overload, but the caller supplies the user and application id
            // instead of reading them from the thread and appSettings.
            if (Enabled)
            {
                StackTrace _StackTrace = new StackTrace(true);
                string _SourceMethodCall = string.Empty;
                // Outermost frame with a file name wins, as in the overload above.
                for (int i = _StackTrace.FrameCount - 1; i >= 0; i--)
                {
                    if (_StackTrace.GetFrame(i).GetFileName() != null)
                    {
                        _SourceMethodCall = _StackTrace.GetFrame(i).GetFileName().Substring(_StackTrace.GetFrame(i).GetFileName().LastIndexOf("\\") + 1);
                        break;
                    }
                }
                string _targetSite = "";
                if (innerException.TargetSite != null)
                    _targetSite = innerException.TargetSite.ToString();
                WriteInternal(criticity, errorCode, message, innerException.Source + " - " + _SourceMethodCall + " : " + _targetSite, innerException.Message + Environment.NewLine + innerException.StackTrace, loginUser, idApplicatif);
            }

        }

        /// <summary>
        /// Ecrit dans les logs une exception levée, 
        /// avec des informations sur services en cause dans le StackTrace
        /// </summary>
        /// <param name="criticity">la criticité de l'erreur.</param>
        /// <param name="errorCode">le code erreur personnalisé.</param>
        /// <param name="message">le message d'erreur.</param>
        public static void Write(Criticity criticity, int errorCode, string message, string loginUser, string idApplicatif)
        {
            if (Enabled)
            {
                // Same frame walk as the first overload, with user and application id given by the
                // caller.
                StackTrace _StackTrace = new StackTrace(true);    //true, check for source code line info
                string _StackTraceLog = string.Empty;
                string _SourceMethodCall = "";
                for (int i = 1; i < _StackTrace.FrameCount; ++i)
                {
                    if (_StackTrace.GetFrame(i).GetFileName() != null)
                    {
                        _StackTraceLog = _StackTraceLog + _StackTrace.GetFrame(i).GetFileName().Substring(_StackTrace.GetFrame(i).GetFileName().LastIndexOf("\\") + 1) + " : " + _StackTrace.GetFrame(i).GetMethod() + Environment.NewLine;
                        if (_SourceMethodCall == string.Empty)
                            _SourceMethodCall = _StackTrace.GetFrame(i).GetFileName().Substring(_StackTrace.GetFrame(i).GetFileName().LastIndexOf("\\") + 1);
                    }
                }

                WriteInternal(criticity, errorCode, message, _SourceMethodCall + " : " + _StackTrace.GetFrame(1).GetMethod().ToString(), _StackTraceLog, loginUser, idApplicatif);
            }
        }

        /// <summary>
        /// Ecrit dans les logs
        /// </summary>
        /// <param name="criticity">la criticité de l'erreur.</param>
        /// <param name="errorCode">le code erreur personnalisé.</param>
        /// <param name="message">le message d'erreur.</param>
        public static void Write(Criticity criticity, int errorCode, string message, string source, string stackTrace, string loginUser, string idApplicatif)
        {
            // Passes values through unchanged; nothing is derived from the current stack.
            if (Enabled)
            {
                WriteInternal(criticity, errorCode, message, source, stackTrace, loginUser, idApplicatif);
            }
        }



        /// <summary>
        /// Ecrit dans les logs une exception levée, 
        /// avec le source et le StackTrace de l'exception originale.
        /// </summary>
        /// <param name="criticity">la criticité de l'erreur.</param>
        /// <param name="errCode">le code erreur personnalisé.</param>
        /// <param name="message">le message d'erreur.</param>
        /// <param name="source">la source de l'erreur ( methode où l'erreur a eu lieu).</param>
        /// <param name="stackTrace">le stack trace de l'erreur.</param>
        private static void WriteInternal(Criticity criticity, int errCode, string message, string source, string stackTrace, string login, string idApplicatif)
		{
            // Rechecked because callers already tested Enabled but configuration may change
            // between reads.
            if (Enabled)
            {
                // Read once so every provider in this call sees the same list.
                List<IExceptionLogProvider> lProviders = Providers;

                if (lProviders != null)
                {
                    foreach (IExceptionLogProvider provider in lProviders)
                    {
                        // Each provider is isolated: one failing does not stop the others from
                        // writing.
                        try
                        {
                            provider.Write(criticity, errCode, message, source, stackTrace, login, idApplicatif);
                        }
                        catch (Exception ex)
                        {
                            InternalLogger.Write("Erreur Framework - Service ExceptionLog", ex);
                            // On failure the full entry is dumped to the internal log so it is not
                            // lost entirely.
                            InternalLogger.Write("Service ExceptionLog : Erreur non inscrite : " + message + " - " + errCode.ToString() + " - " + source + " - " + stackTrace + " - " + login + " - " + idApplicatif);

                        }
                    }
                }
                else
                {
                    // Providers never returns null, so this branch is only reached if that
                    // property changes.
                    InternalLogger.Write("Service ExceptionLog : Erreur non inscrite : " + message + " - " + errCode.ToString() + " - " + source + " - " + stackTrace + " - " + login + " - " + idApplicatif);

                }
            }

        }

        /// <summary>
        /// Reads entries from the first configured provider only; returns an empty list when
        /// disabled, without providers, or on failure, never null.
        /// </summary>
        public static List<ExceptionLogItem> Read(DateTime dtStart, DateTime dtEnd)
        {
            if (Enabled)
            {
                List<IExceptionLogProvider> lProviders = Providers;

                if (lProviders != null && lProviders.Count > 0)
                {
                    // Ne pas mettre de Foreach (l'erreur recuperer est une traçabilité)
                    IExceptionLogProvider provider = lProviders[0];
                    // Providers swallow their own errors, so an empty list here may mean either no
                    // entries or a failed read.
                    try
                    {
                        return provider.Read(dtStart, dtEnd);
                    }
                    catch (Exception ex)
                    {
                        InternalLogger.Write("Erreur Framework - Service ExceptionLog", ex);
                        InternalLogger.Write("Service ExceptionLog : Tentative de lecture des erreurs echouée");
                    }
                }
                else if (lProviders == null)
                {
                    InternalLogger.Write("Service ExceptionLog : Tentative de lecture des erreurs echouée");
                }
            }
            // An empty provider list falls through here without an internal log message, unlike
            // the null case.
            return new List<ExceptionLogItem>();
        }

          #endregion
	}
}
