/*
 * Reports which .NET Framework 4.x levels are installed by reading HKLM values under the NDP\v4
 * key. Nothing is cached, so every property access reads the registry again. The Client and Full
 * flags require an Install value equal to 1. The later flags compare the Full profile's Release
 * value with a minimum threshold through LireEntier.
 */
using System;
using Microsoft.Win32;

namespace Pribenia.Tortetec.Technique.PersistanceLocale
{
    /// <summary>
    /// Versions du .NET Framework 4.x installées sur le poste, lues dans le registre (clé NDP\v4 : valeur Install
    /// du profil Client et du profil Full, puis valeur Release du profil Full pour 4.5 et au-delà).
    /// </summary>
    public static class DotNetFrameworks
    {
        private const string CleNdpV4 = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\";

        public static bool DotNetFramework40ClientInstalled { get { return LireEntier(CleNdpV4 + "Client", "Install") == 1; } }
        public static bool DotNetFramework40FullInstalled { get { return LireEntier(CleNdpV4 + "Full", "Install") == 1; } }
        /// <summary>
        /// Each threshold is a minimum, so a newer install also sets every earlier flag. For
        /// example, a Release of 461308 makes 4.5 through 4.7.1 true and leaves 4.8 and 4.8.1
        /// false.
        /// </summary>
        public static bool DotNetFramework45Installed { get { return Release >= 378389; } }
        public static bool DotNetFramework451Installed { get { return Release >= 378675; } }
        public static bool DotNetFramework452Installed { get { return Release >= 379893; } }
        public static bool DotNetFramework46Installed { get { return Release >= 393295; } }
        public static bool DotNetFramework461Installed { get { return Release >= 394254; } }
        public static bool DotNetFramework462Installed { get { return Release >= 394802; } }
        public static bool DotNetFramework47Installed { get { return Release >= 460798; } }
        public static bool DotNetFramework471Installed { get { return Release >= 461308; } }
        public static bool DotNetFramework48Installed { get { return Release >= 528040; } }
        public static bool DotNetFramework481Installed { get { return Release >= 533320; } }

        private static int Release { get { return LireEntier(CleNdpV4 + "Full", "Release"); } }

        private static int LireEntier(string cle, string valeur)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(cle))
            {
                // A missing key gives null here, and any value that is not an int is read as 0, so
                // on a machine without the key every flag reads false.
                object lu = key == null ? null : key.GetValue(valeur);
                return lu is int ? (int)lu : 0;
            }
        }
    }
}
