using System.ComponentModel;
using Telerik.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// What a drag shows and where it would drop: the dragged item (for the drag visual), the item under the
    /// pointer, the drop position against it and the index the drop inserts at. Travels in the drag payload under
    /// "DropDetails" and is the drag visual's content, so it raises PropertyChanged as the drag moves.
    /// </summary>
    public class DragDropIndicationDetails : INotifyPropertyChanged
    {
        private object? _currentDraggedItem;
        private object? _currentDraggedOverItem;
        private DropPosition _currentDropPosition;
        private int _dropIndex;

        public event PropertyChangedEventHandler? PropertyChanged;

        public object? CurrentDraggedItem
        {
            get => this._currentDraggedItem;
            set => this.Set(ref this._currentDraggedItem, value, nameof(this.CurrentDraggedItem));
        }

        public object? CurrentDraggedOverItem
        {
            get => this._currentDraggedOverItem;
            set => this.Set(ref this._currentDraggedOverItem, value, nameof(this.CurrentDraggedOverItem));
        }

        public DropPosition CurrentDropPosition
        {
            get => this._currentDropPosition;
            set => this.Set(ref this._currentDropPosition, value, nameof(this.CurrentDropPosition));
        }

        public int DropIndex
        {
            get => this._dropIndex;
            set => this.Set(ref this._dropIndex, value, nameof(this.DropIndex));
        }

        private void Set<T>(ref T field, T value, string propertyName)
        {
            if (!Equals(field, value))
            {
                field = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
