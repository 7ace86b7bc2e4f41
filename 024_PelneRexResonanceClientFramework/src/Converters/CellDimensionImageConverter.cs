/*
 * Picks an icon for a cell code dimension by its runtime type. An attribute dimension with an
 * Attribute is handed to FileTypeToImageSourceConverter. Dataflow output, filter and metadata
 * dimensions get fixed pack URI strings. Anything else, including null, gets the attribute icon
 * URI. ConvertBack throws.
 */
namespace PelneRex.Resonance.ClientFramework.Converters
{
    using PelneRex.Resonance.Process.Dataflow;
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Globalization;
    using System.Windows.Data;

    [ValueConversion(typeof(ICellCodeDimension), typeof(string))]
    public class CellDimensionImageConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            string xvRetVal;
            // The checks run in order and the first match wins. A CellCodeDimensionAttribute whose
            // Attribute is null skips this branch and goes on to the later type checks.
            if (value is CellCodeDimensionAttribute && ((CellCodeDimensionAttribute)value).Attribute != null)
            {
                var attribute = ((CellCodeDimensionAttribute)value).Attribute;
                var fileTypeToImageSourceConverter = new FileTypeToImageSourceConverter();
                // The result is whatever that converter returns for the Attribute, with the
                // literal "paramString" as its parameter, so it need not be a string.
                return fileTypeToImageSourceConverter.Convert(attribute, targetType, "paramString", culture);
            }
            else if (value is CellCodeDimensionDataflowOutput)
            {
                xvRetVal = "pack://application:,,,/PelneRex.Client;component/images/relationship_64.png";
            }
            else if (value is CellCodeDimensionFilter)
            {
                xvRetVal = "pack://application:,,,/PelneRex.Client;component/images/selrule_64.png";
            }
            else if (value is CellCodeDimensionMetadata)
            {
                xvRetVal = "pack://application:,,,/PelneRex.Client;component/images/database_64.png";
            }
            else
            {
                xvRetVal = "pack://application:,,,/PelneRex.Client;component/images/atribute_64.png";
            }

            return xvRetVal;
        }

        public object ConvertBack(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }

        #endregion
    }
}
