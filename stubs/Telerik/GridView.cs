// Stand-in for Telerik's WPF controls: grid view columns. A column makes the element that shows a cell's value and
// the editor that edits it, both bound through DataMemberBinding.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Telerik.Windows.Controls.GridView
{
    using Telerik.Windows.Controls;

    public class GridViewCell : ContentControl
    {
        public GridViewColumn Column { get; set; }

        public object Value { get; set; }

        /// <summary>The editor the cell shows while it is being edited (its content), if any.</summary>
        public FrameworkElement GetEditingElement() => this.Content as FrameworkElement;
    }

}

namespace Telerik.Windows.Controls
{
    using Telerik.Windows.Controls.GridView;

    public abstract class GridViewColumn : FrameworkContentElement
    {
        public object Header { get; set; }

        public string UniqueName { get; set; }

        public virtual void CopyPropertiesFrom(GridViewColumn source)
        {
            this.Header = source.Header;
            this.UniqueName = source.UniqueName;
        }
    }

    public abstract class GridViewBoundColumnBase : GridViewColumn
    {
        public Binding DataMemberBinding { get; set; }

        public override void CopyPropertiesFrom(GridViewColumn source)
        {
            base.CopyPropertiesFrom(source);
            if (source is GridViewBoundColumnBase bound)
            {
                this.DataMemberBinding = bound.DataMemberBinding;
            }
        }

        public virtual FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            var text = new TextBlock();
            if (this.DataMemberBinding != null)
            {
                text.SetBinding(TextBlock.TextProperty, this.DataMemberBinding);
            }
            return text;
        }

        public virtual FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
        {
            var box = new TextBox();
            if (this.DataMemberBinding != null)
            {
                box.SetBinding(TextBox.TextProperty, this.DataMemberBinding);
            }
            return box;
        }

        /// <summary>Writes the editor's value back to the source; returns the validation errors (none here).</summary>
        public virtual IList<string> UpdateSourceWithEditorValue(GridViewCell gridViewCell)
        {
            if (gridViewCell.Content is FrameworkElement editor)
            {
                foreach (var expression in BindingOperations.GetSourceUpdatingBindings(editor))
                {
                    expression.UpdateSource();
                }
            }
            return new List<string>();
        }

        public virtual object GetNewValueFromEditor(object editor) => (editor as TextBox)?.Text;

        protected virtual object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
        {
            editingElement?.Focus();
            return null;
        }
    }

    public class GridViewDataColumn : GridViewBoundColumnBase
    {
    }

    /// <summary>The grid view: the nearest plain WPF control, a DataGrid, whose rows, columns and selected items it shows.</summary>
    public class RadGridView : DataGrid
    {
    }
}
