/*
 * Carries a browse request along a routed event, letting a handler cancel it or hand back a chosen
 * result object.
 */
using System.Windows;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class BrowseRoutedEventArgs : RoutedEventArgs
    {
        public bool Cancel { get; set; }

        public object Result { get; set; }

        public BrowseRoutedEventArgs(RoutedEvent routedEvent)
            : base(routedEvent)
        {
            Cancel = false;
            Result = null;
        }
    }
}
