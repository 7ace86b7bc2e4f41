namespace PelneRex.Resonance.ClientFramework
{
    using PelneRex.Resonance.Attribute;
    using PelneRex.Resonance.ClientFramework.ViewModels;

    /// <summary>
    /// Holds the callbacks a search toolbox uses to report added, removed or changed items for the
    /// given view model.
    /// </summary>
    public class SearchToolboxParam
    {
        public IStorageItemViewModel ViewModel { get;set; }

        /// <summary>
        /// isUserFolder tells whether the attribute went to the user's folder rather than the
        /// library.
        /// </summary>
        public delegate void AttributeArgs(IAttribute attribute, bool isUserFolder);
        public delegate void SearchResultItemViewModelArgs(IStorageItemViewModel viewModel);

        /// <summary>
        /// Occurs when an item was added to the library or the user's folder.
        /// </summary>
        public SearchToolboxParam.AttributeArgs SerializorObjectAdded { get; set; }

        /// <summary>
        /// Raised when an item is removed. It receives the item's view model, not an attribute.
        /// </summary>
        public SearchToolboxParam.SearchResultItemViewModelArgs ItemRemoved { get; set; }

        public SearchToolboxParam.AttributeArgs SerializorObjectChanged { get; set; }
    }
}
