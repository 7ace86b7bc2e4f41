/*
 * Adds a string dependency property, null by default, to a WPF grid view column so that each
 * column can carry the name of the data column it was built from.
 */
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    public class ExtendedGridViewColumn : GridViewColumn
    {
        public static readonly DependencyProperty BoundColumnNameProperty =
            DependencyProperty.Register("BoundColumnName", typeof(string), typeof(ExtendedGridViewColumn), new PropertyMetadata(null));

        public string? BoundColumnName
        {
            get { return (string?)GetValue(BoundColumnNameProperty); }
            set { SetValue(BoundColumnNameProperty, value); }
        }
    }
}
