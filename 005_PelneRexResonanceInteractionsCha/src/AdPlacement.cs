/*
 * Records which Facebook, Instagram and Messenger placements an ad uses as ten independent flags,
 * all starting false. Every setter follows the same order: skip if the value is unchanged, store
 * it, call RaisePropertyChanged with its own name, then call ValidationStateChanged. The three
 * Instagram setters also raise IsUsingInstagram, because that property is computed from them and
 * has no setter of its own to announce changes. CarouselAd listens to these notifications to raise
 * its own Instagram notification.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class AdPlacement : SerializorBase
    {
        public AdPlacement()
        {
            // Sets every placement flag explicitly to false, the same as the bool default, so a
            // new instance has no placement selected and IsUsingInstagram reports false.
            this._desktopFeed = false;
            this._rightColumn = false;
            this._mobileFeed = false;
            this._instagramStream = false;
            this._instagramStories = false;
            this._instagramExplore = false;
            this._mobileExternal = false;

            // The three Messenger placements also start false; like the other non-Instagram flags,
            // their setters do not touch IsUsingInstagram.
            this._facebookMessengerHome = false;
            this._facebookMessengerSponsoredMessages = false;
            this._facebookMessengerStories = false;
        }

        /// <summary>
        /// Serialized under a short key only; unlike the account and ad set classes, the placement
        /// flags carry no JsonProperty name.
        /// </summary>
        [SerializorProperty("dF")]
        public bool DesktopFeed
        {
            get
            {
                return this._desktopFeed;
            }
            set
            {
                if (this._desktopFeed == value)
                {
                    return;
                }
                this._desktopFeed = value;
                this.RaisePropertyChanged("DesktopFeed");
                // Called after the change notification, so PropertyChanged listeners have already
                // seen the new value when ValidationStateChanged runs.
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("rC")]
        public bool RightColumn
        {
            get
            {
                return this._rightColumn;
            }
            set
            {
                if (this._rightColumn == value)
                {
                    return;
                }
                this._rightColumn = value;
                this.RaisePropertyChanged("RightColumn");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("mF")]
        public bool MobileFeed
        {
            get
            {
                return this._mobileFeed;
            }
            set
            {
                if (this._mobileFeed == value)
                {
                    return;
                }
                this._mobileFeed = value;
                this.RaisePropertyChanged("MobileFeed");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("iS")]
        public bool InstagramStream
        {
            get
            {
                return this._instagramStream;
            }
            set
            {
                if (this._instagramStream == value)
                {
                    return;
                }
                this._instagramStream = value;
                this.RaisePropertyChanged("InstagramStream");
                // IsUsingInstagram depends on this flag, so its notification is raised here;
                // without it, bindings to IsUsingInstagram would keep the stale result.
                this.RaisePropertyChanged("IsUsingInstagram");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("mE")]
        public bool MobileExternal
        {
            get
            {
                return this._mobileExternal;
            }
            set
            {
                if (this._mobileExternal == value)
                {
                    return;
                }
                this._mobileExternal = value;
                this.RaisePropertyChanged("MobileExternal");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("fMH")]
        public bool FacebookMessengerHome
        {
            get
            {
                return this._facebookMessengerHome;
            }
            set
            {
                if (this._facebookMessengerHome == value)
                {
                    return;
                }
                this._facebookMessengerHome = value;
                this.RaisePropertyChanged("FacebookMessengerHome");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("fMSM")]
        public bool FacebookMessengerSponsoredMessages
        {
            get
            {
                return this._facebookMessengerSponsoredMessages;
            }
            set
            {
                if (this._facebookMessengerSponsoredMessages == value)
                {
                    return;
                }
                this._facebookMessengerSponsoredMessages = value;
                this.RaisePropertyChanged("FacebookMessengerSponsoredMessages");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("fMS")]
        public bool FacebookMessengerStories
        {
            get
            {
                return this._facebookMessengerStories;
            }
            set
            {
                if (this._facebookMessengerStories == value)
                {
                    return;
                }
                this._facebookMessengerStories = value;
                this.RaisePropertyChanged("FacebookMessengerStories");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("iSo")]
        public bool InstagramStories
        {
            get
            {
                return this._instagramStories;
            }
            set
            {
                if (this._instagramStories == value)
                {
                    return;
                }
                this._instagramStories = value;
                this.RaisePropertyChanged("InstagramStories");
                // Same as InstagramStream: the derived IsUsingInstagram may flip, for example from
                // true to false when this was the last Instagram flag set.
                this.RaisePropertyChanged("IsUsingInstagram");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("iEx")]
        public bool InstagramExplore
        {
            get
            {
                return this._instagramExplore;
            }
            set
            {
                if (this._instagramExplore == value)
                {
                    return;
                }
                this._instagramExplore = value;
                this.RaisePropertyChanged("InstagramExplore");
                this.RaisePropertyChanged("IsUsingInstagram");
                this.ValidationStateChanged();
                return;
            }
        }

        /// <summary>
        /// True when any of the three Instagram placements is set. For example, Stream false,
        /// Stories true and Explore false gives true, while all three false gives false. It reads
        /// the fields on each call and carries no SerializorProperty key.
        /// </summary>
        public bool IsUsingInstagram
        {
            get
            {
                return this._instagramStories || this._instagramExplore || this._instagramStream;
            }
        }

        /// <summary>
        /// Backing fields; outside the constructor, each is written only through its setter, so
        /// change and validation notifications always accompany a real change.
        /// </summary>
        private bool _desktopFeed;
        private bool _rightColumn;
        private bool _mobileFeed;
        private bool _instagramStream;
        private bool _mobileExternal;

        private bool _facebookMessengerHome;
        private bool _facebookMessengerSponsoredMessages;
        private bool _facebookMessengerStories;
        private bool _instagramStories;
        private bool _instagramExplore;
    }
}
