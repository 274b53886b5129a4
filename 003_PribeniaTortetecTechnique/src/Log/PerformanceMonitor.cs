/*
 * Times nested blocks of code per thread and hands each finished top-level block, with its nested
 * blocks, to the configured performance providers. Monitor creates a PerformanceLogItem, links it
 * under the thread's current item, or under a throwaway ___ROOT placeholder when the thread has
 * none, and makes it current. Disposing the item computes its duration and calls SetCurrent. That
 * call either makes the parent current again or, at top level, saves the item and clears the
 * thread's entry. Items therefore have to be disposed in reverse order of creation, as nested
 * using blocks do. Reading goes through the first configured provider only.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Pribenia.Tortetec.Technique.Log.PerformanceMonitorProviders;
using Pribenia.Tortetec.Technique.Configuration;
using Pribenia.Tortetec.Technique.Common;
using Pribenia.Tortetec.Technique.Log.ReadItems;
namespace Pribenia.Tortetec.Technique.Log
{
    public class PerformanceLogItem : IDisposable
    {
        #region Constructeurs

        /// <summary>
        /// Keeps the id of the thread the item was created on. SetCurrent uses that id as the key,
        /// not the id of the thread that disposes the item.
        /// </summary>
        internal PerformanceLogItem(string message, int id)
        {
            _idThread = id;
            _Enabled = true;
            _Message = message;
        }
        #endregion

        #region Membres privés de classe

        private bool _Enabled;

        #endregion

        #region Membres privés

        private string _Message = string.Empty;
        private int _idThread = -1;
        private double _duration;
        private DateTime dtStart;
        #endregion

        #region Méthodes privés

        /// <summary>
        /// Adds this item to the parent's Childs and records the start time. The ___ROOT
        /// placeholder can only be reached through this item's parent field.
        /// </summary>
        internal void Start(PerformanceLogItem parent)
        {
            if (_Enabled)
            {
                this.parent = parent;
                parent.Childs.Add(this);
                dtStart = DateTime.Now;
            }
        }
        /// <summary>
        /// Duration is wall-clock milliseconds from DateTime.Now. A start at 10:00:00.250 and an
        /// end at 10:00:01.000 gives 750.
        /// </summary>
        private void Stop()
        {
            if (_Enabled)
            {
                DateTime dtEnd = DateTime.Now;
                TimeSpan ts = dtEnd - dtStart;
                _duration = ts.TotalMilliseconds;
                // Passes control back to the monitor, which either makes the parent current again
                // or saves the tree when this item is at top level.
                PerformanceMonitor.SetCurrent(_idThread, this);
            }
        }
        #endregion

        #region Propriétés publiques

        public DateTime DateExecution
        {
            get { return dtStart; }
        }
        #endregion

        #region Propriétés internes

        internal string Message
        {
            get { return _Message; }
        }
        internal double Duration
        {
            get { return _duration; }
        }
        internal int IdThread
        {
            get { return _idThread; }
        }
        #endregion

        #region Propriétés

        public PerformanceLogItem parent;
        internal List<PerformanceLogItem> Childs = new List<PerformanceLogItem>();

        #endregion


        #region IDisposable Membres

        /// <summary>
        /// Explicit interface implementation, so Stop runs only through IDisposable, which is what
        /// a using block calls.
        /// </summary>
        void IDisposable.Dispose()
        {
            Stop();
        }
        #endregion
    }
    
    
    public class PerformanceMonitor
    {
        #region Membres privés de classe

        /// <summary>
        /// Keyed by managed thread id, one current item per thread. This static dictionary is used
        /// from any thread, so it is a concurrent one.
        /// </summary>
        private static ConcurrentDictionary<int, PerformanceLogItem> _ListItems=new ConcurrentDictionary<int,PerformanceLogItem>();
        #endregion

        #region Méthodes publiques de classe
        /// <summary>
        /// Returns null when monitoring is disabled. A using block accepts null and does nothing on
        /// exit.
        /// </summary>
        public static PerformanceLogItem Monitor(string traceMessage)
        {
            if (Enabled)
            {
                int id = System.Threading.Thread.CurrentThread.ManagedThreadId;
                PerformanceLogItem item = new PerformanceLogItem(traceMessage,id);
                PerformanceLogItem currentItem = null;
                // Example on thread 7: Monitor("A") finds no entry, so A hangs under a new ___ROOT
                // and becomes current. Monitor("B") then finds A, makes B current and adds B to
                // A.Childs.
                if (_ListItems.ContainsKey(id))
                {
                    currentItem = _ListItems[id];
                    _ListItems[id] = item;
                }
                else
                {
                    // The placeholder is never stored in the dictionary. Its ___ROOT message is
                    // how SetCurrent recognizes a top-level item.
                    currentItem = new PerformanceLogItem("___ROOT",id); 
                    _ListItems.TryAdd(id, item); 
                    
                }
                // le nouvlle item préalablement crée devient current.
                item.Start(currentItem);

                return item;
            }
            return null;
        }

        /// <summary>
        /// Does nothing when the thread id has no entry. All failures are logged, never rethrown.
        /// </summary>
        internal static void SetCurrent(int id, PerformanceLogItem item)
        {
            try
            {
                if (_ListItems.ContainsKey(id))
                {
                    // A top-level item has finished, so its whole tree is saved. In the example,
                    // disposing B makes A current again, and disposing A then reaches this branch.
                    if (item.parent.Message == "___ROOT")
                    {
                        if (Enabled)
                        {
                            // enregistrer dans le provider
                            List<IPerformanceMonitorProvider> lstProvider = Providers;
                            if (lstProvider != null)
                            {
                                foreach (IPerformanceMonitorProvider prov in lstProvider)
                                {
                                    try
                                    {
                                        // A failing provider is logged and the loop continues with
                                        // the remaining providers.
                                        prov.Save(item);
                                    }
                                    catch (Exception ex)
                                    {
                                        ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - Service PerformanceMonitor", ex);
                                        ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - Service PerformanceMonitor : Performance non inscrite " + item.Message);


                                    }
                                }
                                // The entry is removed after all providers have run, so the next
                                // Monitor call on this thread starts a new tree under a fresh
                                // ___ROOT.
                                _ListItems.TryRemove(id, out _);
                            }
                            else
                            {
                                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - Service PerformanceMonitor : Provider Incorrect");
                                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - Service PerformanceMonitor : Performance non inscrite " + item.Message);
                            
                            }
                        }
                    }
                    else
                    {
                        // A nested item has finished and its parent becomes current again, so the
                        // next Monitor call on this thread attaches under that parent.
                        _ListItems[id] = item.parent;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - Service PerformanceMonitor", ex);
            }
        }
        /// <summary>
        /// Only the first provider is read. On a provider error, with no providers, or when
        /// disabled, an empty list is returned.
        /// </summary>
        public static List<ReadItems.PerformanceLogItem> Read(DateTime dtStart, DateTime dtEnd)
        {
            if (Enabled)
            {
                List<IPerformanceMonitorProvider> lstProvider = Providers;
                if (lstProvider != null)
                {
                    if (lstProvider.Count > 0)
                    {
                        IPerformanceMonitorProvider prov = lstProvider[0];
                        try
                        {
                            return prov.Read(dtStart, dtEnd);
                        }
                        catch (Exception ex)
                        {
                            ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - Service PerformanceMonitor", ex);
                        }
                    }
                }
                else
                    ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - Service PerformanceMonitor - Tentative de lecture des performances echouée");
            }
            return new List<ReadItems.PerformanceLogItem>();
        }
        /// <summary>
        /// Same flow as Read, with id passed through to the first provider's ReadChilds.
        /// </summary>
        public static List<ReadItems.PerformanceLogItem> ReadChilds(DateTime dtStart, DateTime dtEnd, string id)
        {
            if (Enabled)
            {
                List<IPerformanceMonitorProvider> lstProvider = Providers;
                if (lstProvider != null)
                {
                    if (lstProvider.Count > 0)
                    {
                        IPerformanceMonitorProvider prov = lstProvider[0];
                        try
                        {
                            return prov.ReadChilds(dtStart, dtEnd, id);
                        }
                        catch (Exception ex)
                        {
                            ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - Service PerformanceMonitor", ex);
                        }
                    }
                }
                else
                    ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - Service PerformanceMonitor - Tentative de lecture des performances echouée");
            }
            return new List<ReadItems.PerformanceLogItem>();
        }
        #endregion

        #region Propriétés
        /// <summary>
        /// Any exception while reading the configuration counts as disabled.
        /// </summary>
        private static bool Enabled
        {
            get
            {
                try
                {
                    return Config.Settings.PerformanceMonitor.Enable;
                }
                catch
                {
                    return false;
                }
            }
        }
        
        /// <summary>
        /// A new list is built from configuration on each access. Entries whose provider is not an
        /// IPerformanceMonitorProvider are skipped. An exception stops the scan but still returns
        /// the providers built so far.
        /// </summary>
        internal static List<IPerformanceMonitorProvider> Providers
        {
            get
            {
                List<IPerformanceMonitorProvider> lst = new List<IPerformanceMonitorProvider>();
                try
                {
                    ProviderManager man = new ProviderManager();
                    foreach (ProviderElement itm in Config.Settings.PerformanceMonitor.Providers)
                    {
                        IPerformanceMonitorProvider prov = man.Provider(itm) as IPerformanceMonitorProvider;
                        if (prov != null)
                        {
                            lst.Add(prov);
                        }
                    }
                }
                catch(Exception ex)
                {
                    ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur Framework - Service PerformanceMonitor : Instanciation des Providers Impossible", ex);
                
                }
                return lst;
            }
        }
        #endregion
    }
}
