/*
 * Exposes settings for the named configuration section: an optional connection string name, a
 * required invariant culture and a refresh threading mode that defaults to Single.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;

namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
    /// <summary>
    /// Settings read from the "pribenia.telefi/refobjects" section.
    /// </summary>
    public class RefObjectsConfigSection : ConfigurationSection
    {
        public enum RefreshThreadingModes
        {
            /// <summary>
            /// Values start at 1, so the enum's default value 0 matches neither member.
            /// </summary>
            Single = 1,
            Multiple = 2
        }

        internal const String CONFIG_SECTION_NAME = "pribenia.telefi/refobjects";

        [ConfigurationProperty("connectionStringName", IsRequired = false, DefaultValue = "")]
        [Description("The connection string name used to connect to the db")]
        public string ConnectionStringName
        {
            // The as cast gives null if the stored value is not a string.
            get { return this["connectionStringName"] as string; }
            set { this["connectionStringName"] = value; }
        }

        /// <summary>
        /// Because the property is required, reading the section fails when the attribute is
        /// absent.
        /// </summary>
        [ConfigurationProperty("invariantCultureInfo", IsRequired = true, DefaultValue = "")]
        [Description("The invariant CultureInfo")]
        public CultureInfo InvariantCultureInfo
        {
            // The as cast gives null if the stored value is not a CultureInfo.
            get { return this["invariantCultureInfo"] as CultureInfo; }
            set { this["invariantCultureInfo"] = value; }
        }

        [ConfigurationProperty("refreshThreadingMode", IsRequired = false, DefaultValue = RefreshThreadingModes.Single)]
        [Description("Refresh threading mode: single or multiple")]
        public RefreshThreadingModes RefreshThreadingMode
        {
            get { return (RefreshThreadingModes)this["refreshThreadingMode"]; }
            set { this["refreshThreadingMode"] = value; }
        }
    }
}
