/*
 * Extends the desktop window manager's glass frame into a WPF window's client area.
 * ExtendGlassFrame returns false when composition is off, and requires the window to already have
 * a native handle. It makes the window and its composition target transparent, then scales the WPF
 * margin by GetDPIFactor before the native call.
 */
using PelneRex.Client.Exceptions;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Helps with enabling Aero Glass on supported versions of Windows.
    /// </summary>
    public class AeroGlassHelper
    {
        /// <summary>
        /// Fields are marshalled by position, so the Left, Right, Top, Bottom order must match the
        /// native MARGINS layout.
        /// </summary>
        private struct MARGINS
        {
            public int Left;
            public int Right;
            public int Top;
            public int Bottom;

            /// <summary>
            /// Converts device-independent units to pixels, truncating toward zero: a 10 margin at
            /// factor 1.25 gives 12.5, stored as 12.
            /// </summary>
            public MARGINS(Thickness t, double factor)
            {
                this.Left = (int)(t.Left * factor);
                this.Right = (int)(t.Right * factor);
                this.Top = (int)(t.Top * factor);
                this.Bottom = (int)(t.Bottom * factor);
            }
        }

        public const int WM_DWMCOMPOSITIONCHANGED = 0x31E;

        /// <summary>
        /// With PreserveSig false, a failing HRESULT surfaces as an exception instead of a return
        /// code.
        /// </summary>
        [DllImport("dwmapi.dll", PreserveSig = false)]
        static extern void DwmExtendFrameIntoClientArea(IntPtr hwnd, ref MARGINS margins);

        [DllImport("dwmapi.dll", PreserveSig = false)]
        static extern bool DwmIsCompositionEnabled();

        public enum DeviceCap
        {
            LOGPIXELSX = 88,
            LOGPIXELSY = 90
        }

        [DllImport("gdi32.dll", ExactSpelling = true, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int GetDeviceCaps(
                    IntPtr hDC, // handle to DC
        int nIndex  // index of capability
        );

        /// <summary>
        /// Divides the desktop's horizontal logical pixels per inch by 96, so 120 gives 1.25.
        /// </summary>
        public static double GetDPIFactor()
        {
            var result = 1.0;
            // Any failure is swallowed and the unscaled default of 1.0 is returned.
            try
            {
                var g = System.Drawing.Graphics.FromHwnd(IntPtr.Zero);
                var desktop = g.GetHdc();
                var LogicalScreenHeight = GetDeviceCaps(desktop, (int)DeviceCap.LOGPIXELSX);
                result = LogicalScreenHeight / 96.0;
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Extends the glass frame of the window into its client area.
        /// </summary>
        public static bool ExtendGlassFrame(Window window, Thickness margin)
        {
            if (!DwmIsCompositionEnabled())
            {
                return false;
            }

            var handle = new WindowInteropHelper(window).Handle;
            // A zero handle means no native window exists yet, so there is nothing for DWM to
            // extend into.
            if (handle == IntPtr.Zero)
            {
                throw HelperPelneRexException.WindowMustBeShownBeforeExtendingGlass();
            }

            // Both the WPF background and the HwndSource render target must be transparent, or the
            // glass is painted over.
            window.Background = Brushes.Transparent;
            // http://stackoverflow.com/a/2630299
            HwndSource.FromHwnd(handle).CompositionTarget.BackgroundColor = Colors.Transparent;

            var dpiFactor = GetDPIFactor();
            var margins = new MARGINS(margin, dpiFactor);
            DwmExtendFrameIntoClientArea(handle, ref margins);
            return true;
        }
    }
}
