/*
 * Reads the screen cursor position from user32 and converts it into the coordinates of a given WPF
 * visual.
 */
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    public class MouseLocationHelper
    {
        struct Win32Point
        {
            public int X;
            public int Y;
        };
        [DllImport("user32.dll")]
        static extern bool GetCursorPos(ref Win32Point pt);

        [DllImport("user32.dll")]
        static extern bool ScreenToClient(System.IntPtr hwnd, ref Win32Point pt);

        public static Point GetMousePosition(Visual relativeTo)
        {
            Win32Point w32Mouse = new Win32Point();
            GetCursorPos(ref w32Mouse);

            // PointFromScreen throws InvalidOperationException when the visual is not connected to
            // a presentation source.
            return relativeTo.PointFromScreen(new Point(w32Mouse.X, w32Mouse.Y));
        }
    }
}
