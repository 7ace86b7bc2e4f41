using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.ContentManagement
{
    /// <summary>
    /// One region and language variant of a digital content: Name holds the region language code
    /// and Asset the variant's content. ParentAsset is the content that holds the variant; its
    /// collection sets it, and it is not serialized.
    /// </summary>
    public class LocalizedAsset : SerializorBase
    {
        private IDigitalContent _Asset;
        [SerializorProperty("ast")]
        public IDigitalContent Asset
        {
            get
            {
                return _Asset;
            }
            set
            {
                if (_Asset == value)
                {
                    return;
                }
                _Asset = value;
                this.RaisePropertyChanged("Asset");
            }
        }

        public IDigitalContent ParentAsset { get; set; }
    }
}
