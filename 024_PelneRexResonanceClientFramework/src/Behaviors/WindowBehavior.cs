/*
 * Extension methods that edit a WPF window's native style through user32 GetWindowLong and
 * SetWindowLong on GWL_STYLE, clearing some bits and keeping the rest. The window needs a native
 * handle, which exists only once its window source has been created.
 */
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace PelneRex.Resonance.ClientFramework.Behaviors
{
    public static class WindowBehavior
    {
        const int GWL_STYLE = -16;
        const int WS_SYSMENU = 0x80000;

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hwnd, int index, int value);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hwnd, int index);

        public static void HideMinimizeAndMaximizeButtons(this Window window)
        {
            var hwnd = new WindowInteropHelper(window).Handle;
            var value = GetWindowLong(hwnd, GWL_STYLE);
            // Bits 0x20000 and 0x10000 are masked off in 64-bit arithmetic, and the result is cast
            // back to int.
            SetWindowLong(hwnd, GWL_STYLE, (int)(value & ~0x00020000L & ~0x00010000L));
        }

        public static void HideCloseButton(this Window window)
        {
            var hwnd = new WindowInteropHelper(window).Handle;
            var value = GetWindowLong(hwnd, GWL_STYLE);
            SetWindowLong(hwnd, GWL_STYLE, value & ~WS_SYSMENU);
        }
    }
}
