/*
 * Holds a slideshow ad's serializable settings and keeps its edit and validation status in step
 * with its child objects. Each setter returns early on an unchanged value and raises a change
 * notification; every setter except the images setter also calls ValidationStateChanged. Replacing
 * the image collection or the placement first detaches handlers from the old instance and then
 * attaches them to the new one, so a replaced object no longer affects this ad. Adding or removing
 * images starts or stops edit-status monitoring for each image, and a change to any of the
 * placement's three Instagram flags re-raises IsUsingInstagram.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Base object that represents a Facebook Slideshow
    /// </summary>
    public class SlideshowAd : SerializorBase
    {
        private ObservableCollection<SlideshowImage> _slideshowImages;
        private int _imageDuration;
        private int _transitionDuration;
        private AdPlacement _adPlacement;
        private string _callToAction;

        [SerializorProperty("ssI", PropogateSaveStatus = true)]
        public ObservableCollection<SlideshowImage> SlideshowImages
        {
            get { return _slideshowImages; }
            set
            {
                // Reassigning the same collection instance returns here, before any handler is
                // moved or any notification is raised.
                if (this._slideshowImages == value) return;
                if (this._slideshowImages != null)
                {
                    this._slideshowImages.CollectionChanged -= SlideshowImages_CollectionChanged;
                }
                this._slideshowImages = value;
                if (this._slideshowImages != null)
                {
                    // Only the collection handler is attached here; images already in the new
                    // collection are not passed to MonitorChildObjectEditStatusEvents, only images
                    // added to it later.
                    this._slideshowImages.CollectionChanged += SlideshowImages_CollectionChanged;
                }

                RaisePropertyChanged("SlideshowImages");
            }
        }

        [SerializorProperty("imDr")]
        public int ImageDuration
        {
            get { return _imageDuration; }
            set
            {
                if (this._imageDuration == value) return;
                this._imageDuration = value;

                RaisePropertyChanged("ImageDuration");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("tsDr")]
        public int TransitionDuration
        {
            get { return _transitionDuration; }
            set
            {
                if (this._transitionDuration == value) return;
                this._transitionDuration = value;

                RaisePropertyChanged("TransitionDuration");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("adP")]
        public AdPlacement AdPlacement
        {
            get { return _adPlacement; }
            set
            {
                if (this._adPlacement == value) return;
                // The placement is wired in two ways: edit-status monitoring, plus a direct
                // PropertyChanged handler that watches the Instagram flags.
                if (this._adPlacement != null)
                {
                    UnmonitorChildObjectEditStatusEvents(this._adPlacement);
                    this._adPlacement.PropertyChanged -= AdPlacement_PropertyChanged;
                }
                this._adPlacement = value;
                if (this._adPlacement != null)
                {
                    MonitorChildObjectEditStatusEvents(this._adPlacement);
                    this._adPlacement.PropertyChanged += AdPlacement_PropertyChanged;
                }

                RaisePropertyChanged("AdPlacement");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("cTA")]
        public string CallToAction
        {
            get { return _callToAction; }
            set
            {
                if (this._callToAction == value) return;
                this._callToAction = value;

                RaisePropertyChanged("CallToAction");
                ValidationStateChanged();
            }
        }

        public bool IsUsingInstagram
        {
            // Reads AdPlacement without a null check, so a placement must be set before this is
            // read; the result is true when any one of the three flags is set.
            get { return (AdPlacement.InstagramExplore || AdPlacement.InstagramStories || AdPlacement.InstagramStream); }
        }

        private void SlideshowImages_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (SlideshowImage o in e.NewItems)
                {
                    MonitorChildObjectEditStatusEvents(o);
                }
            }
            // Only Add and Remove change monitoring; Replace, Move and Reset change no monitoring
            // but still reach the status updates below.
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (SlideshowImage o in e.OldItems)
                {
                    UnmonitorChildObjectEditStatusEvents(o);
                }
            }
            // Runs for every collection action, so any change to the image set marks this ad
            // edited and revalidates it.
            this.PropogateEditStatus();
            ValidationStateChanged();
        }

        private void AdPlacement_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Only the three flags that IsUsingInstagram reads trigger its notification; other
                // placement property changes are ignored here.
                if (string.Equals(e.PropertyName, "InstagramExplore") || string.Equals(e.PropertyName, "InstagramStories")
                    || string.Equals(e.PropertyName, "InstagramStream"))
                {
                    RaisePropertyChanged("IsUsingInstagram");
                    ValidationStateChanged();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // After logging, the bare throw rethrows the same exception with its stack trace,
                // so the caller still sees the failure.
                throw;
            }
        }
    }
}
