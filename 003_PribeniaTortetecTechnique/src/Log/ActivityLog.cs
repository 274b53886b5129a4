using System;
using System.Configuration;
using System.Collections.Generic;
using Pribenia.Tortetec.Technique.Configuration;
using Pribenia.Tortetec.Technique.Log.ReadItems;
using Pribenia.Tortetec.Technique.Common;
using Pribenia.Tortetec.Technique.Log.ActivityLogProviders;
using System.Threading;

namespace Pribenia.Tortetec.Technique.Log
{
    /// <summary>	
    /// Service de Log des Activités
    /// </summary>
    /// <remarks>
    /// <example>
    /// <para>Enregistrer une entrée d'activité : </para>
    /// <code>
    /// 
    /// Technique.Log.ActivityLog.Write(Technique.Log.TraceSwitch.VERBOSE, "Client_ID_1", "Consultation des infos client");
    /// </code>
    /// </example>
    /// <example>
    /// <para>Lire une entrée d'activité : </para>
    /// <code>
    /// List&lt;ActivityLogItem&gt; lst = ActivityLog.Read(Datedebut, Datefin);
    /// </code>
    /// </example>
    /// <para/>
    /// </remarks>
    public class ActivityLog
    {  
        /// <summary>
        /// Any failure reading the configuration turns activity logging off instead of letting the
        /// error reach the caller.
        /// </summary>
        internal static bool Enabled
        {
            get
            {
                try
                {
                    return Config.Settings.ActivityLog.Enable;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// If the setting cannot be read, VERBOSE is used, the level that Write compares each entry
        /// against.
        /// </summary>
        internal static TraceSwitch TraceSwitch
        {
            get
            {
                try
                {
                    return Config.Settings.ActivityLog.TraceSwitch;
                }
                catch (Exception)
                {
                    return TraceSwitch.VERBOSE;
                }
            }
        }

        /// <summary>
        /// A new list and new provider instances are built on every access, so configuration
        /// changes are seen on the next call but each write pays for instantiation.
        /// </summary>
        internal static List<IActivityLogProvider> Providers
        {
            get
            {
                List<IActivityLogProvider> lst = new List<IActivityLogProvider>();

                try
                {

                    ProviderManager pm = new ProviderManager();

                    foreach (ProviderElement provider in Config.Settings.ActivityLog.Providers)
                    {
                        // Entries that do not resolve to an IActivityLogProvider are skipped
                        // silently.
                        IActivityLogProvider P = pm.Provider(provider) as IActivityLogProvider;
                        if (P != null) lst.Add(P);
                    }
                }
                catch (Exception ex)
                {
                    // On failure the providers built so far are kept and returned; the list is
                    // never null.
                    ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - Service ActivityLog : Instanciation des Providers Impossible", ex);
                }

                return lst;
            }
        }

        /// <summary>
		/// Ajouter une entrée d'activité
		/// </summary>
		/// <param name="traceswitch">Type de TraceSwitch</param>
		/// <param name="clientId">Client concerné par l'entrée d'activité</param>
		/// <param name="action">Activité effectuée</param>
		/// <param name="obj">Information supplémentaire sur l'action effectuée (sauvegarde de l'objet avant et aprés comparaison)</param>
		/// <param name="IdApplicatif">Id applicatif, ce champs doit être complété par les applications utilisant l'activity log</param>
		public static void Write(TraceSwitch traceswitch, string clientId, string action, object obj, string IdApplicatif)
        {
            // An entry is written only when its level is at or below the configured switch.
            if(Enabled && traceswitch <= TraceSwitch)
            {
                List<IActivityLogProvider> lst = Providers;

                
                //Si les providers sont bons
                if (lst != null)
                {
                    // Each provider is tried independently, so one failing provider does not stop
                    // the others.
                    foreach (IActivityLogProvider P in lst)
                    {
                        try
                        {
                            // Provider Write results are ignored; a false return is not reported
                            // here.
                            P.Write(clientId, action, obj,IdApplicatif);
                        }
                        catch(Exception ex)
                        {
                            ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - ActivityLog", ex);
                        }
                    }
                }
                else //sinon
                {
                    //Log Erreur non enregistré en tant qu'activité (pas besoin d'activité dans les exceptions)
                    ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - ActivityLog - Provider incorrect");
                    //Log du message de l'activité
                    ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - Activité non inscrite : " + clientId + " - " + obj.ToString());
                }
            }
        }

        /// <summary>
        /// Ajouter une entrée d'activité
        /// </summary>
        /// <param name="traceswitch">Type de TraceSwitch</param>
        /// <param name="clientId">Client concerné par l'entrée d'activité</param>
        /// <param name="action">Activité effectuée</param>
        /// <param name="obj">Information supplémentaire sur l'action effectuée</param>
        public static void Write(TraceSwitch traceswitch, string clientId, string action, object obj)
        {
            try
            {
                string IDAPPLICATION = "";
                // A missing IDAPPLICATION setting falls back to an empty string.
                if (ConfigurationManager.AppSettings["IDAPPLICATION"] != null)
                {
                    IDAPPLICATION = ConfigurationManager.AppSettings["IDAPPLICATION"];
                }
                
                Write(traceswitch, clientId, action, obj, IDAPPLICATION);
            }
            catch (Exception ex)
            {
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - ActivityLog", ex);
            }
        }

        /// <summary>
        /// Ajouter une entrée d'activité
        /// </summary>
        /// <param name="traceswitch">Type de TraceSwitch</param>
        /// <param name="clientId">Client concerné par l'entrée d'activité</param>
        /// <param name="action">Activité effectuée</param>
        public static void Write(TraceSwitch traceswitch, string clientId, string action)
        {
            try
            {
                string IDAPPLICATION = "";
                if (ConfigurationManager.AppSettings["IDAPPLICATION"] != null)
                {
                    IDAPPLICATION = ConfigurationManager.AppSettings["IDAPPLICATION"];
                }

                Write(traceswitch, clientId, action, string.Empty, IDAPPLICATION);
            }
            catch (Exception ex)
            {
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - ActivityLog", ex);
            }
        }

        /// <summary>
        /// Ajouter une entrée d'activité
        /// </summary>
        /// <param name="traceswitch">Type de TraceSwitch</param>
        /// <param name="action">Activité effectuée</param>
        public static void Write(TraceSwitch traceswitch, string action)
        {
            try
            {
                // The client id is the current thread's principal name; exceptions here are caught
                // below and logged instead of thrown.
                string clientId = Thread.CurrentPrincipal.Identity.Name;
                string IDAPPLICATION = "";
                if (ConfigurationManager.AppSettings["IDAPPLICATION"] != null)
                {
                    IDAPPLICATION = ConfigurationManager.AppSettings["IDAPPLICATION"];
                }

                Write(traceswitch, clientId, action, string.Empty, IDAPPLICATION);
            }
            catch (Exception ex)
            {
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - ActivityLog", ex);
            }
        }

        /// <summary>
        /// Ajouter une entrée d'activité
        /// </summary>
        /// <param name="traceswitch">Type de TraceSwitch</param>
        /// <param name="action">Activité effectuée</param>
        /// <param name="obj">Information supplémentaire sur l'action effectuée (sauvegarde de l'objet avant et aprés comparaison)</param>
        public static void Write(TraceSwitch traceswitch, string action, object obj)
        {
            try
            {
                // As in the other overloads, the user is taken from the thread principal.
                string clientId = Thread.CurrentPrincipal.Identity.Name;
                string IDAPPLICATION = "";
                if (ConfigurationManager.AppSettings["IDAPPLICATION"] != null)
                {
                    IDAPPLICATION = ConfigurationManager.AppSettings["IDAPPLICATION"];
                }

                Write(traceswitch, clientId, action, obj, IDAPPLICATION);
            }
            catch (Exception ex)
            {
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - ActivityLog", ex);
            }
        }

        /// <summary>
        /// Ajouter une entrée d'activité
        /// </summary>
        /// <param name="traceswitch">Type de TraceSwitch</param>
        /// <param name="action">Activité effectuée</param>
        /// <param name="obj">Information supplémentaire sur l'action effectuée (sauvegarde de l'objet avant et aprés comparaison)</param>
        /// <param name="idApplicatif">Id Applicatif</param>
        public static void Write(TraceSwitch traceswitch, string action, object obj, string idApplicatif)
        {
            try
            {
                string clientId = Thread.CurrentPrincipal.Identity.Name;
                Write(traceswitch, clientId, action, obj, idApplicatif);
            }
            catch (Exception ex)
            {
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - ActivityLog", ex);
            }
        }

        /// <summary>
        /// Lire les entrées de log pour une plage de dates.
        /// </summary>
        /// <param name="dtStart">Date de début</param>
        /// <param name="dtEnd">Date de fin</param>
        /// <returns>Déroulement des entrées d'activité</returns>
        public static List<ActivityLogItem> Read(DateTime dtStart, DateTime dtEnd)
        {
            // When logging is disabled, or reading fails, an empty list is returned, never null.
            if (Enabled)
            {
                List<IActivityLogProvider> lst = Providers;
                //Si les providers sont bons
                if (lst != null)
                {
                    //Si on a bien un provider
                    if (lst.Count > 0)
                    {
                        // Only the first configured provider is read from; entries written only by
                        // other providers are not returned.
                        IActivityLogProvider P = lst[0];

                        try
                        {
                            return P.Read(dtStart, dtEnd);
                        }
                        catch (Exception ex)
                        {
                            ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - ActivityLog", ex);
                        }
                    }
                }
                else //sinon
                {
                    //Log Erreur non enregistré en tant qu'activité (pas besoin d'activité dans les exceptions)
                    ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - ActivityLog - Tentative de lecture des activités echouée");
                }
            }
            // An empty provider list also ends here with an empty result.
            return new List<ActivityLogItem>();
        }

    }
}
