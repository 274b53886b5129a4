/*
 * Declares the typed shape of the Pribenia/Logging configuration section: general application
 * data, then one element per logger (performance, exception, activity). Each logger element has an
 * Enable flag, a provider list and a connection list. Both lists are add/remove/clear maps keyed
 * by their name attribute. ProviderElement entries carry what ProviderManager needs to load a
 * provider type, and ConnectionElement entries carry a connection string plus path attributes.
 * ConfigurationManager fills all of this when the section is read, and the getters only return the
 * parsed values.
 */
using System;
using System.Configuration;
using System.Xml.Serialization;

namespace Pribenia.Tortetec.Technique.Configuration
{
    /// <summary>
    /// Root of the "Pribenia/Logging" section. All four logger elements are required, so loading
    /// fails if any is missing.
    /// </summary>
    public class LoggingConfiguratonSection : ConfigurationSection
    {
        /// <summary>
        /// Values are looked up by attribute name in base, so each string must match the element
        /// tag in the config file exactly.
        /// </summary>
        [ConfigurationProperty("Application", IsRequired = true)]
        public ApplicationElement Application
        {
            get { return (ApplicationElement)base["Application"]; }
        }

        [ConfigurationProperty("PerformanceMonitor", IsRequired = true)]
        public PerformanceMonitorLoggerElement PerformanceMonitor
        {
            get { return (PerformanceMonitorLoggerElement)base["PerformanceMonitor"]; }
        }

        /// <summary>
        /// Declared as the plain LoggerElement, so the exception log has no setting beyond Enable,
        /// Providers and Connections.
        /// </summary>
        [ConfigurationProperty("ExceptionLog", IsRequired = true)]
        public LoggerElement ExceptionLog
        {
            get { return (LoggerElement)base["ExceptionLog"]; }
        }

        [ConfigurationProperty("ActivityLog", IsRequired = true)]
        public ActivityLogLoggerElement ActivityLog
        {
            get { return (ActivityLogLoggerElement)base["ActivityLog"]; }
        }
    }

    //info généralistes sur l'application
    public class ApplicationElement : ConfigurationElement
    {
        /// <summary>
        /// Not part of the section: it is read from the IDAPPLICATION app setting on every call and
        /// is null when that key is missing.
        /// </summary>
        public string Name
        {
            get { return ConfigurationManager.AppSettings["IDAPPLICATION"]; }
        }

        /// <summary>
        /// Optional attribute with no declared default; it is the only ApplicationElement value
        /// that comes from the section itself.
        /// </summary>
        [ConfigurationProperty("Version")]
        public string Version
        {
            get { return (string)base["Version"]; }

            set { base["Version"] = value; }
        }

        /// <summary>
        /// Machine name of the running host, read live rather than from configuration.
        /// </summary>
        public string HostName
        {
            get { return Environment.MachineName; }
        }
    }


    //configuration des trois Logger (à travers le classes concretes ) 
    public class LoggerElement : ConfigurationElement
    {
        /// <summary>
        /// Entries inside Providers use the tag Provider instead of add; remove and clear keep
        /// their usual tags.
        /// </summary>
        [ConfigurationProperty("Providers", IsRequired = true)]
        [ConfigurationCollection(typeof(ProvidersElementCollection), AddItemName = "Provider")]
        public ProvidersElementCollection Providers
        {
            get { return (ProvidersElementCollection)this["Providers"]; }
        }

        /// <summary>
        /// A missing attribute reads as false, so a logger is off unless Enable is set.
        /// </summary>
        [ConfigurationProperty("Enable", DefaultValue = false)]
        public bool Enable
        {
            get { return (bool)base["Enable"]; }
            set { base["Enable"] = value; }
        }

        /// <summary>
        /// Required like Providers, so each logger element needs a Connections child even when it
        /// is empty; its entries use the standard add tag.
        /// </summary>
        [ConfigurationProperty("Connections", IsRequired = true)]
        [ConfigurationCollection(typeof(ConnectionsElementCollection), AddItemName = "add")]
        public ConnectionsElementCollection Connections
        {
            get { return (ConnectionsElementCollection)this["Connections"]; }
        }
    }

    //configuration spécifique au peformance logger
    public class PerformanceMonitorLoggerElement : LoggerElement
    {
        /// <summary>
        /// Integer attribute, 0 when absent; text that is not an integer fails when the section
        /// loads.
        /// </summary>
        [ConfigurationProperty("MinimumTime", DefaultValue = 0)]
        public int MinimumTime
        {
            get { return (int)base["MinimumTime"]; }
            set { base["MinimumTime"] = value; }
        }
    }

    //configuration spécifique au activity logger
    
    public class ActivityLogLoggerElement : LoggerElement
    {
        /// <summary>
        /// Parsed from an enum member name in the attribute; OFF when the attribute is absent.
        /// </summary>
        [ConfigurationProperty("TraceSwitch", DefaultValue = Pribenia.Tortetec.Technique.Log.TraceSwitch.OFF)]
        public Pribenia.Tortetec.Technique.Log.TraceSwitch TraceSwitch
        {
            get { return (Pribenia.Tortetec.Technique.Log.TraceSwitch)base["TraceSwitch"]; }
            set { base["TraceSwitch"] = value; }
        }
    }


