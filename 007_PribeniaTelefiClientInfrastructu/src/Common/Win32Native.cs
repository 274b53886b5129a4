/*
 * Declares the Windows calls used to enumerate monitors, read monitor details and memory status,
 * and format byte sizes. The first three are reached through wrappers that pass each call through
 * AppelSiWindows, so a missing DLL or entry point yields false, like a failed Windows call.
 * StrFormatByteSize is imported directly without that wrapper, so on such a runtime its call
 * throws instead.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Pribenia.Telefi.Client.Infrastructure.Common
{
    /// <summary>
    /// Appels Windows (user32, kernel32, shlwapi) utilisés pour décrire le poste : écrans, mémoire, tailles lisibles.
    /// </summary>
    internal static class Win32Native
    {
        internal delegate bool MonitorEnumProc(IntPtr hMonitor, IntPtr hdcMonitor, ref RectStruct lprcMonitor, IntPtr dwData);

        [StructLayout(LayoutKind.Sequential)]
        internal struct RectStruct
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct MonitorInfoEx
        {
            /// <summary>
            /// The caller sets this to Marshal.SizeOf(typeof(MonitorInfoEx)) before calling
            /// GetMonitorInfo, since Windows reads the structure size from it.
            /// </summary>
            public int Size;
            public RectStruct Monitor;
            public RectStruct WorkArea;
            public uint Flags;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string DeviceName;
        }

        /// <summary>
        /// A class rather than a struct, so the runtime passes a pointer and the [In, Out] import
        /// copies Windows' results back into this same object.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal class MemoryStatusEx
        {
            public uint dwLength;
            public uint dwMemoryLoad;
            public ulong ullTotalPhys;
            public ulong ullAvailPhys;
            public ulong ullTotalPageFile;
            public ulong ullAvailPageFile;
            public ulong ullTotalVirtual;
            public ulong ullAvailVirtual;
            public ulong ullAvailExtendedVirtual;

            public MemoryStatusEx()
            {
                // Windows requires this length to be set before the call, so every new instance is
                // ready to pass.
                dwLength = (uint)Marshal.SizeOf(typeof(MemoryStatusEx));
            }
        }

        // Each call answers false, as a failed Windows call does, where the Windows library is absent
        // (Mono on another system).
        internal static bool EnumDisplayMonitors(IntPtr hdc, IntPtr lprcClip, MonitorEnumProc lpfnEnum, IntPtr dwData)
        {
            return AppelSiWindows(() => EnumDisplayMonitorsNative(hdc, lprcClip, lpfnEnum, dwData));
        }

        internal static bool GetMonitorInfo(IntPtr hMonitor, ref MonitorInfoEx lpmi)
        {
            // A lambda cannot capture a ref parameter, so the value goes through a local and is
            // copied back afterwards, even when the call answers false.
            var info = lpmi;
            var resultat = AppelSiWindows(() => GetMonitorInfoNative(hMonitor, ref info));
            lpmi = info;
            return resultat;
        }

        internal static bool GlobalMemoryStatusEx(MemoryStatusEx lpBuffer)
        {
            return AppelSiWindows(() => GlobalMemoryStatusExNative(lpBuffer));
        }

        /// <summary>
        /// Only the two missing-library exceptions are turned into false; any other exception from
        /// the call reaches the caller.
        /// </summary>
        private static bool AppelSiWindows(Func<bool> appel)
        {
            try
            {
                return appel();
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }

        [DllImport("user32.dll", EntryPoint = "EnumDisplayMonitors")]
        private static extern bool EnumDisplayMonitorsNative(IntPtr hdc, IntPtr lprcClip, MonitorEnumProc lpfnEnum, IntPtr dwData);

        [DllImport("user32.dll", EntryPoint = "GetMonitorInfo", CharSet = CharSet.Auto)]
        private static extern bool GetMonitorInfoNative(IntPtr hMonitor, ref MonitorInfoEx lpmi);

        [DllImport("kernel32.dll", EntryPoint = "GlobalMemoryStatusEx", CharSet = CharSet.Auto, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GlobalMemoryStatusExNative([In, Out] MemoryStatusEx lpBuffer);

        [DllImport("shlwapi.dll", CharSet = CharSet.Auto)]
        internal static extern long StrFormatByteSize(long fileSize, StringBuilder buffer, int bufferSize);
    }
}
