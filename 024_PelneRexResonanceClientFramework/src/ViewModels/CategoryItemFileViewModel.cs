/*
 * Wraps a file from storage as an entry in a category. It keeps the FileStorageItem, the owning
 * category view model, and a label copied from the file's name.
 */
namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    using PelneRex.Shared.Storage;

    /// <summary>
    /// A CategoryItemViewModel for a file in the storage.
    /// </summary>
    public class CategoryItemFileViewModel : CategoryItemViewModel
    {
        private FileStorageItem _fileStorageItem;

        public CategoryItemFileViewModel(CategoryViewModel parentViewModel, FileStorageItem fileStorageItem)
        {
            this.ParentViewModel = parentViewModel;
            this.FileStorageItem = fileStorageItem;
            // The label is copied once here, so replacing FileStorageItem later does not change
            // it.
            this.Label = fileStorageItem.Name;
        }

        /// <summary>
        /// The file storage item.
        /// </summary>
        public FileStorageItem FileStorageItem
        {
            get
            {
                return _fileStorageItem;
            }
            set
            {
                // Setting the same reference again returns early without raising PropertyChanged.
                if (_fileStorageItem == value)
                    return;

                _fileStorageItem = value;
                RaisePropertyChanged(nameof(FileStorageItem));
            }
        }
    }
}
