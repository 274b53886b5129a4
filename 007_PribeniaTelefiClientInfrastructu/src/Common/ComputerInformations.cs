/*
 * Takes a one-time snapshot of machine facts at construction. Physical memory comes from a native
 * memory-status call; user, machine, domain and OS version come from Environment; Windows
 * identifiers come from WindowsDetails; two summary strings are built from the DotNetFrameworks
 * and Displays static helpers. Every field is readonly and set only in the constructor, so a new
 * instance is needed to see changed values. The nested ComputerSizeConverter pairs a byte count
 * with its formatted text.
 */
using System;
using System.Text;
using Pribenia.Tortetec.Technique.PersistanceLocale;

namespace Pribenia.Telefi.Client.Infrastructure.Common
{
    public class ComputerInformations
    {
        public readonly string DisplaysDetails;

        public readonly string DotNetFrameworksDetails;

        public readonly string MachineGuid;

        public readonly string MachineName;

        public readonly ComputerSizeConverter MemoryAvailablePhysic;

        public readonly ComputerSizeConverter MemoryTotalPhysic;

        public readonly string UserDomainName;

        public readonly string UserName;

        public readonly string WindowsOSVersion;

        public readonly string WindowsOSVersionHumandReadable;


        public readonly string WindowsProductId;

        public ComputerInformations()
        {
            const string unknownElement = "unknown";

            // The structure is filled by the native query; if the query reports failure, both
            // memory fields stay null, so readers must check for null.
            var memoryStatusEx = new Win32Native.MemoryStatusEx();
            if (Win32Native.GlobalMemoryStatusEx(memoryStatusEx))
            {
                MemoryTotalPhysic = new ComputerSizeConverter(memoryStatusEx.ullTotalPhys);
                MemoryAvailablePhysic = new ComputerSizeConverter(memoryStatusEx.ullAvailPhys);
            }

            UserName = Environment.UserName;


            // These three Environment reads each fall back to "unknown", so one failing property
            // does not abort the whole snapshot.
            try
            {
                WindowsOSVersion = Environment.OSVersion.VersionString;
            }
            catch
            {
                WindowsOSVersion = unknownElement;
            }

            try
            {
                MachineName = Environment.MachineName;
            }
            catch
            {
                MachineName = unknownElement;
            }

            try
            {
                UserDomainName = Environment.UserDomainName;
            }
            catch
            {
                UserDomainName = unknownElement;
            }

            // The Windows identifiers and both summary strings are read from static helpers once,
            // here.
            MachineGuid = WindowsDetails.MachineGuid;
            WindowsProductId = WindowsDetails.ProductId;
            WindowsOSVersionHumandReadable = WindowsDetails.VersionHumanReadable;
            DotNetFrameworksDetails = BuildDotNetFrameworksDetails();
            DisplaysDetails = BuildDisplaysDetails();
        }

        /// <summary>
        /// Puts the primary resolution first, then the monitor count, then every non-primary
        /// resolution followed by a space. For example, a 1920x1080 primary and one 1280x1024
        /// secondary yield "Principal: 1920x1080 / Total = 2 / Autres: 1280x1024 ", with the
        /// trailing space.
        /// </summary>
        private string BuildDisplaysDetails()
        {
            var sb = new StringBuilder(256);

            // principal d'abord
            sb.Append("Principal: ");
            // Displays.Primary is null when no monitor carried the primary flag, so "unknown" is
            // printed instead.
            if (Displays.PrimaryFound)
            {
                sb.Append(Displays.Primary.ScreenWidth).Append('x').Append(Displays.Primary.ScreenHeight);
            }
            else
            {
                sb.Append("unknown");
            }

            sb.Append(" / Total = ").Append(Displays.Count).Append(" / Autres: ");
            foreach (var d in Displays.All)
            {
                if (d.IsPrimary)
                {
                    continue;
                }

                sb.Append(d.ScreenWidth).Append('x').Append(d.ScreenHeight).Append(' ');
            }

            return sb.ToString();
        }

        /// <summary>
        /// Produces one bracketed OK/KO flag per checked release, separated by single spaces, as in
        /// "[.NET 4.0 Client = OK] [.NET 4.0 Full = OK] ...". A new release needs another Append
        /// pair in the same pattern.
        /// </summary>
        private string BuildDotNetFrameworksDetails()
        {
            var sb = new StringBuilder(256);

            sb.Append("[.NET 4.0 Client = ").Append(DotNetFrameworks.DotNetFramework40ClientInstalled ? "OK" : "KO")
              .Append("]");
            sb.Append(' ');
            sb.Append("[.NET 4.0 Full = ").Append(DotNetFrameworks.DotNetFramework40FullInstalled ? "OK" : "KO")
              .Append("]");
            sb.Append(' ');
            sb.Append("[.NET 4.5 = ").Append(DotNetFrameworks.DotNetFramework45Installed ? "OK" : "KO").Append("]");
            sb.Append(' ');
            sb.Append("[.NET 4.5.1 = ").Append(DotNetFrameworks.DotNetFramework451Installed ? "OK" : "KO").Append("]");
            sb.Append(' ');
            sb.Append("[.NET 4.5.2 = ").Append(DotNetFrameworks.DotNetFramework452Installed ? "OK" : "KO").Append("]");
            sb.Append(' ');
            sb.Append("[.NET 4.6 = ").Append(DotNetFrameworks.DotNetFramework46Installed ? "OK" : "KO").Append("]");
            sb.Append(' ');
            sb.Append("[.NET 4.6.1 = ").Append(DotNetFrameworks.DotNetFramework461Installed ? "OK" : "KO").Append("]");
            sb.Append(' ');
            sb.Append("[.NET 4.6.2 = ").Append(DotNetFrameworks.DotNetFramework462Installed ? "OK" : "KO").Append("]");
            sb.Append(' ');
            sb.Append("[.NET 4.7 = ").Append(DotNetFrameworks.DotNetFramework47Installed ? "OK" : "KO").Append("]");
            sb.Append(' ');
            sb.Append("[.NET 4.7.1 = ").Append(DotNetFrameworks.DotNetFramework471Installed ? "OK" : "KO").Append("]");
            sb.Append(' ');
            sb.Append("[.NET 4.8 = ").Append(DotNetFrameworks.DotNetFramework48Installed ? "OK" : "KO").Append("]");
            sb.Append(' ');
            sb.Append("[.NET 4.8.1 = ").Append(DotNetFrameworks.DotNetFramework481Installed ? "OK" : "KO").Append("]");

            return sb.ToString();
        }

        /// <summary>
        /// Holds a byte count as a signed number and as text from the native byte-size formatter;
        /// ToString returns the text.
        /// </summary>
        public class ComputerSizeConverter
        {
            public readonly string HumanReadableValue;

            public readonly long Value;

            public ComputerSizeConverter(ulong value)
            {
                // Convert.ToInt64 throws OverflowException for values above long.MaxValue, and
                // nothing here catches it.
                Value = Convert.ToInt64(value);
                HumanReadableValue = StrFormatByteSize(Value);
            }


            private static string StrFormatByteSize(long filesize)
            {
                StringBuilder sb = new StringBuilder(11);
                // The StringBuilder's capacity of 11 is passed to the native call as the buffer
                // length.
                Win32Native.StrFormatByteSize(filesize, sb, sb.Capacity);
                return sb.ToString();
            }

            public override string ToString()
            {
                return HumanReadableValue;
            }
        }
    }
}
