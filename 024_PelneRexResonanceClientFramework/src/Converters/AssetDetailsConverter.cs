/*
 * Returns the AssetDetails of a bound object that implements ISupportsAssetDetails. For null or
 * any other value it returns a new empty list, so the binding gets an empty collection. An
 * exception raised while reading AssetDetails is wrapped in a client exception and rethrown, not
 * swallowed. ConvertBack is not supported.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters {
    [ValueConversion(typeof(ISupportsAssetDetails), typeof(List<AssetSpecificDetails>))]
    public class AssetDetailsConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            try {
                var converted = value as ISupportsAssetDetails;
                if (converted != null) {
                    return converted.AssetDetails;
                } else {
                    return new List<AssetSpecificDetails>();
                }
            } catch (Exception ex) {
                throw ClientPelneRexException.FailedToConvertObjectToItsAssetDetails(ex);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
