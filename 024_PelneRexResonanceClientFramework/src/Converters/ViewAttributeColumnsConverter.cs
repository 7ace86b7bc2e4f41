/*
 * Builds GridView columns for a customer view attribute group, one per view attribute in the
 * group's order. Each column gets a header, a width shared across the group, and a cell template
 * whose TextBlock shows the row's value through a MultiBinding. The two converters are created
 * once per call and shared by every column. Any value that is not a CustomerViewAttributeGroup
 * yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Linq;
using PelneRex.Resonance.Process.SingleView;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    using TextBlock = System.Windows.Controls.TextBlock;
    [ValueConversion(typeof(CustomerViewAttributeGroup), typeof(IEnumerable<GridViewColumn>))]
    public class ViewAttributeColumnsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            List<GridViewColumn> gridViewColumns = new List<GridViewColumn>();
            CustomerViewAttributeGroup group = value as CustomerViewAttributeGroup;
            if (group != null)
            {
                int index = 0;

                var attributeCount = group.ViewAttributes.Count;
                double width;
                // Up to four attributes split a fixed 580 between them: 4 attributes give 145 each
                // and 3 give about 193.3. Five or more attributes get 150 each, so the total width
                // grows with the count. With zero attributes the loop adds no column, so the
                // quotient is never used.
                if (attributeCount <= 4)
                {
                    width = 580d / attributeCount;
                }
                else
                {
                    width = 150;
                }

                ValueToDisplayValueMultiConverter valToDispValConverter = new ValueToDisplayValueMultiConverter();
                // The name converter gets a list copy of the group's attributes so it can resolve
                // the ViewAttributeID in each cell back to its attribute.
                ViewAttributeNameConverter idToViewAttributeConverter = new ViewAttributeNameConverter()
                {
                    ViewAttributes = group.ViewAttributes.ToList()
                };

                foreach (var s in group.ViewAttributes)
                {

                    ExtendedGridViewColumn newColumn = new ExtendedGridViewColumn();
                    DataTemplate dataTemplate = new DataTemplate();

                    // The header falls back from the view attribute's own name to the underlying
                    // attribute's name, then to a localized unnamed label.
                    if (!string.IsNullOrEmpty(s.Name))
                    {
                        newColumn.Header = s.Name;
                    }
                    else if (!string.IsNullOrEmpty(s.Attribute?.Name))
                    {
                        newColumn.Header = s.Attribute.Name;
                    }
                    else
                    {
                        newColumn.Header = PelneRex.Client.Globalization.Shared.Unnamed;
                    }

                    newColumn.Width = width;
                    // index equals the attribute's position in the group, so this column reads the
                    // row's Values entry at that same position. Rows must therefore keep Values in
                    // the group's order.
                    newColumn.BoundColumnName = $"Values[{index}].Value";

                    MultiBinding multibinding = new MultiBinding
                    {
                        Converter = valToDispValConverter
                    };
                    multibinding.Bindings.Add(new Binding(newColumn.BoundColumnName));
                    // The second binding resolves the cell's ViewAttributeID to a data type using
                    // the "datatype" parameter, so the multi-converter receives both the raw value
                    // and its type.
                    var viewAttributeBinding = new Binding($"Values[{index}].ViewAttributeID")
                    {
                        Converter = idToViewAttributeConverter,
                        ConverterParameter = "datatype"
                    };
                    multibinding.Bindings.Add(viewAttributeBinding);

                    FrameworkElementFactory datatemplate_textblock = new FrameworkElementFactory(typeof(TextBlock));
                    datatemplate_textblock.SetBinding(TextBlock.TextProperty, multibinding);
                    datatemplate_textblock.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
                    if (s.Attribute != null)
                    {
                        // Integer, BigInteger and Double columns are right-aligned. Every other
                        // type, and attributes with no Attribute, keep the default alignment.
                        if (s.Attribute.DataType == ColumnDataType.Integer || s.Attribute.DataType == ColumnDataType.BigInteger || s.Attribute.DataType == ColumnDataType.Double)
                        {
                            datatemplate_textblock.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Right);
                        }
                    }

                    dataTemplate.VisualTree = datatemplate_textblock;

                    newColumn.CellTemplate = dataTemplate;
                    gridViewColumns.Add(newColumn);
                    index++;
                }
            }
            return gridViewColumns;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
