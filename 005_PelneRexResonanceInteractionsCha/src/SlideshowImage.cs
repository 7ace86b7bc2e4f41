/*
 * Represents one slideshow image, given as digital content or as a URL, that reports its edits to
 * whichever template a SetTemplate overload supplied. Each setter returns early on an unchanged
 * value, raises a change notification, and then calls NotifyTemplateChanged so the owning template
 * revalidates and updates its edit status.
 */
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class SlideshowImage : SerializorBase
    {
        /// <summary>
        /// Each SetTemplate overload fills only one of these two fields and never clears the other.
        /// </summary>
        private FacebookAppAdTemplate _template;
        private FacebookBroadcastTemplate _broadcastTemplate;

        private IDigitalContent _picture;
        private string _pictureUrl;

        [SerializorProperty("pic", IsDynamic = true)]
        public IDigitalContent Picture
        {
            get { return _picture; }
            set
            {
                if (this._picture == value) return;
                this._picture = value;

                RaisePropertyChanged("Picture");
                NotifyTemplateChanged();
            }
        }

        [SerializorProperty("pU")]
        public string PictureURL
        {
            get { return _pictureUrl; }
            set
            {
                if (this._pictureUrl == value) return;
                this._pictureUrl = value;

                RaisePropertyChanged("PictureURL");
                NotifyTemplateChanged();
            }
        }

        public void SetTemplate(FacebookAppAdTemplate template)
        {
            this._template = template;
        }

        public void SetTemplate(FacebookBroadcastTemplate template)
        {
            this._broadcastTemplate = template;
        }

        private void NotifyTemplateChanged()
        {
            // A broadcast template takes precedence when both are set; when neither is set,
            // changes reach no template at all.
            if (_broadcastTemplate != null)
            {
                _broadcastTemplate.ValidationStateChanged();
                _broadcastTemplate.PropogateEditStatus();
            }
            else
            {
                _template?.ValidationStateChanged();
                _template?.PropogateEditStatus();
            }
        }
    }
}
