using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.ChannelAdmin
{
    /// <summary>
    /// One collapsible pane of a GridExpander: its Title heads it, and it is open while it and its
    /// expander are selected (IsSelected) or while the user holds it open.
    /// </summary>
    public class GridExpanderPane : Expander
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            "Title", typeof(string), typeof(GridExpanderPane),
            new PropertyMetadata(null, (d, e) => ((GridExpanderPane)d).Header = e.NewValue));

        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
            "IsSelected", typeof(bool), typeof(GridExpanderPane),
            new PropertyMetadata(false, (d, e) => ((GridExpanderPane)d).ApplySelection()));

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        private void ApplySelection()
        {
            if (ItemsControl.ItemsControlFromItemContainer(this) is GridExpander expander)
            {
                expander.ApplySelection();
            }
            else
            {
                IsExpanded = IsSelected;
            }
        }
    }
}
