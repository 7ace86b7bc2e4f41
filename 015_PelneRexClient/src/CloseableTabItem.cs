/*
 * A tab whose template's PART_Close button raises a bubbling CloseTab routed event from the tab. A
 * containing element can therefore handle closing for all its tabs in one place. The static
 * constructor registers the event and points the default style key at this type.
 */
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Client
{
    /// <summary>
    /// Custom TabItem control that includes a close button.
    /// </summary>
    public class CloseableTabItem : TabItem
    {
        public static readonly RoutedEvent CloseTabEvent;

        static CloseableTabItem()
        {
            CloseTabEvent = EventManager.RegisterRoutedEvent("CloseTab", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CloseableTabItem));
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(CloseableTabItem), new FrameworkPropertyMetadata(typeof(CloseableTabItem)));
        }

        /// <summary>
        /// Handling of the close button clicked event.
        /// </summary>
        public event RoutedEventHandler CloseTab
        {
            add { AddHandler(CloseTabEvent, value); }
            remove { RemoveHandler(CloseTabEvent, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // If the template has no PART_Close button, nothing is wired up and CloseTab is never
            // raised.
            var closeButton = GetTemplateChild("PART_Close") as Button;
            if (closeButton != null)
            {
                closeButton.Click += closeButton_Click;
            }
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(CloseTabEvent, this));
        }
    }
}
