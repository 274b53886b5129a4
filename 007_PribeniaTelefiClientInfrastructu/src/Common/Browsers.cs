/*
 * Lists the browsers installed on the machine from the HKLM StartMenuInternet registry keys and
 * serves that list, read once, to named lookups. ReadInstalled walks the 32-bit view under
 * WOW6432Node and then the native view, keeping one entry per executable path. The Lazy field
 * holds the result, so the registry is read on the first use of All or of any named property. The
 * named properties search that cached list by executable file name, ignoring case, and return null
 * when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace Pribenia.Telefi.Client.Infrastructure.Common
{
    /// <summary>
    /// Un navigateur du poste : son nom, son exécutable et sa version. Un exécutable vide désigne le navigateur
    /// par défaut du système.
    /// </summary>
    public class BrowserInfo
    {
        public BrowserInfo(string name, string executable, string version)
        {
            Name = name;
            Executable = executable;
            Version = version;
        }

        public string Name { get; private set; }

        public string Executable { get; private set; }

        public string Version { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Les navigateurs installés sur le poste, lus une fois dans le registre (clé StartMenuInternet).
    /// </summary>
    public static class Browsers
    {
        /// <summary>
        /// The default Lazy mode lets only one thread run ReadInstalled, and if it throws, every
        /// later access throws the same exception.
        /// </summary>
        private static readonly Lazy<List<BrowserInfo>> Installed = new Lazy<List<BrowserInfo>>(ReadInstalled);

        /// <summary>
        /// Le navigateur par défaut du système (ouverture d'une adresse sans exécutable désigné).
        /// </summary>
        public static BrowserInfo Default
        {
            // A new instance on each call, so comparing a BrowserInfo to Default by reference
            // never matches.
            get { return new BrowserInfo("Navigateur par défaut", String.Empty, null); }
        }

        public static ICollection<BrowserInfo> All
        {
            get { return Installed.Value; }
        }

        public static BrowserInfo InternetExplorer
        {
            get { return FindByExecutable("iexplore.exe"); }
        }

        public static BrowserInfo Chrome
        {
            get { return FindByExecutable("chrome.exe"); }
        }

        public static BrowserInfo Firefox
        {
            get { return FindByExecutable("firefox.exe"); }
        }

        public static BrowserInfo Opera
        {
            // Falls back to a launcher.exe entry; any browser whose command names launcher.exe
            // would match here.
            get { return FindByExecutable("opera.exe") ?? FindByExecutable("launcher.exe"); }
        }

        private static BrowserInfo FindByExecutable(string fileName)
        {
            // Only the file name part of the stored path is compared, so the install folder
            // doesn't matter.
            return All.FirstOrDefault(b => String.Equals(Path.GetFileName(b.Executable), fileName, StringComparison.OrdinalIgnoreCase));
        }

        private static List<BrowserInfo> ReadInstalled()
        {
            var browsers = new List<BrowserInfo>();
            // The WOW6432Node view is read first, so when both views list the same executable, its
            // entry is the one kept.
            foreach (var root in new[] { @"SOFTWARE\WOW6432Node\Clients\StartMenuInternet", @"SOFTWARE\Clients\StartMenuInternet" })
            {
                using (var key = Registry.LocalMachine.OpenSubKey(root))
                {
                    // A root may be missing, for example WOW6432Node on a 32-bit system, and is
                    // then skipped.
                    if (key == null) continue;
                    foreach (var subKeyName in key.GetSubKeyNames())
                    {
                        using (var browserKey = key.OpenSubKey(subKeyName))
                        using (var commandKey = key.OpenSubKey(subKeyName + @"\shell\open\command"))
                        {
                            // GetValue(null) reads the key's default value, which holds the open
                            // command.
                            var executable = commandKey == null ? null : (commandKey.GetValue(null) as string);
                            if (String.IsNullOrEmpty(executable)) continue;
                            // Strips surrounding quotes, e.g. "C:\Apps\x\chrome.exe" with quotes
                            // becomes C:\Apps\x\chrome.exe.
                            executable = executable.Trim('"');
                            if (browsers.Any(b => String.Equals(b.Executable, executable, StringComparison.OrdinalIgnoreCase))) continue;

                            // The display name is the browser key's default value, else the subkey
                            // name itself.
                            var name = (browserKey == null ? null : browserKey.GetValue(null) as string) ?? subKeyName;
                            string version = null;
                            // When the path is not an existing file, the version stays null rather
                            // than throwing.
                            if (File.Exists(executable))
                            {
                                version = FileVersionInfo.GetVersionInfo(executable).FileVersion;
                            }
                            browsers.Add(new BrowserInfo(name, executable, version));
                        }
                    }
                }
            }
            return browsers;
        }
    }
}
