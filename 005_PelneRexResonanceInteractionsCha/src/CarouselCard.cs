/*
 * Holds one carousel card: its link, picture content, name, description, and video and picture
 * references. A card keeps a back-reference to at most one FacebookAppAdTemplate and one
 * FacebookBroadcastTemplate, both set through SetTemplate. After a real change and its property
 * notification, every setter calls NotifyTemplateChanged, which calls ValidationStateChanged and
 * PropogateEditStatus on one template. A card with no template set raises only its own property
 * notification.
 */
using PelneRex.Shared.Serialization;
using PelneRex.Shared.ContentManagement;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class CarouselCard : SerializorBase
    {
        [SerializorProperty("lnk")]
        public string Link
        {
            get
            {
                return this._link;
            }
            set
            {
                if (this._link == value)
                {
                    return;
                }
                this._link = value;
                this.RaisePropertyChanged("Link");
                this.NotifyTemplateChanged();
                return;
            }
        }

        /// <summary>
        /// IsDynamic = true is set only on Picture and VideoAd; the other card fields use plain
        /// short keys.
        /// </summary>
        [SerializorProperty("pic", IsDynamic = true)]
        public IDigitalContent Picture
        {
            get
            {
                return this._picture;
            }
            set
            {
                // Through the interface type, == is reference equality, so a different object with
                // the same content still counts as a change.
                if (this._picture == value)
                {
                    return;
                }
                this._picture = value;
                this.RaisePropertyChanged("Picture");
                this.NotifyTemplateChanged();
                return;
            }
        }

        [SerializorProperty("cdNm")]
        public string CardName
        {
            get
            {
                return this._cardName;
            }
            set
            {
                if (this._cardName == value)
                {
                    return;
                }
                this._cardName = value;
                this.RaisePropertyChanged("CardName");
                this.NotifyTemplateChanged();
                return;
            }
        }

        [SerializorProperty("cDesc")]
        public string CardDescription
        {
            get
            {
                return this._cardDescription;
            }
            set
            {
                if (this._cardDescription == value)
                {
                    return;
                }
                this._cardDescription = value;
                this.RaisePropertyChanged("CardDescription");
                this.NotifyTemplateChanged();
                return;
            }
        }

        /// <summary>
        /// VideoAd is a string, unlike Picture. VideoName, VideoID and PictureURL are separate
        /// strings that the setters never derive from each other.
        /// </summary>
        [SerializorProperty("vdAd", IsDynamic = true)]
        public string VideoAd
        {
            get
            {
                return this._videoAd;
            }
            set
            {
                if (this._videoAd == value)
                {
                    return;
                }
                this._videoAd = value;
                this.RaisePropertyChanged("VideoAd");
                this.NotifyTemplateChanged();
                return;
            }
        }

        [SerializorProperty("vN")]
        public string VideoName
        {
            get
            {
                return this._videoName;
            }
            set
            {
                if (this._videoName == value)
                {
                    return;
                }
                this._videoName = value;
                this.RaisePropertyChanged("VideoName");
                this.NotifyTemplateChanged();
                return;
            }
        }

        [SerializorProperty("vID")]
        public string VideoID
        {
            get
            {
                return this._videoId;
            }
            set
            {
                if (this._videoId == value)
                {
                    return;
                }
                this._videoId = value;
                this.RaisePropertyChanged("VideoID");
                this.NotifyTemplateChanged();
                return;
            }
        }

        [SerializorProperty("pU")]
        public string PictureURL
        {
            get
            {
                return this._pictureUrl;
            }
            set
            {
                if (this._pictureUrl == value)
                {
                    return;
                }
                this._pictureUrl = value;
                this.RaisePropertyChanged("PictureURL");
                this.NotifyTemplateChanged();
                return;
            }
        }

        /// <summary>
        /// Stores the app-ad template to notify. It does not clear a broadcast template, which
        /// still takes precedence in NotifyTemplateChanged.
        /// </summary>
        public void SetTemplate(FacebookAppAdTemplate template)
        {
            this._template = template;
        }

        /// <summary>
        /// Stores the broadcast template; passing null returns notifications to the app-ad
        /// template, if one is set.
        /// </summary>
        public void SetTemplate(FacebookBroadcastTemplate template)
        {
            this._broadcastTemplate = template;
        }

        /// <summary>
        /// Notifies exactly one template: the broadcast template when it is set, otherwise the
        /// app-ad template. Because of the early return, the app-ad template is never notified
        /// while both are set. Each path calls ValidationStateChanged before PropogateEditStatus,
        /// and with neither template set the null-conditional calls do nothing.
        /// </summary>
        private void NotifyTemplateChanged()
        {
            if (_broadcastTemplate != null)
            {
                this._broadcastTemplate.ValidationStateChanged();
                this._broadcastTemplate.PropogateEditStatus();
                return;
            }
            this._template?.ValidationStateChanged();
            this._template?.PropogateEditStatus();
        }

        /// <summary>
        /// Back-references to the containing templates, written only by SetTemplate; they carry no
        /// SerializorProperty key.
        /// </summary>
        private FacebookAppAdTemplate _template;
        private FacebookBroadcastTemplate _broadcastTemplate;
        private string _link;
        private IDigitalContent _picture;
        private string _cardName;
        private string _cardDescription;
        private string _videoAd;
        private string _videoName;
        private string _videoId;
        private string _pictureUrl;
    }
}
