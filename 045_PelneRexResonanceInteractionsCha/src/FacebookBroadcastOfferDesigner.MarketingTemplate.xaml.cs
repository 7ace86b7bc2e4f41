/*
 * Sets up the Facebook marketing offer designer: it loads a broadcast template into the form and
 * sends background requests for the channel's offers and events. When a template is assigned,
 * OnMarketingOfferTemplateChanged unhooks the previous template's change handlers and hooks the
 * new one's. It then gives each radio group a unique name and fills the combo boxes and radio
 * buttons, either from the saved template or from fixed defaults for a new offer. GetOffers and
 * GetEvents share one background worker, and a request is sent only when that worker is idle.
 * ToggleAge enables the age-range inputs from the special ad category and two US flags on the
 * template's ad set. Flags such as _dontRaisePropertyChanged and _correctCallToAction are shared
 * between loading steps, so the order of steps in OnMarketingOfferTemplateChanged matters.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Plugins;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using Telerik.Windows.Controls;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using Globalization = global::PelneRex.Plugins.Globalization;
    /// <summary>
    /// Interaction logic for FacebookBroadcastOfferDesigner.xaml
    /// </summary>
    public partial class FacebookBroadcastOfferDesigner
    {
        /// <summary>
        /// Asks the shared background worker to fetch the channel's offers; nothing happens when
        /// FacebookChannel is null.
        /// </summary>
        void GetOffers()
        {
            try
            {
                if (FacebookChannel != null)
                {
                    // The busy state and overlay text are set before the worker check, so they are
                    // shown even when a request is already running and no new one is queued.
                    IsBusy = true;
                    MarketingCampaignWaitOverlay.Text = Globalization.Shared.RetrievingOffers;
                    // BackgroundWorker.RunWorkerAsync throws InvalidOperationException while the
                    // worker is running, so this return keeps a second request from being started.
                    if (_facebookBackgroundWorker.IsBusy) return;
                    // The worker gets the CopySerializorObject results of the channel and
                    // template, and reads the request type from ActionType.
                    var requestAction = new RequestAction
                        {
                            FacebookChannel = FacebookChannel.CopySerializorObject(),
                            ActionType = RequestActionType.GetOffers,
                            OfferTemplate = _template.CopySerializorObject()
                        };

                    // Runs the request on the worker's thread; its results are handled by the
                    // worker's event handlers, not by this method.
                    _facebookBackgroundWorker.RunWorkerAsync(requestAction);
                }
            }
            catch (Exception exception)
            {
                // The exception goes to HandleException with this label, then throw; rethrows it
                // with its original stack trace, so the caller still sees the failure.
                exception.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Works like GetOffers but sends RequestActionType.GetEvents and shows the events text,
        /// using the same worker, so one request at a time runs across both methods.
        /// </summary>
        void GetEvents()
        {
            try
            {
                if (FacebookChannel != null)
                {
                    IsBusy = true;
                    MarketingCampaignWaitOverlay.Text = Globalization.Shared.RetrievingEvents;
                    if (_facebookBackgroundWorker.IsBusy) return;
                    var requestAction = new RequestAction
                        {
                            FacebookChannel = FacebookChannel.CopySerializorObject(),
                            ActionType = RequestActionType.GetEvents,
                            OfferTemplate = _template.CopySerializorObject()
                        };
                    _facebookBackgroundWorker.RunWorkerAsync(requestAction);
                }
            }
            catch (Exception exception)
            {
                exception.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Enables MinAge and MaxAge when the special ad category is "None", or when the ad set is
        /// neither targeted to the US nor from a US-based advertiser; otherwise disables both. For
        /// example, Housing with AdTargetedToTheUS true disables them, while Housing with both US
        /// flags false enables them.
        /// </summary>
        void ToggleAge()
        {
            try
            {
                // The match is exact and case-sensitive on the item's text; a null selection skips
                // this branch and goes to the US checks.
                if (SpecialAdCategoryComboBox.SelectedValue != null && String.Equals(SpecialAdCategoryComboBox.SelectedValue.ToString(), "None", StringComparison.InvariantCulture))
                {
                    MinAge.IsEnabled = true;
                    MaxAge.IsEnabled = true;
                }
                else if (!_template.MarketingTemplate.AdSet.AdTargetedToTheUS && !_template.MarketingTemplate.AdSet.AdvertiserBasedInTheUS)
                {
                    // Reached when a special category is chosen but neither US flag is set on the
                    // ad set.
                    MinAge.IsEnabled = true;
                    MaxAge.IsEnabled = true;
                }
                else
                {
                    MinAge.IsEnabled = false;
                    MaxAge.IsEnabled = false;
                }
            }
            catch (Exception exception)
            {
                exception.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs when the designer's template is replaced, with oldValue as the template it had
        /// before. It moves the change handlers from the old template to the new one, then fills
        /// the form. Any exception is wrapped in FacebookPelneRexException, and the cursor override
        /// is always cleared.
        /// </summary>
        private void OnMarketingOfferTemplateChanged(IOfferTemplate oldValue)
        {
            try
            {
                // oldValue may be another IOfferTemplate type; the as cast gives null then, and
                // unhooking is skipped.
                var oldTemplate = oldValue as FacebookBroadcastTemplate;
                // _eventsRegistered stops handlers being removed when they were never added, and
                // is cleared once they are gone.
                if (oldTemplate != null && _eventsRegistered)
                {
                    if (oldTemplate.MarketingTemplate.Campaign != null) oldTemplate.MarketingTemplate.Campaign.PropertyChanged -= Campaign_PropertyChanged;
                    if (oldTemplate.MarketingTemplate.AdSet != null) oldTemplate.MarketingTemplate.AdSet.PropertyChanged -= AdSet_PropertyChanged;
                    oldTemplate.MarketingTemplate.AdPlacement.PropertyChanged -= AdPlacement_PropertyChanged;
                    if (oldTemplate.MarketingTemplate.CarouselAd?.AdPlacement != null) oldTemplate.MarketingTemplate.CarouselAd.AdPlacement.PropertyChanged -= CarouselAdPlacement_PropertyChanged;
                    if (oldTemplate.MarketingTemplate.SlideshowAd?.AdPlacement != null) oldTemplate.MarketingTemplate.SlideshowAd.AdPlacement.PropertyChanged -= SlideshowAdPlacement_PropertyChanged;
                    if (oldTemplate.MarketingTemplate.Event != null) oldTemplate.MarketingTemplate.Event.PropertyChanged -= Event_PropertyChanged;
                    if (oldTemplate.MarketingTemplate.Offer != null) oldTemplate.MarketingTemplate.Offer.PropertyChanged -= Offer_PropertyChanged;
                    if (oldTemplate.MarketingTemplate.PagePost != null) oldTemplate.MarketingTemplate.PagePost.PropertyChanged -= PagePost_PropertyChanged;
                    if (oldTemplate.MarketingTemplate.CarouselAd != null) oldTemplate.MarketingTemplate.CarouselAd.PropertyChanged -= CarouselAd_PropertyChanged;
                    if (oldTemplate.MarketingTemplate.SlideshowAd != null) oldTemplate.MarketingTemplate.SlideshowAd.PropertyChanged -= SlideshowAd_PropertyChanged;
                    _eventsRegistered = false;
                }

                // OfferTemplate is the newly assigned value; when it is not a
                // FacebookBroadcastTemplate, _template keeps its previous value.
                var template = OfferTemplate as FacebookBroadcastTemplate;
                if (template != null)
                {
                    _template = template;
                    // These flags are set before the radio buttons below are checked, so the
                    // handlers that read them can tell loading apart from user changes.
                    if (_template.MarketingTemplate.UseExistingCampaign)
                    {
                        _dontRaiseExistingCampaignPropertyChanged = true;
                    }
                    if (_template.MarketingTemplate.UseExistingAdSet)
                    {
                        _dontRaiseExistingAdSetPropertyChanged = true;
                    }
                    // _ignoreEndDateSelectionChanged is set here and never cleared in this method;
                    // clearing it is left to other code.
                    _ignoreEndDateSelectionChanged = true;
                    var newOffer = false;
                    // Only an offer named "New Offer" (any case) gets defaults. Every other offer
                    // loads its saved values and sets _dontRaisePropertyChanged, which makes the
                    // offer persist below.
                    if (string.Equals(_template.AssociatedOffer.Name, "New Offer", StringComparison.InvariantCultureIgnoreCase))
                    {
                        newOffer = true;
                    }
                    else
                    {
                        _dontRaisePropertyChanged = true;
                    }
                    // Campaign, AdSet and AdPlacement are hooked without null checks, so the
                    // template must supply all three.
                    _template.MarketingTemplate.Campaign.PropertyChanged += Campaign_PropertyChanged;
                    _template.MarketingTemplate.AdSet.PropertyChanged += AdSet_PropertyChanged;
                    _template.MarketingTemplate.AdPlacement.PropertyChanged += AdPlacement_PropertyChanged;
                    // The carousel ad's own PropertyChanged is hooked only when it has an
                    // AdPlacement as well.
                    if (_template.MarketingTemplate.CarouselAd?.AdPlacement != null)
                    {
                        _template.MarketingTemplate.CarouselAd.AdPlacement.PropertyChanged += CarouselAdPlacement_PropertyChanged;
                        _template.MarketingTemplate.CarouselAd.PropertyChanged += CarouselAd_PropertyChanged;
                    }
                    // The slideshow ad's handler is hooked whenever the ad exists; its placement
                    // handler is hooked separately below when that placement is present.
                    if (_template.MarketingTemplate.SlideshowAd != null)
                    {
                        _template.MarketingTemplate.SlideshowAd.PropertyChanged += SlideshowAd_PropertyChanged;
                    }
                    if (_template.MarketingTemplate.SlideshowAd?.AdPlacement != null)
                    {
                        _template.MarketingTemplate.SlideshowAd.AdPlacement.PropertyChanged += SlideshowAdPlacement_PropertyChanged;
                    }
                    // From here on, the next template change will unhook these handlers from this
                    // template.
                    _eventsRegistered = true;
                    // WPF treats radio buttons with the same GroupName in one visual root as a
                    // single choice. The shared Guid suffix makes these groups unique per load,
                    // while buttons that share a prefix still exclude each other.
                    var ascii = Guid.NewGuid();
                    RbNewCampaign.GroupName = "rbGC" + ascii;
                    RbExistingCampaign.GroupName = "rbGC" + ascii;
                    RbNewAdSet.GroupName = "rbGAs" + ascii;
                    RbExistingAdSet.GroupName = "rbGAs" + ascii;
                    RbStandardAd.GroupName = "rbGAd" + ascii;
                    RbCarouselAd.GroupName = "rbGAd" + ascii;
                    RbSlideshowAd.GroupName = "rbGAd" + ascii;
                    RbImageCarousel.GroupName = "rbGCAM" + ascii;
                    RbVideoCarousel.GroupName = "rbGCAM" + ascii;
                    // These collections feed the event, offer and page post combo boxes whose
                    // items are searched below.
                    Events = _template.MarketingTemplate.Events;
                    Offers = _template.MarketingTemplate.Offers;
                    PagePosts = _template.MarketingTemplate.PagePosts;
                    // Combo order is Credit 0, Housing 1, Employment 2, None 3; any other value
                    // leaves the selection unchanged.
                    switch (_template.MarketingTemplate.SpecialCategory)
                    {
                        case SpecialAdCategory.None:
                            SpecialAdCategoryComboBox.SelectedIndex = 3;
                            break;
                        case SpecialAdCategory.Credit:
                            SpecialAdCategoryComboBox.SelectedIndex = 0;
                            break;
                        case SpecialAdCategory.Housing:
                            SpecialAdCategoryComboBox.SelectedIndex = 1;
                            break;
                        case SpecialAdCategory.Employment:
                            SpecialAdCategoryComboBox.SelectedIndex = 2;
                            break;
                    }

                    // A saved offer: every control is set to match the stored template.
                    if (!newOffer)
                    {
                        // _correctCallToAction being true makes the call-to-action section below
                        // run for this load.
                        _updateConditionalPageFiles = false;
                        _correctCallToAction = true;

                        // Each objective picks a fixed index in ObjectiveComboBox, so this chain
                        // must follow the combo's item order.
                        if (_template.MarketingTemplate.Objective == CampaignObjective.AppInstalls)
                        {
                            ObjectiveComboBox.SelectedIndex = 0;
                        }
                        else if (_template.MarketingTemplate.Objective == CampaignObjective.Conversions)
                        {
                            ObjectiveComboBox.SelectedIndex = 1;
                        }
                        else if (_template.MarketingTemplate.Objective == CampaignObjective.Conversions)
                        {
                            ObjectiveComboBox.SelectedIndex = 2;
                            if (_template.MarketingTemplate.ConversionCustomEventType == StandardEventBasedConversion.CONTENT_VIEW)
                            {
                                CustomEventTypeComboBox.SelectedIndex = 0;
                            }
                            else if (_template.MarketingTemplate.ConversionCustomEventType == StandardEventBasedConversion.ADD_TO_CART)
                            {
                                CustomEventTypeComboBox.SelectedIndex = 1;
                            }
                            else if (_template.MarketingTemplate.ConversionCustomEventType == StandardEventBasedConversion.ADD_TO_WISHLIST)
                            {
                                CustomEventTypeComboBox.SelectedIndex = 2;
                            }
                            else if (_template.MarketingTemplate.ConversionCustomEventType == StandardEventBasedConversion.INITIATED_CHECKOUT)
                            {
                                CustomEventTypeComboBox.SelectedIndex = 3;
                            }
                            else if (_template.MarketingTemplate.ConversionCustomEventType == StandardEventBasedConversion.ADD_PAYMENT_INFO)
                            {
                                CustomEventTypeComboBox.SelectedIndex = 4;
                            }
                            else if (_template.MarketingTemplate.ConversionCustomEventType == StandardEventBasedConversion.LEAD)
                            {
                                CustomEventTypeComboBox.SelectedIndex = 5;
                            }
                            else if (_template.MarketingTemplate.ConversionCustomEventType == StandardEventBasedConversion.COMPLETE_REGISTRATION)
                            {
                                CustomEventTypeComboBox.SelectedIndex = 6;
                            }
                            else if (_template.MarketingTemplate.ConversionCustomEventType == StandardEventBasedConversion.PURCHASE)
                            {
                                CustomEventTypeComboBox.SelectedIndex = 7;
                            }
                            else if (_template.MarketingTemplate.ConversionCustomEventType == StandardEventBasedConversion.SEARCH)
                            {
                                CustomEventTypeComboBox.SelectedIndex = 8;
                            }
                        }
                        else if (_template.MarketingTemplate.Objective == CampaignObjective.EventResponses)
                        {
                            // The event combo gets Events as its source, then is searched for the
                            // stored EventID.
                            ObjectiveComboBox.SelectedIndex = 3;
                            var tempEventId = _template.MarketingTemplate.Event.EventID;
                            EventComboBox.ItemsSource = Events;
                            // i counts the items passed over; for example, when the stored ID is
                            // on the third item, i is 2 when selected. With no match,
                            // SelectedIndex stays as it was.
                            int i = 0;
                            foreach (Event t in EventComboBox.Items)
                            {
                                if (t.EventID != tempEventId) { i++; continue; }
                                EventComboBox.SelectedIndex = i;
                                break;
                            }
                        }
                        else if (_template.MarketingTemplate.Objective == CampaignObjective.LeadGeneration)
                        {
                            ObjectiveComboBox.SelectedIndex = 4;
                        }
                        else if (_template.MarketingTemplate.Objective == CampaignObjective.OfferClaims)
                        {
                            // Same index search as events, by OfferID, over the Offers collection.
                            ObjectiveComboBox.SelectedIndex = 5;
                            var tempOfferId = _template.MarketingTemplate.Offer.OfferID;
                            OfferComboBox.ItemsSource = Offers;
                            int i = 0;
                            foreach (Offer t in OfferComboBox.Items)
                            {
                                if (t.OfferID != tempOfferId) { i++; continue; }
                                OfferComboBox.SelectedIndex = i;
                                break;
                            }
                        }
                        else if (_template.MarketingTemplate.Objective == CampaignObjective.PageLikes)
                        {
                            ObjectiveComboBox.SelectedIndex = 6;
                        }
                        else if (_template.MarketingTemplate.Objective == CampaignObjective.PostEngagement)
                        {
                            // Same index search by PagePostID; the stored PagePost must be
                            // non-null here.
                            ObjectiveComboBox.SelectedIndex = 7;
                            var tempPagePostId = _template.MarketingTemplate.PagePost.PagePostID;
                            PagePostsComboBox.ItemsSource = PagePosts;
                            int i = 0;
                            foreach (PagePost t in PagePostsComboBox.Items)
                            {
                                if (t.PagePostID != tempPagePostId) { i++; continue; }
                                PagePostsComboBox.SelectedIndex = i;
                                break;
                            }
                        }
                        else if (_template.MarketingTemplate.Objective == CampaignObjective.Reach)
                        {
                            ObjectiveComboBox.SelectedIndex = 8;
                        }
                        else if (_template.MarketingTemplate.Objective == CampaignObjective.VideoViews)
                        {
                            ObjectiveComboBox.SelectedIndex = 9;
                        }
                        // The _sync flags record which campaign and ad set source was chosen, for
                        // use outside this method.
                        if (_template.MarketingTemplate.UseExistingCampaign)
                        {
                            RbExistingCampaign.IsChecked = true;
                            _syncSelectedExistingCampaign = true;
                        }
                        else
                        {
                            RbNewCampaign.IsChecked = true;
                            _syncSelectedExistingCampaign = false;
                        }
                        if (_template.MarketingTemplate.UseExistingAdSet)
                        {
                            RbExistingAdSet.IsChecked = true;
                            _syncSelectedExistingAdSet = true;
                        }
                        else
                        {
                            RbNewAdSet.IsChecked = true;
                            _syncSelectedExistingAdSet = false;
                        }
                        // Only the AppInstalls objective marks the designer as mobile for a saved
                        // offer.
                        if (_template.MarketingTemplate.Objective == CampaignObjective.AppInstalls)
                        {
                            IsMobile = true;
                        }
                        else
                        {
                            IsMobile = false;
                        }
                        // All checks both platform boxes; a value outside these three cases leaves
                        // both boxes unchanged.
                        switch (_template.MarketingTemplate.AdSet.MobilePlatform)
                        {
                            case ReachMobile.All:
                                ChiOs.IsChecked = true;
                                ChAndroid.IsChecked = true;
                                break;
                            case ReachMobile.Android:
                                ChiOs.IsChecked = false;
                                ChAndroid.IsChecked = true;
                                break;
                            case ReachMobile.iOS:
                                ChiOs.IsChecked = true;
                                ChAndroid.IsChecked = false;
                                break;
                        }
                        // Only the button for the stored gender is checked; the others clear
                        // because the buttons share one GroupName.
                        switch (_template.MarketingTemplate.AdSet.Gender)
                        {
                            case ReachGender.All:
                                RbGAll.IsChecked = true;
                                 break;
                            case ReachGender.Men:
                                RbGMen.IsChecked = true;
                                break;
                            case ReachGender.Women:
                                RbGWomen.IsChecked = true;
                                break;
                        }
                        // Carousel comes first: when both UseCarouselAd and UseSlideshowAd are
                        // set, the carousel button is checked. The carousel media type is read
                        // only on that path.
                        if (_template.MarketingTemplate.UseCarouselAd)
                        {
                             RbCarouselAd.IsChecked = true;
                            if (_template.MarketingTemplate.CarouselAd.UseVideo)
                            {
                                RbVideoCarousel.IsChecked = true;
                            }
                            else
                            {
                                RbImageCarousel.IsChecked = true;
                            }
                        }
                        else if (_template.MarketingTemplate.UseSlideshowAd)
                        {
                            RbSlideshowAd.IsChecked = true;
                            }
                        else
                        {
                             RbStandardAd.IsChecked = true;
                        }
                    }
                    else
                    {

                         // A new offer starts as mobile and asks for conditional page files to be
                         // updated; _correctCallToAction is not set on this path.
                         IsMobile = true;
                       _updateConditionalPageFiles = true;

                        RbNewCampaign.IsChecked = true;

                        RbNewAdSet.IsChecked = true;

                        RbStandardAd.IsChecked = true;
                        RbImageCarousel.IsChecked = true;
                    }

                }
                // This block is outside the template check, so it reads whatever _template holds
                // even when the new value was not a Facebook template.
                if (_correctCallToAction)
                {
                    // count is the index of the item being tested, reset before each search. When
                    // no item matches, the combo's selection stays as it was.
                    var count = 0;
                    switch (_template.MarketingTemplate.Objective)
                    {
                        case CampaignObjective.AppInstalls:
                            foreach (var callToAction in CallToActionForAppInstallsComboBox.ItemsSource)
                            {
                                // Spaces are removed from the item's text before the substring
                                // test against the stored type's name. For example, "Learn More"
                                // becomes "LearnMore" and matches a type named LearnMore; the
                                // first matching item wins.
                                if (callToAction.ToString().Replace(" ", String.Empty).Contains(_template.MarketingTemplate.Campaign.CallToActionType.ToString()))
                                {
                                    CallToActionForAppInstallsComboBox.SelectedIndex = count;
                                    break;
                                }
                                count++;
                            }
                            break;
                        case CampaignObjective.Conversions:
                            foreach (var callToAction in CallToActionForConversionComboBox.ItemsSource)
                            {
                                if (callToAction.ToString().Replace(" ", String.Empty).Contains(_template.MarketingTemplate.Campaign.CallToActionType.ToString()))
                                {
                                    CallToActionForConversionComboBox.SelectedIndex = count;
                                    break;
                                }
                                count++;
                            }
                            break;
                        case CampaignObjective.LeadGeneration:
                            foreach (var callToAction in CallToActionForLinkClicksComboBox.ItemsSource)
                            {
                                if (callToAction.ToString().Replace(" ", String.Empty).Contains(_template.MarketingTemplate.Campaign.CallToActionType.ToString()))
                                {
                                    CallToActionForLinkClicksComboBox.SelectedIndex = count;
                                    break;
                                }
                                count++;
                            }
                            break;
                        case CampaignObjective.VideoViews:
                            foreach (var callToAction in CallToActionForVideoViewsComboBox.ItemsSource)
                            {
                                if (callToAction.ToString().Replace(" ", String.Empty).Contains(_template.MarketingTemplate.Campaign.CallToActionType.ToString()))
                                {
                                    CallToActionForVideoViewsComboBox.SelectedIndex = count;
                                    break;
                                }
                                count++;
                            }
                            break;
                        // Do nothing
                        case CampaignObjective.EventResponses:
                            break;
                    }

                    // The carousel search compares against its CallToAction string, and runs only
                    // for objectives that have a carousel combo.
                    count = 0;
                    if (_template.MarketingTemplate.CarouselAd?.CallToAction != null)
                    {
                        switch (_template.MarketingTemplate.Objective)
                        {
                            case CampaignObjective.AppInstalls:
                                foreach (var callToAction in CarouselAdCallToActionForAppInstallsComboBox.ItemsSource)
                                {
                                    if (callToAction.ToString().Replace(" ", String.Empty).Contains(_template.MarketingTemplate.CarouselAd.CallToAction))
                                    {
                                        CarouselAdCallToActionForAppInstallsComboBox.SelectedIndex = count;
                                        break;
                                    }
                                    count++;
                                }
                                break;
                            case CampaignObjective.Conversions:
                                foreach (var callToAction in CarouselAdCallToActionForConversionComboBox.ItemsSource)
                                {
                                    if (callToAction.ToString().Replace(" ", String.Empty).Contains(_template.MarketingTemplate.CarouselAd.CallToAction))
                                    {
                                        CarouselAdCallToActionForConversionComboBox.SelectedIndex = count;
                                        break;
                                    }
                                    count++;
                                }
                                break;
                            case CampaignObjective.LeadGeneration:
                                foreach (var callToAction in CarouselAdCallToActionForLinkClicksComboBox.ItemsSource)
                                {
                                    if (callToAction.ToString().Replace(" ", String.Empty).Contains(_template.MarketingTemplate.CarouselAd.CallToAction))
                                    {
                                        CarouselAdCallToActionForLinkClicksComboBox.SelectedIndex = count;
                                        break;
                                    }
                                    count++;
                                }
                                break;
                        }
                    }

                    count = 0;
                    // The slideshow search works the same way, but only Conversions and
                    // LeadGeneration have slideshow combos here.
                    if (_template.MarketingTemplate.SlideshowAd?.CallToAction != null)
                    {
                        switch (_template.MarketingTemplate.Objective)
                        {
                            case CampaignObjective.Conversions:
                                foreach (var callToAction in SlideshowAdCallToActionForConversionComboBox.ItemsSource)
                                {
                                    if (callToAction.ToString().Replace(" ", String.Empty).Contains(_template.MarketingTemplate.SlideshowAd.CallToAction))
                                    {
                                        SlideshowAdCallToActionForConversionComboBox.SelectedIndex = count;
                                        break;
                                    }
                                    count++;
                                }
                                break;
                            case CampaignObjective.LeadGeneration:
                                foreach (var callToAction in SlideshowAdCallToActionForLinkClicksComboBox.ItemsSource)
                                {
                                    if (callToAction.ToString().Replace(" ", String.Empty).Contains(_template.MarketingTemplate.SlideshowAd.CallToAction))
                                    {
                                        SlideshowAdCallToActionForLinkClicksComboBox.SelectedIndex = count;
                                        break;
                                    }
                                    count++;
                                }
                                break;
                        }
                    }
                    // Clearing _correctCallToAction limits this correction to a single pass;
                    // setting _dontRaisePropertyChanged makes the block below save the offer.
                    _correctCallToAction = false;
                    _dontRaisePropertyChanged = true;
                }

                // Runs for saved offers, and after any call-to-action correction; the flag is
                // reset at the end so later loads start clear.
                if (_dontRaisePropertyChanged)
                {
                    //Allways save the settings once loaded to keep them as default
                    //Used to keep the correct state when using Ad settings and/or using
                    //holdingExisting ad settings.
                    _template.AssociatedOffer.PersistanceState = ePersistanceState.Edited;
                    // The offer is marked Edited before its save status is propagated, so the
                    // propagated state is Edited.
                    _template.AssociatedOffer.PropogateSaveStatus();
                    _dontRaisePropertyChanged = false;
                }
            }
            catch (Exception exception)
            {
                // Any failure, including ones rethrown by helpers, becomes one
                // designer-initialization exception holding the original as its cause.
                throw FacebookPelneRexException.FailedToInitializeTheFacebookMarketingOfferDesigner(exception);
            }
            finally
            {
                // Clears any cursor override on success or failure, so the busy cursor cannot stay
                // on screen.
                Mouse.OverrideCursor = null;
            }
        }
    }
}