    //Collection de provider
    public class ProvidersElementCollection : ConfigurationElementCollection
    {
        public override ConfigurationElementCollectionType CollectionType
        {
            get 
            {
                // AddRemoveClearMap lets the config file add entries, remove one by name, or clear
                // entries inherited from a parent configuration level.
                return ConfigurationElementCollectionType.AddRemoveClearMap;
            }
        }

        #region indexae

        public ProviderElement this[int index]
        {
            get
            {
                return (ProviderElement)BaseGet(index);
            }
            set
            {
                // Replaces the element at that position: any existing one is removed, then the new
                // one is inserted at the same index.
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }
                BaseAdd(index, value);
            }
        }


        public ProviderElement this[string name]
        {
            get
            {
                return (ProviderElement)BaseGet(name);
            }
            set
            {
                // Removes the entry with that name, then appends the value at the end, so a
                // replaced entry moves to the last position. The value's own name, not the index
                // string, becomes its key.
                if (BaseGet(name) != null)
                {
                    BaseRemove(name);
                }
                BaseAdd(value);
            }
        }
        #endregion

        public void Add(ProviderElement element)
        {
            BaseAdd(element);
        }

        public void Clear()
        {
            BaseClear();
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new ProviderElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // The name attribute is the map key used by lookups and removal, so names must be
            // distinct within one collection.
            return ((ProviderElement)element).name;
        }

        public void Remove(ProviderElement element)
        {
            BaseRemove(element.name);
        }

        public void Remove(string name)
        {
            BaseRemove(name);
        }

        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }
    }

    //Collection de elements de connexion
    public class ConnectionsElementCollection : ConfigurationElementCollection
    {
        public override ConfigurationElementCollectionType CollectionType
        {
            get
            {
                // Same add/remove/clear map behavior as the provider collection, keyed by each
                // connection's name.
                return ConfigurationElementCollectionType.AddRemoveClearMap;
            }
        }

        #region indexae

        public ConnectionElement this[int index]
        {
            get
            {
                return (ConnectionElement)BaseGet(index);
            }
            set
            {
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }
                BaseAdd(index, value);
            }
        }


        public ConnectionElement this[string name]
        {
            get
            {
                return (ConnectionElement)BaseGet(name);
            }
            set
            {
                // As with the provider indexer, replacing by name appends the new element last.
                if (BaseGet(name) != null)
                {
                    BaseRemove(name);
                }
                BaseAdd(value);
            }
        }
        #endregion

        public void Add(ConnectionElement element)
        {
            BaseAdd(element);
        }

        public void Clear()
        {
            BaseClear();
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new ConnectionElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ConnectionElement)element).name;
        }

        public void Remove(ConnectionElement element)
        {
            BaseRemove(element.name);
        }

        public void Remove(string name)
        {
            BaseRemove(name);
        }

        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }
    }

    //element Provider
    public class ProviderElement : ConfigurationElement
    {
        /// <summary>
        /// Serves as the key in ProvidersElementCollection through GetElementKey, even though the
        /// property is not marked IsKey.
        /// </summary>
        [ConfigurationProperty("name")]
        public string name
        {
            get
            {
                return (string)this["name"];
            }
        }

        /// <summary>
        /// Full type name that ProviderManager passes to Assembly.CreateInstance.
        /// </summary>
        [ConfigurationProperty("providerName", IsKey = false)]
        public string providerName
        {
            get
            {
                return (string)this["providerName"];
            }
        }


        /// <summary>
        /// Empty means the assembly that called ProviderManager; otherwise a file path, either as
        /// given or relative to the current directory.
        /// </summary>
        [ConfigurationProperty("assemblyName", IsKey = false)]
        public string assemblyName
        {
            get
            {
                return (string)this["assemblyName"];
            }
        }

        [ConfigurationProperty("connectionString", IsKey = false)]
        public string connectionString
        {
            get
            {
                return (string)this["connectionString"];
            }

        }
    }


    //elemnt Connection
    public class ConnectionElement : ConfigurationElement
    {
        [ConfigurationProperty("name")]
        public string name
        {
            get
            {
                return (string)this["name"];
            }
        }

        [ConfigurationProperty("connectionString", IsKey = false)]
        public string connectionString
        {
            get
            {
                return (string)this["connectionString"];
            }
        }

        /// <summary>
        /// The only path attribute with a declared default, the empty string; pathDetail and path
        /// have none.
        /// </summary>
        [ConfigurationProperty("pathEntete", DefaultValue = "")]
        public string pathEntete
        {
            get
            {
                return (string)base["pathEntete"];
            }
        }

        [ConfigurationProperty("pathDetail", IsKey = false)]
        public string pathDetail
        {
            get
            {
                return (string)this["pathDetail"];
            }
        }

        [ConfigurationProperty("path", IsKey = false)]
        public string path
        {
            get
            {
                return (string)this["path"];
            }
        }
    }
}
