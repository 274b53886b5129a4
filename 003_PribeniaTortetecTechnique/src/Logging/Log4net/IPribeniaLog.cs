/*
 * Extends log4net's ILog with extra categories (Navigation, Action, Service, Time, Etat) plus
 * identity and correlation members; most categories come as a short overload taking just a message
 * and a full one adding application id, exception and host.
 */
using System;
using log4net;

namespace Pribenia.Tortetec.Technique.Logging.Log4net
{
    public interface IPribeniaLog : ILog
    {
        /// <summary>
        /// Only the full form is declared because ILog already provides Debug(object).
        /// </summary>
        void Debug(string appId, object message, Exception t, String host);
        void Info(object message, String typeTrace);
        void Info(string appId, object message, Exception t, String host, String typeTrace);
        void Navigation(object message);
        void Navigation(string appId, object message, Exception t, string host);
        void Action(object message);
        void Action(string appId, object message, Exception t, string host);
        void Service(object message);
        void Service(string appId, object message, Exception t, string host);
        /// <summary>
        /// Time carries an elapsed duration as a 64-bit millisecond count alongside the message.
        /// </summary>
        void Time(object message, Int64 milliseconds);
        void Time(string appId, object message, Int64 milliseconds, Exception t, string host);
        void Warn(Exception t);
        void Warn(string appId, object message, Exception t, string host);
        void Error(Exception t);
        void Error(string appId, object message, Exception t, string host);
        /// <summary>
        /// errorId is nullable so Fatal can be called without an error number.
        /// </summary>
        void Fatal(Int32? errorId, object message);
        void Fatal(Int32? errorId, Exception t);
        void Fatal(Int32? errorId, object message, Exception t);
        void Fatal(string appId, Int32? errorId, object message, string source, string stackTrace, Exception t, string host);
        void Etat(object message);
        void Etat(string appId, object message, Exception t, string host);
        void ChangeIdentity(string user);
        string SetNewGuid();

        string Guid { get; set; }
        string Version { get; set; }
    }
}
