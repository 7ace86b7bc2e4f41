/*
 * Represents a carousel ad made of a collection of CarouselCard items plus a message, link,
 * caption, flags, a call to action and an AdPlacement. It subscribes to the card collection and to
 * the placement so that child edits flow up. Added cards and the assigned placement are passed to
 * MonitorChildObjectEditStatusEvents, while removed cards and a replaced placement go to
 * UnmonitorChildObjectEditStatusEvents. Changes to the placement's three Instagram flags become an
 * IsUsingInstagram notification on this object. Scalar setters skip unchanged values, raise the
 * property notification and then call ValidationStateChanged.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using PelneRex.Shared;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class CarouselAd : SerializorBase
    {
        /// <summary>
        /// PropogateSaveStatus = true is passed to the serializer attribute for this collection; it
        /// is the only property here with that option.
        /// </summary>
        [SerializorProperty("lkOb", PropogateSaveStatus = true)]
        public ObservableCollection<CarouselCard> LinkObjects
        {
            get
            {
                return this._linkObjects;
            }
            set
            {
                if (this._linkObjects == value)
                {
                    return;
                }
                // Unsubscribing from the old collection first stops edits to a discarded
                // collection from still reaching this ad's handler.
                if (this._linkObjects != null)
                {
                    this._linkObjects.CollectionChanged -= this.CarouselCards_CollectionChanged;
                }
                this._linkObjects = value;
                // Only later Add and Remove events are handled; cards already inside the new
                // collection are not passed to MonitorChildObjectEditStatusEvents by this setter.
                if (this._linkObjects != null)
                {
                    this._linkObjects.CollectionChanged += this.CarouselCards_CollectionChanged;
                }
                // Replacing the collection raises LinkObjects but does not call
                // ValidationStateChanged; validation runs when items in the collection change.
                this.RaisePropertyChanged("LinkObjects");
                return;
            }
        }

        /// <summary>
        /// Handles every change to the card collection. Add and Remove hook or unhook the affected
        /// cards, while other actions such as Replace, Move or Reset touch no hooks. For every
        /// action, including those, edit status is then propagated and ValidationStateChanged is
        /// called. The foreach casts each item to CarouselCard, so an item of another type in
        /// NewItems or OldItems throws InvalidCastException.
        /// </summary>
        private void CarouselCards_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                if (e.NewItems != null)
                {
                    foreach (CarouselCard changedItem in e.NewItems)
                    {
                        this.MonitorChildObjectEditStatusEvents(changedItem);
                    }
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
            {
                foreach (CarouselCard carouselCard in e.OldItems)
                {
                    this.UnmonitorChildObjectEditStatusEvents(carouselCard);
                }
            }
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        [SerializorProperty("msg")]
        public string Message
        {
            get
            {
                return this._message;
            }
            set
            {
                if (this._message == value)
                {
                    return;
                }
                this._message = value;
                this.RaisePropertyChanged("Message");
                this.ValidationStateChanged();
                return;
            }
        }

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
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("cpn")]
        public string Caption
        {
            get
            {
                return this._caption;
            }
            set
            {
                if (this._caption == value)
                {
                    return;
                }
                this._caption = value;
                this.RaisePropertyChanged("Caption");
                this.ValidationStateChanged();
                return;
            }
        }

        /// <summary>
        /// MultiShareOptimized, MultiShareEndCard and UseVideo are independent flags; setting
        /// UseVideo does not alter any card's video or picture fields.
        /// </summary>
        [SerializorProperty("mSO")]
        public bool MultiShareOptimized
        {
            get
            {
                return this._multiShareOptimized;
            }
            set
            {
                if (this._multiShareOptimized == value)
                {
                    return;
                }
                this._multiShareOptimized = value;
                this.RaisePropertyChanged("MultiShareOptimized");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("mSEC")]
        public bool MultiShareEndCard
        {
            get
            {
                return this._multiShareEndCard;
            }
            set
            {
                if (this._multiShareEndCard == value)
                {
                    return;
                }
                this._multiShareEndCard = value;
                this.RaisePropertyChanged("MultiShareEndCard");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("uVd")]
        public bool UseVideo
        {
            get
            {
                return this._useVideo;
            }
            set
            {
                if (this._useVideo == value)
                {
                    return;
                }
                this._useVideo = value;
                this.RaisePropertyChanged("UseVideo");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("adP")]
        public AdPlacement AdPlacement
        {
            get
            {
                return this._adPlacement;
            }
            set
            {
                if (this._adPlacement == value)
                {
                    return;
                }

                // The old placement is unhooked from both edit-status monitoring and
                // PropertyChanged before the field changes, so a detached placement no longer
                // affects this ad's Instagram notifications or edit status.
                if (this._adPlacement != null)
                {
                    this.UnmonitorChildObjectEditStatusEvents(this._adPlacement);
                    this._adPlacement.PropertyChanged -= this.AdPlacement_PropertyChanged;
                }
                this._adPlacement = value;
                if (this._adPlacement != null)
                {
                    this.MonitorChildObjectEditStatusEvents(this._adPlacement);
                    this._adPlacement.PropertyChanged += this.AdPlacement_PropertyChanged;
                }

                this.RaisePropertyChanged("AdPlacement");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("cta")]
        public string CallToAction
        {
            get
            {
                return this._callToAction;
            }
            set
            {
                if (this._callToAction == value)
                {
                    return;
                }
                this._callToAction = value;
                this.RaisePropertyChanged("CallToAction");
                this.ValidationStateChanged();
                return;
            }
        }

        /// <summary>
        /// Reads the three Instagram flags from AdPlacement directly, so it throws
        /// NullReferenceException while AdPlacement is null; AdPlacement.IsUsingInstagram computes
        /// the same result.
        /// </summary>
        public bool IsUsingInstagram
        {
            get
            {
                return this.AdPlacement.InstagramExplore || this.AdPlacement.InstagramStories || this.AdPlacement.InstagramStream;
            }
        }

        /// <summary>
        /// Forwards only changes to InstagramExplore, InstagramStories and InstagramStream; the
        /// placement's own IsUsingInstagram notification and every other flag return early. Any
        /// exception from the notification calls is logged through LoggerHelper.HandleException and
        /// rethrown with a bare throw, which keeps the original stack trace.
        /// </summary>
        private void AdPlacement_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                if (!string.Equals(e.PropertyName, "InstagramExplore") &&
                    !string.Equals(e.PropertyName, "InstagramStories") &&
                    !string.Equals(e.PropertyName, "InstagramStream"))
                {
                    return;
                }
                this.RaisePropertyChanged("IsUsingInstagram");
                this.ValidationStateChanged();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private ObservableCollection<CarouselCard> _linkObjects;
        private string _message;
        private string _link;
        private string _caption;
        private bool _multiShareOptimized;
        private bool _multiShareEndCard;
        private bool _useVideo;
        private AdPlacement _adPlacement;
        private string _callToAction;
    }
}
