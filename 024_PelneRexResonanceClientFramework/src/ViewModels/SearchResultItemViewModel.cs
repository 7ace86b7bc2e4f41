using System.Collections.ObjectModel;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// One found item of a storage search, as the search lists and the search tool box show it:
    /// a storage row with the loaded object, its details and tool tip.
    /// </summary>
    public class SearchResultItemViewModel : StorageItemViewModel, IStorageItemViewModel
    {
        private ISerializor _loadedObject;
        private ObservableCollection<AssetSpecificDetails> _details;
        private object _toolTip;
        private string _toolTipHeader;

        public SearchResultItemViewModel(IStorageItem storageItem)
            : base(storageItem)
        {
        }

        /// <summary>
        /// The object once loaded; its details are rebuilt from it.
        /// </summary>
        public ISerializor LoadedObject
        {
            get => _loadedObject;
            set
            {
                if (_loadedObject != value)
                {
                    _loadedObject = value;
                    RaisePropertyChanged(nameof(LoadedObject));
                    Details = PelneRex.Resonance.ClientFramework.Helpers.StorageItemDetailsHelper.GetDetails(_loadedObject);
                }
            }
        }

        public ObservableCollection<AssetSpecificDetails> Details
        {
            get => _details;
            set
            {
                if (_details != value)
                {
                    _details = value;
                    RaisePropertyChanged(nameof(Details));
                }
            }
        }

        public object ToolTip
        {
            get => _toolTip;
            set
            {
                if (_toolTip != value)
                {
                    _toolTip = value;
                    RaisePropertyChanged(nameof(ToolTip));
                }
            }
        }

        public string ToolTipHeader
        {
            get => _toolTipHeader;
            set
            {
                if (_toolTipHeader != value)
                {
                    _toolTipHeader = value;
                    RaisePropertyChanged(nameof(ToolTipHeader));
                }
            }
        }
    }
}
