using System.Windows;
using System.Windows.Controls;
using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Edits the cells of an offer template's content layout: a content editor bound to it edits its selected cell
    /// (ContentCellEditor and OfferDesignerBase find the cell and the template through the binding's data item).
    /// </summary>
    public class ContentLayoutEditor : UserControl
    {
        public static readonly DependencyProperty OfferTemplateProperty = DependencyProperty.Register("OfferTemplate", typeof(IOfferTemplate), typeof(ContentLayoutEditor), new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedCellProperty = DependencyProperty.Register("SelectedCell", typeof(ContentCell), typeof(ContentLayoutEditor), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public IOfferTemplate? OfferTemplate
        {
            get
            {
                return (IOfferTemplate?)GetValue(OfferTemplateProperty);
            }
            set
            {
                SetValue(OfferTemplateProperty, value);
            }
        }

        public ContentCell? SelectedCell
        {
            get
            {
                return (ContentCell?)GetValue(SelectedCellProperty);
            }
            set
            {
                SetValue(SelectedCellProperty, value);
            }
        }
    }
}
