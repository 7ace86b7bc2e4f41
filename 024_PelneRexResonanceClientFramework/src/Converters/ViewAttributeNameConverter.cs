/*
 * Resolves a view attribute ID (a Guid) against the ViewAttributes list. Depending on the string
 * parameter, it returns the attribute's data type, its underlying attribute name, or its display
 * name. ViewAttributeColumnsConverter calls it with "datatype" to type each cell.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.SingleView;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    using PelneRex.Client.Globalization;

    [ValueConversion(typeof(Guid), typeof(string))]
    public class ViewAttributeNameConverter : IValueConverter
    {
        public List<CustomerViewAttribute> ViewAttributes { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Guid && ViewAttributes != null && this.ViewAttributes.Any())
            {
                // Only entries whose Attribute is set can match, so an ID whose entry lacks one is
                // treated as not found. If IDs are duplicated, the first match wins.
                var equivalent = this.ViewAttributes.Where(viewAttribute => viewAttribute.ID == (Guid)value && viewAttribute.Attribute != null).FirstOrDefault();
                if (equivalent != null)
                {
                    if (parameter is string && (string)parameter == "datatype")
                    {
                        return equivalent.Attribute.DataType;
                    }
                    else if (parameter is string && (string)parameter == "attributename")
                    {
                        return equivalent.Attribute.Name;
                    }
                    else
                    {
                        // Without a recognized parameter, the view attribute's own name is
                        // preferred and the underlying attribute's name is the fallback.
                        if (!string.IsNullOrEmpty(equivalent.Name))
                        {
                            return equivalent.Name;
                        }
                        else
                        {
                            return equivalent.Attribute.Name;
                        }
                    }
                }
            }

            // This is reached when nothing matched, the value is not a Guid, or the list is null
            // or empty. "datatype" callers get String so formatting still works; all other callers
            // get the localized not-found text in brackets.
            if (parameter is string && (string)parameter == "datatype")
            {
                return ColumnDataType.String;
            }
            else
            {
                return "[" + PelneRex.Client.Globalization.Shared.NotFound + "]";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
