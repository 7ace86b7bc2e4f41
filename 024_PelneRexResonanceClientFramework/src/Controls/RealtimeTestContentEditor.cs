/*
 * A WPF control with no logic of its own that exposes realtime test content and a compact-mode
 * flag for a style and template keyed on its type.
 */
using PelneRex.Resonance.Process.Interactions.Web;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class RealtimeTestContentEditor : Control
    {

        /// <summary>
        /// Registering in the static constructor assigns the static readonly fields before any
        /// instance or binding uses them. Overriding DefaultStyleKey makes WPF look up the style
        /// keyed on this type.
        /// </summary>
        static RealtimeTestContentEditor()
        {
            RealtimeTestContentProperty = DependencyProperty.Register("RealtimeTestContent", typeof(IRealtimeTestContent), typeof(RealtimeTestContentEditor), new PropertyMetadata(null));
            IsInCompactModeProperty = DependencyProperty.Register("IsInCompactMode", typeof(bool), typeof(RealtimeTestContentEditor), new PropertyMetadata(false));
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(RealtimeTestContentEditor), new FrameworkPropertyMetadata(typeof(RealtimeTestContentEditor)));
        }

        public static readonly DependencyProperty RealtimeTestContentProperty;
        public IRealtimeTestContent? RealtimeTestContent
        {
            get
            {
                return (IRealtimeTestContent?)this.GetValue(RealtimeTestContentProperty);
            }
            set
            {
                this.SetValue(RealtimeTestContentProperty, value);
            }
        }

        public static readonly DependencyProperty IsInCompactModeProperty;
        public bool IsInCompactMode
        {
            get
            {
                return (bool)this.GetValue(IsInCompactModeProperty);
            }
            set
            {
                this.SetValue(IsInCompactModeProperty, value);
            }
        }

    }
}
