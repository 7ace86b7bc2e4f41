using System;
using System.Windows;

namespace PelneRex.Resonance.ClientFramework.Extensions
{
    /// <summary>
    /// Layout helpers for the client's windows.
    /// </summary>
    public static class WindowExtensions
    {
        /// <summary>
        /// A window sized to its content is measured before its frame exists, which can leave it too
        /// small or with an unpainted strip: once the window's handle is created its content is
        /// measured again, so the window takes its content's size with the frame in place.
        /// </summary>
        public static void FixLayout(this Window window)
        {
            if (window == null) return;
            if (window.SizeToContent == SizeToContent.Manual) return;
            window.SourceInitialized += OnSourceInitialized;
        }

        private static void OnSourceInitialized(object? sender, EventArgs e)
        {
            if (sender is Window window)
            {
                window.SourceInitialized -= OnSourceInitialized;
                window.InvalidateMeasure();
            }
        }
    }
}
