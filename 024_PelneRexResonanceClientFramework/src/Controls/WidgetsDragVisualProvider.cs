/*
 * Builds the drag visual for a Telerik drag-drop behavior as a vertical StackPanel holding one
 * rectangle for each dragged container that is a FrameworkElement. Each rectangle is the
 * container's render size and is filled with a VisualBrush of that container. The drag visual
 * offset is always (0, 0), and UseDefaultCursors returns true.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using Telerik.Windows.DragDrop.Behaviors;
using System.Linq;
using System.Windows.Controls;
using System.Diagnostics.CodeAnalysis;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class WidgetsDragVisualProvider : IDragVisualProvider
    {
        public FrameworkElement CreateDragVisual(DragVisualProviderState state)
        {
            var stackPanel = new StackPanel();

            foreach (var visual in state.DraggedItemContainers.OfType<FrameworkElement>().Select(f => CreateRectangle(f)))
            {
                stackPanel.Children.Add(visual);
            }

            return stackPanel;
        }

        public Point GetDragVisualOffset(DragVisualProviderState state)
        {
            return new Point(0, 0);
        }

        private static FrameworkElement CreateRectangle(FrameworkElement container)
        {
            // With AutoLayoutContent off, Stretch None and top-left alignment, the brush draws the
            // container at 1:1 inside a rectangle of the same size. A container not yet rendered
            // has size 0 and yields an invisible rectangle.
            var rect = new Rectangle
            {
                Width = container.RenderSize.Width,
                Height = container.RenderSize.Height,
                Fill = new VisualBrush(container)
                {
                    AutoLayoutContent = false,
                    TileMode = TileMode.None,
                    Stretch = Stretch.None,
                    AlignmentX = AlignmentX.Left,
                    AlignmentY = AlignmentY.Top
                }
            };

            return rect;
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public bool UseDefaultCursors => true;
    }
}
