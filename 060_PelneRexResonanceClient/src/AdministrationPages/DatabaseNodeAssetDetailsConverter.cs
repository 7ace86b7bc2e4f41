/*
 * Turns a selected tree node into numbered label/value rows for a details view. A
 * `DocumentElement` gives up to twelve rows, numbered 0 to 11. A `DocumentDatabaseObject` gives
 * five rows, numbered 0 to 4. Any other value gives an empty list. The element check comes first,
 * so a value matching both types gets the element rows. Conversion is one way only.
 */
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.Client.AdministrationPages
{
    [ValueConversion(typeof(object), typeof(List<AssetSpecificDetails>))]
    public class DatabaseNodeAssetDetailsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A new list is built on each call and is never null, so a null or unknown value binds
            // to an empty list.
            var details = new List<AssetSpecificDetails>();

            if (value is DocumentElement element)
            {
                details.Add(new AssetSpecificDetails(0, "ID", element.Id));
                details.Add(new AssetSpecificDetails(1, "Display name", element.DisplayName));
                details.Add(new AssetSpecificDetails(2, "Name", element.Name));
                details.Add(new AssetSpecificDetails(3, "Data type", element.DataType));
                // Optional properties are added only when set, so numbers 4 to 7 may be missing
                // and the sequence can have gaps; the numbers keep the display order, not a count.
                // This version keeps Length and NumberOfDecimalPlaces as plain ints (0 = not given).
                if (element.Length > 0)
                {
                    // Example: `Length` 20, no nested values and 2 decimal places gives rows 0 to
                    // 4 and 7 to 11. A negative length is skipped as well.
                    details.Add(new AssetSpecificDetails(4, "Length", element.Length));
                }
                if (element.NestedDataType.HasValue)
                {
                    // The nullable value itself is passed as the row value, not its unwrapped
                    // content.
                    details.Add(new AssetSpecificDetails(5, "Nested data type", element.NestedDataType));
                }
                if (element.NestedLength.HasValue)
                {
                    details.Add(new AssetSpecificDetails(6, "Nested length", element.NestedLength));
                }
                if (element.NumberOfDecimalPlaces > 0)
                {
                    details.Add(new AssetSpecificDetails(7, "No. of decimal places", element.NumberOfDecimalPlaces));
                }
                // Rows 8 to 11 are always added, whatever their values, including false or null.
                details.Add(new AssetSpecificDetails(8, "Ignore values", element.IgnoreValues));
                details.Add(new AssetSpecificDetails(9, "Hidden", element.IsHidden));
                details.Add(new AssetSpecificDetails(10, "Path name", element.PathName));
                details.Add(new AssetSpecificDetails(11, "Top level element", element.IsTopLevelElement));
            }
            else if (value is DocumentDatabaseObject dbObject)
            {
                // These rows reuse numbers 0 to 4, but 3 and 4 mean other fields than in the
                // element rows. A number alone does not identify a field.
                details.Add(new AssetSpecificDetails(0, "ID", dbObject.Id));
                details.Add(new AssetSpecificDetails(1, "Display name", dbObject.DisplayName));
                details.Add(new AssetSpecificDetails(2, "Name", dbObject.Name));
                details.Add(new AssetSpecificDetails(3, "Path name", dbObject.PathName));
                details.Add(new AssetSpecificDetails(4, "Ignore for catalog", dbObject.IgnoreForCatalog));
            }

            return details;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Always throws, so the binding must not write back to the source.
            throw PelneRex.Shared.Exceptions.PelneRexException.NotImplementedException("ConvertBack");
        }
    }
}
