/*
 * Wraps a log4net logger so that the standard Debug, Info, Warn, Error and Fatal calls and their
 * Format variants are formatted up front and sent into extended overloads. Those overloads take an
 * application id, host, error id, source, stack trace and trace type. Each extended overload
 * checks its level and hands off to WebLog, which builds a LoggingEvent, fills defaults for host,
 * application id and error id, attaches them as event properties and logs it. Version and a
 * correlation Guid are kept in log4net's logical thread context, so they belong to the current
 * logical thread rather than to the logger instance. Info shortcuts such as Navigation or Time
 * differ only by the TypeTrace tag they set.
 */
using System;
using log4net.Core;
using log4net.Util;
using log4net.Repository.Hierarchy;
using log4net;
using System.Reflection;
using System.Configuration;
using System.Security.Principal;
using System.Threading;
using System.Security;
using System.Security.Permissions;

namespace Pribenia.Tortetec.Technique.Logging.Log4net
{
    public class PribeniaLogImpl :LogImpl, IPribeniaLog
    {
        /// <summary>
        /// Passed to each LoggingEvent as the stack boundary type, so log4net's caller location
        /// info points at the code that called this wrapper rather than at the wrapper itself.
        /// </summary>
        static readonly Type ThisDeclaringType = typeof (PribeniaLogImpl);

        #region Constructor 
            public PribeniaLogImpl(ILogger logger) : base(logger)
            {
                // On givre la version de l'applicaiton qui appel le logger
                if (Assembly.GetEntryAssembly() != null)
                {
                    // Written to the logical thread context of the thread that constructs the
                    // logger, not to a store shared by all threads; when there is no entry
                    // assembly, as under ASP.NET, Version stays unset.
                    LogicalThreadContext.Properties["Version"] = Assembly.GetEntryAssembly().GetName().Version.ToString();
                }
            }

        #endregion

            #region Methods

            /// <summary>
            /// Replaces the current thread's principal with one that has the given name and no
            /// roles, so IsInRole is false for any role; a null user makes the GenericIdentity
            /// constructor throw.
            /// </summary>
            public void ChangeIdentity(string user)
            {
                GenericIdentity identity = new GenericIdentity(user);
                GenericPrincipal principal = new GenericPrincipal(identity, null);

                Thread.CurrentPrincipal = principal;
            }

            /// <summary>
            /// Returns the new id as well as storing it, so a caller can tag other work with the
            /// same correlation id; the value is the 36-character hyphenated form.
            /// </summary>
            public string SetNewGuid()
            {
                // The type is fully qualified because inside this class the name Guid refers to
                // the property declared below.
                string newGuid = System.Guid.NewGuid().ToString();

                Guid = newGuid; 

                return newGuid;
            }

            #endregion 


        #region Properties

            public string Guid
            {
                get 
                {
                    // Returns null instead of throwing when no Guid has been set in the current
                    // logical thread context; Version below works the same way.
                    if (LogicalThreadContext.Properties["Guid"] == null)
                    {
                        return null;
                    }
                    return LogicalThreadContext.Properties["Guid"].ToString(); 
                }
                set { LogicalThreadContext.Properties["Guid"] = value; }
            }

            public string Version
            {
                get 
                {
                    if (LogicalThreadContext.Properties["Version"] == null)
                    {
                        return null;
                    }
                    else
                    { 
                        return LogicalThreadContext.Properties["Version"].ToString();
                    }
                }
                set { LogicalThreadContext.Properties["Version"] = value; }
            }
        #endregion

        #region Redirige les méthodes Log4net vers la méthode Log
            /// <summary>
            /// Each override here passes null for application id and host, so WebLog later fills
            /// the host from the machine name and the application id from configuration.
            /// </summary>
            public override void Debug(object message)
            {
                this.Debug(null, message, null, null);
            }

            public override void Debug(object message, Exception exception)
            {
                this.Debug(null, message, exception, null);
            }

