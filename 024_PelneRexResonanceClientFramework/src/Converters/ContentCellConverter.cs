namespace PelneRex.Resonance.ClientFramework.Converters
{
    using PelneRex.Resonance.Process.Interactions.Offers;
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Data;

    /// <summary>
    /// Names the group an embedded object belongs to in the content editor's embedded-object list:
    /// the layout cell that holds it (its shared region's description or name, else "Cell n"), or
    /// the auxiliary content's description when it comes from the auxiliary text content.
    /// The value converted is the embedded object's ContentID.
    /// </summary>
    public class ContentCellConverter : IValueConverter
    {
        public ContentLayout ContentLayout { get; set; }

        public ITextContent AuxTextContent { get; set; }

        public string AuxDescription { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is Guid contentID))
            {
                return null;
            }

            var cell = this.ContentLayout?.Cells.FirstOrDefault(c => c.Content != null && c.Content.ID == contentID)
                ?? this.ContentLayout?.Cells.FirstOrDefault(c => c.Content is ITextContent text && text.GetAllEmbeddedObjects().Any(o => o.ContentID == contentID));
            if (cell != null)
            {
                if (cell.IsSharedRegion)
                {
                    return !String.IsNullOrEmpty(cell.SharedRegionDescription) ? cell.SharedRegionDescription : cell.SharedRegionName;
                }
                return String.Format(culture, "Cell {0}", cell.CellNumber);
            }

            if (this.AuxTextContent != null && this.AuxTextContent.GetAllEmbeddedObjects().Any(o => o.ContentID == contentID))
            {
                return this.AuxDescription;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
