/*
 * Describes one client workstation as a serializable data contract: its identifiers, Windows
 * version, screen count and resolutions, physical memory, which .NET Framework 4.x versions are
 * present, and which browsers are installed with their versions. The explicit Order values set
 * where each member appears in the serialized output. IExtensibleDataObject keeps members this
 * contract does not know, so they survive being read in and written back out. Two helper methods
 * turn the framework flags and the browser fields into one readable line each. They only read
 * properties and change nothing.
 */
using System.Text;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Application
{
    /// <summary>
    /// Informations de chaque client connecté permettant de collecter des données sur les caractéristiques des postes.
    /// </summary>
    [DataContract]
    public class ClientOrdinateurInformations : IExtensibleDataObject
    {
        #region .Net Frameworks

        /// <summary>
        /// Order values here and below do not follow source order. The serializer writes members by
        /// ascending Order, so UniqueId (0) comes first and DotNetFramework462Present (22) comes
        /// last. Members that share an Order value are written alphabetically.
        /// </summary>
        [DataMemberAttribute(Order = 6)]
        public bool DotNetFramework40ClientPresent
        {
            get; set;
        }

        [DataMemberAttribute(Order = 7)]
        public bool DotNetFramework40FullPresent
        {
            get; set;
        }

        [DataMemberAttribute(Order = 9)]
        public bool DotNetFramework451Present
        {
            get; set;
        }

        [DataMemberAttribute(Order = 10)]
        public bool DotNetFramework452Present
        {
            get; set;
        }

        [DataMemberAttribute(Order = 8)]
        public bool DotNetFramework45Present
        {
            get; set;
        }

        [DataMemberAttribute(Order = 13)]
        public bool DotNetFramework461Present
        {
            get; set;
        }

        [DataMemberAttribute(Order = 22)]
        public bool DotNetFramework462Present
        {
            get; set;
        }

        [DataMemberAttribute(Order = 11)]
        public bool DotNetFramework46Present
        {
            get; set;
        }

        #endregion

        #region Ecrans

        [DataMemberAttribute(Order = 4)]
        public int EcranNombre { get; set; }

        [DataMemberAttribute(Order = 3)]
        public string EcranPrincipalResolution { get; set; }

        [DataMemberAttribute(Order = 5)]
        public string EcranSecondaireResolution { get; set; }

        #endregion

        /// <summary>
        /// This is not a data member itself. The serializer fills it with any unknown elements it
        /// reads and writes them back out, so extra fields sent by the other side are not lost.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMemberAttribute(Order = 1)]
        public string MachineGuid { get; set; }

        [DataMemberAttribute(Order = 12)]
        public string MemoryTotalPhysical { get; set; }

        #region Navigateurs Chrome, Firefox, Internet Explorer et Opera

        [DataMemberAttribute(Order = 16)]
        public bool NavigateurChromePresent
        {
            get; set;
        }

        [DataMemberAttribute(Order = 17)]
        public string NavigateurChromeVersion
        {
            get; set;
        }

        [DataMemberAttribute(Order = 18)]
        public bool NavigateurFirefoxPresent
        {
            get; set;
        }

        [DataMemberAttribute(Order = 19)]
        public string NavigateurFirefoxVersion
        {
            get; set;
        }

        [DataMemberAttribute(Order = 14)]
        public bool NavigateurInternetExplorerPresent
        {
            get; set;
        }

        [DataMemberAttribute(Order = 15)]
        public string NavigateurInternetExplorerVersion
        {
            get; set;
        }

        /// <summary>
        /// Nothing here derives this count from the four browser flags, so the caller must keep the
        /// count and the flags consistent.
        /// </summary>
        [DataMemberAttribute(Order = 13)]
        public int NavigateurNombre { get; set; }

        [DataMemberAttribute(Order = 20)]
        public bool NavigateurOperaPresent
        {
            get; set;
        }

        [DataMemberAttribute(Order = 21)]
        public string NavigateurOperaVersion
        {
            get; set;
        }

        #endregion

        [DataMemberAttribute(Order = 0)]
        public string UniqueId { get; set; }

        [DataMemberAttribute(Order = 2)]
        public string WindowsVersion { get; set; }

        /// <summary>
        /// Builds eight bracketed entries in a fixed order, one per framework flag, showing OK when
        /// the flag is true and KO otherwise. Entries are joined by single spaces, with no trailing
        /// space. For example, with only 4.0 Full and 4.5 set, the result starts "[.NET 4.0 Client
        /// = KO] [.NET 4.0 Full = OK] [.NET 4.5 = OK]". The capacity of 256 is only an initial
        /// size, and the builder grows if needed.
        /// </summary>
        public string GetDotNetFrameworksDetails()
        {
            StringBuilder sdr = new StringBuilder(256);

            sdr.Append("[.NET 4.0 Client = ").Append(DotNetFramework40ClientPresent ? "OK" : "KO").Append(']');
            sdr.Append(' ');
            sdr.Append("[.NET 4.0 Full = ").Append(DotNetFramework40FullPresent ? "OK" : "KO").Append(']');
            sdr.Append(' ');
            sdr.Append("[.NET 4.5 = ").Append(DotNetFramework45Present ? "OK" : "KO").Append(']');
            sdr.Append(' ');
            sdr.Append("[.NET 4.5.1 = ").Append(DotNetFramework451Present ? "OK" : "KO").Append(']');
            sdr.Append(' ');
            sdr.Append("[.NET 4.5.2 = ").Append(DotNetFramework452Present ? "OK" : "KO").Append(']');
            sdr.Append(' ');
            sdr.Append("[.NET 4.6 = ").Append(DotNetFramework46Present ? "OK" : "KO").Append(']');
            sdr.Append(' ');
            sdr.Append("[.NET 4.6.1 = ").Append(DotNetFramework461Present ? "OK" : "KO").Append(']');
            sdr.Append(' ');
            sdr.Append("[.NET 4.6.2 = ").Append(DotNetFramework462Present ? "OK" : "KO").Append(']');

            return sdr.ToString();
        }

        /// <summary>
        /// Uses the same layout for the four browsers, in the order Chrome, Internet Explorer,
        /// Firefox, Opera. A present browser shows its version string and an absent one shows "-".
        /// A present browser whose version is null gives an empty entry such as "[Chrome = ]",
        /// because appending a null string adds nothing.
        /// </summary>
        public string GetNavigateursDetails()
        {
            StringBuilder sdr = new StringBuilder(256);

            sdr.Append("[Chrome = ").Append(NavigateurChromePresent ? NavigateurChromeVersion : "-").Append(']');
            sdr.Append(' ');
            sdr.Append("[Internet Explorer = ").Append(NavigateurInternetExplorerPresent ? NavigateurInternetExplorerVersion : "-").Append(']');
            sdr.Append(' ');
            sdr.Append("[Firefox = ").Append(NavigateurFirefoxPresent ? NavigateurFirefoxVersion : "-").Append(']');
            sdr.Append(' ');
            sdr.Append("[Opera = ").Append(NavigateurOperaPresent ? NavigateurOperaVersion : "-").Append(']');

            return sdr.ToString();
        }
    }
}