            public override void DebugFormat(IFormatProvider provider, string format, params object[] args)
            {
                // The message is built here, before the level check inside the extended overload;
                // a null format makes string.Format throw ArgumentNullException.
                string message = string.Format(provider, format, args);
                this.Debug(null, message, null, null);
            }

            public override void DebugFormat(string format, object arg0)
            {
                string message = string.Format(format, arg0);
                this.Debug(null, message, null, null);
            }

            public override void DebugFormat(string format, object arg0, object arg1)
            {
                string message = string.Format(format, arg0, arg1);
                this.Debug(null, message, null, null);
            }

            public override void DebugFormat(string format, object arg0, object arg1, object arg2)
            {
                string message = string.Format(format, arg0, arg1, arg2);
                this.Debug(null, message, null, null);
            }

            public override void DebugFormat(string format, params object[] args)
            {
                string message = string.Format(format, args);
                this.Debug(null, message, null, null);
            }

            public override void Info(object message)
            {
                // Info takes a fifth argument, the trace type, which is left null here so the
                // TypeTrace property of the event is null.
                this.Info(null, message, null, null, null);
            }

            public override void Info(object message, Exception exception)
            {
                this.Info(null, message, exception, null,null);
            }

            public override void InfoFormat(IFormatProvider provider, string format, params object[] args)
            {
                string message = string.Format(provider, format, args);
                this.Info(null, message, null, null,null);
            }

            public override void InfoFormat(string format, object arg0)
            {
                string message = string.Format(format, arg0);
                this.Info(null, message, null, null, null);
            }

            public override void InfoFormat(string format, object arg0, object arg1)
            {
                string message = string.Format(format, arg0, arg1);
                this.Info(null, message, null, null, null);
            }

            public override void InfoFormat(string format, object arg0, object arg1, object arg2)
            {
                string message = string.Format(format, arg0, arg1, arg2);
                this.Info(null, message, null, null, null);
            }

            public override void InfoFormat(string format, params object[] args)
            {
                string message = string.Format(format, args);
                this.Info(null, message, null, null, null);
            }

            public override void Warn(object message)
            {
                this.Warn(null, message, null, null);
            }

            public override void Warn(object message, Exception exception)
            {
                this.Warn(null, message, exception, null);
            }

            public override void WarnFormat(IFormatProvider provider, string format, params object[] args)
            {
                string message = string.Format(provider, format, args);
                this.Warn(null, message, null, null);
            }

            public override void WarnFormat(string format, object arg0)
            {
                string message = string.Format(format, arg0);
                this.Warn(null, message, null, null);
            }

            public override void WarnFormat(string format, object arg0, object arg1)
            {
                string message = string.Format(format, arg0, arg1);
                this.Warn(null, message, null, null);
            }

            public override void WarnFormat(string format, object arg0, object arg1, object arg2)
            {
                string message = string.Format(format, arg0, arg1, arg2);
                this.Warn(null, message, null, null);
            }

            public override void WarnFormat(string format, params object[] args)
            {
                string message = string.Format(format, args);
                this.Warn(null, message, null, null);
            }

            public override void Error(object message)
            {
                this.Error(null, message, null, null);
            }

            public override void Error(object message, Exception exception)
            {
                this.Error(null, message, exception, null);
            }

            public override void ErrorFormat(IFormatProvider provider, string format, params object[] args)
            {
             string message = string.Format(provider, format, args);
                this.Error(null, message, null, null);
            }

            public override void ErrorFormat(string format, object arg0)
            {
                string message = string.Format(format, arg0);
                this.Error(null, message, null, null);
            }

            public override void ErrorFormat(string format, object arg0, object arg1)
            {
                string message = string.Format(format, arg0, arg1);
                this.Error(null, message, null, null);
            }

            public override void ErrorFormat(string format, object arg0, object arg1, object arg2)
            {
                string message = string.Format(format, arg0, arg1, arg2);
                this.Error(null, message, null, null);
            }

