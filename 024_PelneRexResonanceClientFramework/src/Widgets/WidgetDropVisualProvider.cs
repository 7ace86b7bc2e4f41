using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared.Personalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.DragDrop;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public class WidgetDropVisualProvider : LinearDropVisualProvider
    {
        /// <summary>
        /// Static, so this state is shared by every dashboard using this provider and reflects only
        /// the most recent GetLocation call.
        /// </summary>
        public static bool IsOverLeftHandSide = false;
        public static IWidget LastWidget = null;

        public override Point GetLocation(RadListBoxItem container, Panel panel)
        {
            // Track whether we're on the left or right hand side of the widget.
            if (container != null &&
                container is RadListBoxItem radItem &&
                radItem.Content is IWidget widget)
            {
                // Only one widget at a time shows a drop indicator; the previous one is reset when
                // the pointer moves onto another.
                if (LastWidget != null
                    && LastWidget != widget)
                {
                    // We're over a new panel. Make sure the old panel is not considered a drop target.
                    LastWidget.DragOverPosition = ItemDropPosition.None;
                }
                LastWidget = widget;

                // Headers don't use left/right, they use top/bottom.
                var mousePosition = MouseLocationHelper.GetMousePosition(container);
                // Header widgets split top/bottom at half their height; other widgets split
                // left/right at half their width, e.g. X 120 on a 300-wide item means Before.
                if ((LastWidget is HeaderWidget && mousePosition.Y < (radItem.ActualHeight / 2)) ||
                    (!(LastWidget is HeaderWidget) && mousePosition.X < (radItem.ActualWidth / 2)))
                {
                    // We're over the left hand side of the panel.
                    IsOverLeftHandSide = true;
                    LastWidget.DragOverPosition = ItemDropPosition.Before;
                }
                else
                {
                    // We're over the right hand side of the panel.
                    IsOverLeftHandSide = false;
                    LastWidget.DragOverPosition = ItemDropPosition.After;
                }
            }
            else
            {
                // Pointer is not over a widget, so clear the last indicator.
                if (LastWidget != null)
                {
                    LastWidget.DragOverPosition = ItemDropPosition.None;
                }
            }

            // Without a container there is no item to measure from, so the panel origin is used.
            if (container == null)
            {
                return new Point(0, 0);
            }
            return container.TransformToVisual(panel).Transform(new Point(0, 0));
        }
    }
}
