/*
 * Holds Win32 device-change constants and a user32 binding that registers a named window message
 * and returns its system-wide id.
 */
using System.Runtime.InteropServices;

namespace UPSIHIDConfig
{
    internal static class NativeMethods
    {
        internal const int WM_DEVICECHANGE = 0x0219;
        internal const int DBT_DEVICEARRIVAL = 0x8000;
        internal const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        internal const int DBT_DEVNODES_CHANGED = 0x0007;

        [DllImport("User32.Dll", CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true)]
        internal extern static int RegisterWindowMessage(string lpString);
    }
}