            public override void ErrorFormat(string format, params object[] args)
            {
                string message = string.Format(format, args);
                this.Error(null, message, null, null);
            }

            public override void Fatal(object message)
            {
                // The first null binds to appId and the second to the nullable errorId, which
                // WebLog records as ErrorId 0.
                this.Fatal(null, null, message, null, null, null, null);
            }

            public override void Fatal(object message, Exception exception)
            {
                this.Fatal(null, null, message, null, null, exception, null);
            }

            public override void FatalFormat(IFormatProvider provider, string format, params object[] args)
            {
                string message = string.Format(provider, format, args);
                this.Fatal(null, null, message, null, null, null, null);
            }

            public override void FatalFormat(string format, object arg0)
            {
                string message = string.Format(format, arg0);
                this.Fatal(null, null, message, null, null, null, null);
            }

            public override void FatalFormat(string format, object arg0, object arg1)
            {
                string message = string.Format(format, arg0, arg1);
                this.Fatal(null, null, message, null, null, null, null);
            }

            public override void FatalFormat(string format, object arg0, object arg1, object arg2)
            {
                string message = string.Format(format, arg0, arg1, arg2);
                this.Fatal(null, null, message, null, null, null, null);
            }

            public override void FatalFormat(string format, params object[] args)
            {
                string message = string.Format(format, args);
                this.Fatal(null, null, message, null, null, null, null);
            }

        #endregion

            #region Debug

            /// <summary>
            /// t must not be null, since its Message is read before any level check; the exception
            /// is also passed on so the event carries it.
            /// </summary>
            public void Debug(Exception t)
            {
                this.Debug(null, t.Message, t, null);
            }

            /// <summary>
            /// Single entry point for Debug: when Debug is disabled, nothing is built and nothing
            /// is logged.
            /// </summary>
            public void Debug(string appId, object message, Exception t, string host)
            {
                if (IsDebugEnabled)
                    WebLog(Level.Debug, null, message, null, null, host, appId,null, t);
            }

            #endregion

            #region Info

            /// <summary>
            /// Logs at Info with a caller-chosen TypeTrace tag, the same mechanism the fixed
            /// shortcuts below use.
            /// </summary>
            public void Info(object message, string typeTrace)
            {
                this.Info(null, message,null, null, typeTrace);
            }

            public void Info(Exception t)
            {
                this.Info(null, t.Message, t, null, null);
            }

            public void Info(string appId, object message, Exception t, string host,string typeTrace)
            {
                // Info is the only level that forwards a trace type; the other levels always pass
                // null for it.
                if (IsInfoEnabled)
                    WebLog(Level.Info, null, message, null, null, host, appId,typeTrace, t);
            }

            /// <summary>
            /// Navigation, Etat, Service, Time and Action each log an Info entry tagged with a
            /// fixed TypeTrace string, so all of them are dropped whenever Info is disabled.
            /// </summary>
            public void Navigation(object message)
            {
                this.Navigation(null, message, null, null);
            }

            public void Navigation(string appId, object message, Exception t, string host)
            {
                this.Info(appId, message,t,host, "NAVIGATION");
            }

            public void Etat(object message)
            {
                this.Etat(null, message, null, null);
            }

            public void Etat(string appId, object message, Exception t, string host)
            {
                this.Info(appId, message, t, host, "ETAT");
            }

            public void Service(object message)
            {
                this.Service(null, message, null, null);
            }

            public void Service(string appId, object message, Exception t, string host)
            {
                this.Info(appId, message, t, host, "SERVICE");
            }

            public void Time(object message,long milliseconds)
            {
                this.Time(null, message , milliseconds , null, null);
            }

            public void Time(string appId, object message, long milliseconds, Exception t, string host)
            {
                // Appends the duration in seconds with three decimals, for example 1500 ms gives
                // "message 1.500 s"; the decimal separator follows the current culture, and a null
                // message becomes " 1.500 s".
                message = message + " " + (((double)milliseconds) / 1000).ToString("F3") + " s";
                this.Info(appId, message, t, host, "TIME");
            }


