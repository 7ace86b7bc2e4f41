/*
 * Turns a storage item into a display name for its type, for one-way WPF bindings. The checks run
 * in a fixed order: connector roots first, then file items, then any other IStorageItem. The first
 * match returns. Passing the string "usesubtype" as the converter parameter makes each branch
 * return a subtype name instead. Any other value converts to null.
 */
namespace PelneRex.Resonance.ClientFramework.Storage
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Storage;

    [ValueConversion(typeof(IStorageItem), typeof(string))]
    public class StorageItemTypeNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ContentManagementConnectorRoot)
            {
                // With "usesubtype", the root's ID goes to the plugin lookup. Without it, every
                // root shows the same fixed label.
                if (parameter is string && (string)parameter == "usesubtype")
                {
                    return ClientPlugins.GetPluginDisplayName((value as ContentManagementConnectorRoot)!.ID);
                }
                else
                {
                    return "External Content Provider";
                }
            }
            if (value is FileStorageItem)
            {
                if (parameter is string && (string)parameter == "usesubtype")
                {
                    return (value as FileStorageItem)!.SubTypeName;
                }
                // For file items, a name from the admin collection map wins over the plugin's
                // localized type name.
                if (UIHelper.AdminCollectionNames.ContainsKey((value as FileStorageItem)!.TypeName))
                {
                    return UIHelper.AdminCollectionNames[(value as FileStorageItem)!.TypeName];
                }
                return ClientPlugins.GetLocalizedTypeName((value as FileStorageItem)!.TypeName);
            }
            if (value is IStorageItem)
            {
                if (parameter is string && (string)parameter == "usesubtype")
                {
                    // Only file items carry a subtype name here, so a subtype request for any
                    // other item gives null.
                    return null;
                }
                return ClientPlugins.GetLocalizedTypeName((value as IStorageItem)!.TypeName);
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back is not supported and always throws.
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
