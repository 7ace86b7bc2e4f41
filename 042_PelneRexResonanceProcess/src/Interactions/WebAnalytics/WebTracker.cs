using PelneRex.Resonance.Interactions;
using PelneRex.Shared;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.WebAnalytics
{
    /// <summary>
    /// A single instance attributed to a channel used for tracking its interactions with a recipient on a website.
    /// </summary>
    public class WebTracker :
        SerializorBase
    {
        #region "Fields"

        private IWebAdaptor _webAdaptor;
        private IWebPageCodeInsert _trackingCodeInsert;

        #endregion

        #region "Properties"

        /// <summary>
        /// Gets or sets the web analytics channel adapter that interacts with the channel adapter to perform web analytics.
        /// </summary>
        [SerializorProperty("wA", IsUpdatableFromSession = true)]
        public IWebAdaptor WebAdaptor
        {
            get
            {
                return _webAdaptor;
            }
            set
            {
                if (_webAdaptor == value) { return; }
                _webAdaptor = value;
                RaisePropertyChanged("WebAdaptor");
            }
        }

        [SerializorProperty("tCI")]
        public IWebPageCodeInsert TrackingCodeInsert
        {
            get
            {
                return _trackingCodeInsert;
            }
            set
            {
                if (_trackingCodeInsert == value) { return; }
                _trackingCodeInsert = value;
                RaisePropertyChanged("TrackingCodeInsert");
            }
        }

        #endregion

        /// <inheritdoc />
        public override void UpdateFromSessionObjects(PelneRex.Shared.SessionStorage.SessionObjects cloud)
        {
            // Base refresh runs first so that the adaptor may be replaced from the session before
            // its ID is copied.
            base.UpdateFromSessionObjects(cloud);

            // The code insert is kept pointing at the current adaptor's ID, and nothing changes if
            // either side is null.
            if (_webAdaptor != null
                && _trackingCodeInsert != null)
            {
                _trackingCodeInsert.WebAdaptorID = _webAdaptor.ID;
            }
        }
    }
}
