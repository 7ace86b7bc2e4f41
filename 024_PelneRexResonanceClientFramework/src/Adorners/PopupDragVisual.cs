using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Adorners
{
    /// <summary>
    /// The visual that follows the pointer during a drag: its content (the drag's DragDropIndicationDetails) shown
    /// through the caller's template, and whether several items are being dragged, for the template to show.
    /// It takes no hits, so the drop target under the pointer gets the drag events.
    /// </summary>
    public class PopupDragVisual : ContentControl
    {
        public static readonly DependencyProperty IsDraggingMultipleItemsProperty = DependencyProperty.Register("IsDraggingMultipleItems", typeof(bool), typeof(PopupDragVisual), new PropertyMetadata(false));

        public PopupDragVisual()
        {
            this.IsHitTestVisible = false;
        }

        public bool IsDraggingMultipleItems
        {
            get
            {
                return (bool)GetValue(IsDraggingMultipleItemsProperty);
            }
            set
            {
                SetValue(IsDraggingMultipleItemsProperty, value);
            }
        }
    }
}