            public void Action(object message)
            {
                this.Action(null, message, null, null);
            }

            public void Action(string appId, object message, Exception t, string host)
            {
                this.Info(appId, message, t, host, "ACTION");
            }

        #endregion

            #region Warn

            public void Warn(Exception t)
            {
                // The casts only pin the nulls to string; this routes to the four-argument Warn
                // below with the exception's message as text.
                this.Warn((string)null, t.Message, t, (string)null);
            }

            public void Warn(string appId, object message, Exception t, string host)
            {
                if (IsWarnEnabled)
                    WebLog(Level.Warn, null, message, null, null, host, appId,null, t);
            }

            #endregion

            #region Error

            public void Error(Exception t)
            {
                // Like Warn(Exception): t must be non-null, and its message becomes the logged
                // text.
                this.Error((string)null, t.Message, t, (string)null);
            }

            public void Error(string appId, object message, Exception t, string host)
            {
                if (IsErrorEnabled)
                    WebLog(Level.Error, null, message, null, null, host, appId,null, t);
            }

            #endregion

            #region Fatal
            public void Fatal(int? errorId, object message)
            {
                // A null errorId is stored as ErrorId 0 by WebLog; pass a value to tag the entry
                // with a specific error number.
                this.Fatal((string)null, errorId, message, (string)null, (string)null ,(Exception)null, (string)null);
            }

            public void Fatal(int? errorId, Exception t)
            {   
                this.Fatal((string)null, errorId, t.Message, (string)null, (string)null, t, (string)null);
            }

            public void Fatal(int? errorId, object message, Exception t)
            {
                this.Fatal((string)null, errorId, message, (string)null, (string)null, t, (string)null);
            }
            

            /// <summary>
            /// Source and stackTrace reach the event only through this overload; every other level
            /// passes null for both.
            /// </summary>
            public void Fatal(string appId , int? errorId, object message, string source, string stackTrace, Exception t, string host)
            {
                if (IsFatalEnabled)
                    WebLog(Level.Fatal, errorId, message, source, stackTrace, host, appId, null, t);
            }

            #endregion

            /// <summary>
            /// Log indépendant du framework log4net qui log explicitement au niveau concernee avec les champs Custom
            /// </summary>
            private void WebLog(Level level, int? errorId, object message, string source, string stackTrace, string host, string appId, string typeTrace, Exception e)
            {
                // Logger.Repository and Logger.Name tie the event to this logger's hierarchy; the
                // custom properties below are attached to this event only, not to any shared
                // context.
                LoggingEvent logEvent = new LoggingEvent(ThisDeclaringType, Logger.Repository, Logger.Name, level, message, e);

                // An explicit host wins; otherwise the local machine name is recorded.
                if (host == null)
                    host = Environment.MachineName;

                // Falls back to the IDAPPLICATION app setting only when no appId was passed; if
                // that setting is also absent, AppId stays null.
                if ((appId == null) && (ConfigurationManager.AppSettings["IDAPPLICATION"] != null))
                    appId = ConfigurationManager.AppSettings["IDAPPLICATION"];

                // ErrorId is always set to an int, with 0 meaning no error id was supplied.
                if (errorId == null)
                    logEvent.Properties["ErrorId"] = Convert.ToInt32(0);
                else
                    logEvent.Properties["ErrorId"] = errorId;

                // These properties are set on every event even when their value is null, so
                // layouts and appenders can read them by name.
                logEvent.Properties["AppId"] = appId;
                logEvent.Properties["Host"] = host;
                logEvent.Properties["StackTrace"] = stackTrace;
                logEvent.Properties["Source"] = source;
                logEvent.Properties["TypeTrace"] = typeTrace;

                // No level check is made here; every caller of WebLog tests the matching
                // IsXxxEnabled flag first.
                Logger.Log(logEvent);
            }
    }
}
