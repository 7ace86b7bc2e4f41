using System;
using System.Runtime.InteropServices;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    /// <summary>
    /// Windows API functions that the client calls directly.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Frees a GDI object (such as the HBITMAP of System.Drawing.Bitmap.GetHbitmap) once it has been copied.
        /// </summary>
        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool DeleteObject(IntPtr hObject);
    }
}
