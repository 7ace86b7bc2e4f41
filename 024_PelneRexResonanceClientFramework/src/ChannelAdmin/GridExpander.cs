/*
 * An ItemsControl whose items panel is a StackPanel, rebuilt whenever Orientation changes. Items
 * that are panes serve as their own containers; any other item is wrapped in a new
 * GridExpanderPane. ApplySelection recomputes each pane's IsExpanded from the group flag and the
 * pane's own flag. It runs when the group's IsSelected changes and after every change to Items.
 */
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.ChannelAdmin
{
    /// <summary>
    /// A group of collapsible panes (GridExpanderPane) on a channel admin screen, laid out in its
    /// Orientation. While IsSelected is false every pane is closed; while it is true each pane is
    /// open as its own IsSelected says.
    /// </summary>
    public class GridExpander : ItemsControl
    {
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register(
            "Orientation", typeof(Orientation), typeof(GridExpander),
            new PropertyMetadata(Orientation.Vertical, (d, e) => ((GridExpander)d).ApplyOrientation()));

        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
            "IsSelected", typeof(bool), typeof(GridExpander),
            new PropertyMetadata(false, (d, e) => ((GridExpander)d).ApplySelection()));

        public GridExpander()
        {
            // WPF does not invoke the change callback for a default value, so the default Vertical
            // panel is built here.
            ApplyOrientation();
        }

        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        internal void ApplySelection()
        {
            foreach (object item in Items)
            {
                // Items holds items as they were added, so only panes added directly are reached
                // here; containers generated for other items are not.
                if (item is GridExpanderPane pane)
                {
                    // For example, group false closes every pane; group true with a pane's
                    // IsSelected true opens that pane, and with false keeps it closed.
                    pane.IsExpanded = IsSelected && pane.IsSelected;
                }
            }
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            // A pane placed directly in Items is used as is, without a wrapper.
            return item is GridExpanderPane;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new GridExpanderPane();
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            // Runs after the base update so newly added panes get their open state at once.
            ApplySelection();
        }

        private void ApplyOrientation()
        {
            // The panel is described by a FrameworkElementFactory because ItemsPanelTemplate needs
            // a factory; each call builds a new template.
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation);
            ItemsPanel = new ItemsPanelTemplate(panel);
        }
    }
}
