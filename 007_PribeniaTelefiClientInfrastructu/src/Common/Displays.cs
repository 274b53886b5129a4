/*
 * Enumerates the attached monitors once, in the static constructor, through native monitor
 * enumeration and per-monitor info calls. It caches the list and the derived values, which the
 * properties return unchanged. Any exception during enumeration is swallowed, leaving an empty or
 * partial list, so callers must allow for a null Primary and a zero Count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Pribenia.Telefi.Client.Infrastructure.Common
{
    public static class Displays
    {
        private static readonly List<DisplayInfo> _all;

        private static readonly int _count;

        private static readonly bool _haveSecondary;

        private static readonly DisplayInfo _primary;

        private static readonly bool _primaryFound;

        private static readonly DisplayInfo _secondary;

        static Displays()
        {
            List<DisplayInfo> displays = new List<DisplayInfo>();
            try
            {
                Win32Native.EnumDisplayMonitors(IntPtr.Zero, IntPtr.Zero,
                    delegate(IntPtr hMonitor, IntPtr hdcMonitor, ref Win32Native.RectStruct lprcMonitor,
                        IntPtr dwData)
                    {
                        Win32Native.MonitorInfoEx info = new Win32Native.MonitorInfoEx();
                        // GetMonitorInfo requires the size field to be set before the call.
                        info.Size = Marshal.SizeOf(info);

                        bool success = false;
                        try
                        {
                            success = Win32Native.GetMonitorInfo(hMonitor, ref info);
                        }
                        catch (Exception)
                        {
                            success = false;
                        }

                        if (success)
                        {
                            string deviceName = info.DeviceName;
                            // Sizes come from the monitor rectangle in virtual-screen coordinates,
                            // e.g. Left -1920 and Right 0 give width 1920.
                            int screenWidth = info.Monitor.Right - info.Monitor.Left;
                            int screenHeight = info.Monitor.Bottom - info.Monitor.Top;
                            // Only a Flags value of exactly 1 marks the primary monitor.
                            bool isPrimary = info.Flags == 1;

                            DisplayInfo displayInfo = new DisplayInfo(deviceName, screenWidth, screenHeight, isPrimary);
                            displays.Add(displayInfo);
                        }

                        // Returning true keeps the enumeration going even when a monitor's info
                        // could not be read; that monitor is simply left out.
                        return true;
                    },
                    IntPtr.Zero);
            }
            catch (Exception)
            {
                // eat it
            }

            _all = displays;
            _count = displays.Count;
            _primary = displays.FirstOrDefault(d => d.IsPrimary);
            _primaryFound = _primary != null;
            // HaveSecondary counts displays without checking the primary flag, while Secondary is
            // the first non-primary entry. With a single monitor lacking the flag, Secondary is
            // set while HaveSecondary is false.
            _haveSecondary = displays.Count > 1;
            _secondary = displays.FirstOrDefault(d => !d.IsPrimary);
        }

        public static List<DisplayInfo> All
        {
            get { return _all; }
        }

        public static int Count
        {
            get { return _count; }
        }

        public static bool HaveSecondary
        {
            get { return _haveSecondary; }
        }

        public static DisplayInfo Primary
        {
            get { return _primary; }
        }

        public static bool PrimaryFound
        {
            get { return _primaryFound; }
        }

        public static DisplayInfo Secondary
        {
            get { return _secondary; }
        }
    }
}
