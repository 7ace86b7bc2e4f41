/*
 * Maps a serialized smart-asset object to a short lowercase category label for WPF data binding,
 * and declares a client page typed to smart assets that adds nothing to its base page. The
 * converter works one way only: reading a label back into an object is refused.
 */
namespace PelneRex.Resonance.Client.Pages
{
    using PelneRex.Resonance.ClientFramework;
    using System;
    using System.Collections.Concurrent;
    using System.Globalization;
    using System.Windows.Data;
    using PelneRex.Resonance.Process.Interactions.Web;
    using System.Windows;
    using System.Diagnostics.Contracts;
    using PelneRex.Shared.Serialization;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Resonance.Process.Messages;

    [ValueConversion(typeof(ISerializor), typeof(string))]
    public class SmartAssetTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ISerializor serializor)
            {
                // The type checks run in order, so an object that matches more than one of these
                // types gets the label of the first check it passes.
                if (serializor is GoalDrivenAsset)
                {
                    return "goal";
                }
                if (serializor is DynamicTableContent)
                {
                    return "table";
                }
                if (serializor is MessageListInbound)
                {
                    return "advanced";
                }
                if (serializor is RecommenderSmartAsset)
                {
                    return "recommender";
                }
                if (serializor is DynamicContent dc)
                {
                    switch (dc.ContentSelectionMode)
                    {
                        case DynamicContentMode.Attribute:
                            return "attribute";
                        case DynamicContentMode.DataflowTemplate:
                            return "audiencesegment";
                        case DynamicContentMode.Tag:
                            return "tag";
                        default:
                            return "rule";
                    }
                }
            }
            // Null comes back for a null value, a value that is not a serializor, or a serializor
            // of any unlisted type.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way bindings can use this converter, since a label cannot be turned back
            // into an asset.
            throw new NotSupportedException();
        }
    }

    public class SmartAssetClientPage : SerializorClientPage<ISmartAsset>
    {
    }
}
