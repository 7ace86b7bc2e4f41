/*
 * Declares a view model around a storage item, exposing a tooltip header, the loaded serializable
 * object, observable asset-specific details and a get-only external-content flag.
 */
using System.Collections.ObjectModel;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.ClientFramework.Storage;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    public interface IStorageItemViewModel
    {
        string ToolTipHeader { get; set; }

        IStorageItem StorageItem { get; set; }

        ISerializor LoadedObject { get; set; }

        ObservableCollection<AssetSpecificDetails> Details { get; set; }

        bool IsFromExternalContent { get; }
    }
}
