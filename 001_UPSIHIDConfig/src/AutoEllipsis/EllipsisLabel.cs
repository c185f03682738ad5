/*
 * Declares a flags enum for where text is cut short (end, start or middle) and whether path or
 * word rules apply, plus user32 bindings that query the menu bar, create popup menus, append items
 * and read item state. The WindowMessage enum gives one application-range message id to each
 * ellipsis mode.
 */
using System;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace AutoEllipsis
{
    [Flags]
    public enum EllipsisFormat : uint
    {
        None = default,
        End = 1,
        Start = 2,
        /// <summary>
        /// Middle sets both position bits (value 3), so testing for End or Start alone also matches
        /// Middle.
        /// </summary>
        Middle = End | Start,
        /// <summary>
        /// Path and Word use their own bits and combine with a position, e.g. End | Path = 5.
        /// </summary>
        Path = 4,
        Word = 8
    }

    internal static class NativeMethods
    {
        [DllImport("user32.dll", CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true)]
        internal static extern bool GetMenuBarInfo(IntPtr hwnd, ObjectId idObject, int idItem, ref MENUBARINFO pmbi);

        internal const int MSGF_MENU = 2;

        [StructLayout(LayoutKind.Sequential)]
        internal struct MENUBARINFO
        {
            /// <summary>
            /// Win32 requires cbSize to hold the struct's size before GetMenuBarInfo is called.
            /// </summary>
            internal int cbSize;
            internal RECT rcBar;
            internal UIntPtr hMenu;
            internal UIntPtr hwndMenu;
            /// <summary>
            /// Holds the native struct's two focus bit fields together in one field.
            /// </summary>
            internal ushort fBarFocused_fFocused;
        }

        internal struct RECT
        {
            int Left;
            int Top;
            int Right;
            int Bottom;
        }

        internal enum ObjectId : uint
        {
            /// <summary>
            /// These uint values are the Win32 object ids -4, -3 and -1.
            /// </summary>
            OBJID_CLIENT = 0xfffffffc,
            OBJID_MENU = 0xFFFFFFFD,
            OBJID_SYSMENU = 0xffffffff
        }

        internal enum WindowMessage : int
        {
            WM_ENTERIDLE = 0x0121,
            WM_APP = 0x8000,
            /// <summary>
            /// WM_NONE equals WM_APP, so the other five ids follow it in order.
            /// </summary>
            WM_NONE = WM_APP,
            WM_LEFT = WM_APP + 1,
            WM_RIGHT = WM_APP + 2,
            WM_CENTER = WM_APP + 3,
            WM_PATH = WM_APP + 4,
            WM_WORD = WM_APP + 5
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true)]
        internal static extern int GetMenuState(UIntPtr hMenu, uint uId, MenuFlags uFlags);
        [DllImport("user32.dll", CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true)]
        internal static extern bool AppendMenu(UIntPtr hMenu, MenuFlags uFlags, UIntPtr uIDNewItem, string lpNewItem);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true)]
        internal static extern UIntPtr CreatePopupMenu();

        [Flags]
        internal enum MenuFlags : uint
        {
            /// <summary>
            /// The four zero-valued members are defaults: OR-ing them changes nothing, and HasFlag
            /// on them is always true.
            /// </summary>
            MF_STRING = 0x00000000,
            MF_UNCHECKED = 0x00000000,
            MF_ENABLED = 0x00000000,
            MF_BYCOMMAND = 0x00000000,
            MF_GREYED = 0x00000001,
            MF_DISABLED = 0x00000002,
            MF_BITMAP = 0x00000004,
            MF_CHECKED = 0x00000008,
            MF_POPUP = 0x00000010,
            MF_MENUBARBREAK = 0x00000020,
            MF_MENUBREAK = 0x00000040,
            MF_OWNERDRAW = 0x00000100,
            MF_BYPOSITION = 0x00000400,
            MF_SEPARATOR = 0x00000800,
            MF_REMOVE = 0x00001000
        }
    }
}
