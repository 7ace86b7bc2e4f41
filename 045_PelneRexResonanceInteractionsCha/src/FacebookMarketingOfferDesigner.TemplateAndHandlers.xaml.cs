/*
 * Keeps a Facebook app-ad offer template and the designer's controls in step. When a new template
 * arrives, handlers on the old template's sub-objects are detached, the Facebook marketing
 * channels are read from the current session, and handlers are attached to the new template. The
 * controls are then filled from saved settings, or set to defaults for a new offer. A loaded offer
 * is reset to Unchanged afterwards, so filling the controls does not leave it marked as edited.
 * Checked handlers write radio choices back to the template, and PropertyChanged handlers send
 * sub-object edits to validation and edit tracking.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public partial class FacebookMarketingOfferDesigner : OfferDesignerBase
    {
        /// <summary>
        /// Receives the previous template and works in a fixed order: detach old handlers, attach
        /// new ones, fill the controls, match the calls to action, then reset the save state. Any
        /// exception is wrapped in one designer-initialization exception, and the wait cursor is
        /// cleared in every case.
        /// </summary>
        protected override void OnOfferTemplateChanged(IOfferTemplate oldValue)
        {
            try
            {
                // Detaching only while _eventsRegistered is true avoids removing handlers that
                // were never added. The flag is set at the end of the attach step below and
                // cleared here, so each template is detached at most once.
                if (oldValue is FacebookAppAdTemplate old && _eventsRegistered)
                {
                    if (old.Campaign != null)
                    {
                        old.Campaign.PropertyChanged -= Campaign_PropertyChanged;
                    }
                    if (old.AdSet != null)
                    {
                        old.AdSet.PropertyChanged -= AdSet_PropertyChanged;
                    }
                    // AdPlacement is unsubscribed without a null check, so the old template must
                    // carry one. A null here throws, and the exception is wrapped like any other
                    // loading failure.
                    old.AdPlacement.PropertyChanged -= AdPlacement_PropertyChanged;
                    if (old.CarouselAd?.AdPlacement != null)
                    {
                        old.CarouselAd.AdPlacement.PropertyChanged -= CarouselAdPlacement_PropertyChanged;
                    }
                    if (old.SlideshowAd?.AdPlacement != null)
                    {
                        old.SlideshowAd.AdPlacement.PropertyChanged -= SlideshowAdPlacement_PropertyChanged;
                    }
                    if (old.Event != null)
                    {
                        old.Event.PropertyChanged -= Event_PropertyChanged;
                    }
                    if (old.Offer != null)
                    {
                        old.Offer.PropertyChanged -= Offer_PropertyChanged;
                    }
                    if (old.PagePost != null)
                    {
                        old.PagePost.PropertyChanged -= PagePost_PropertyChanged;
                    }
                    if (old.CarouselAd != null)
                    {
                        old.CarouselAd.PropertyChanged -= CarouselAd_PropertyChanged;
                    }
                    if (old.SlideshowAd != null)
                    {
                        old.SlideshowAd.PropertyChanged -= SlideshowAd_PropertyChanged;
                    }
                    _eventsRegistered = false;
                }

                // Only a FacebookAppAdTemplate is loaded into the controls. It is kept in
                // _appAdTemplate, which the Checked handlers and the channel button handler read.
                if (OfferTemplate is FacebookAppAdTemplate ofrTmp)
                {
                    _appAdTemplate = ofrTmp;
                    //Hack to get PropertyChanged() to not cause an issue with commited = true on first pass;
                    if (_appAdTemplate.UseExistingCampaign)
                    {
                        // Set only when the saved template uses an existing campaign, which is
                        // exactly when the existing-campaign radio button is checked further down;
                        // the ad set flag below follows the same rule.
                        _dontRaiseExistingCampaignPropertyChanged = true;
                    }
                    if (_appAdTemplate.UseExistingAdSet)
                    {
                        _dontRaiseExistingAdSetPropertyChanged = true;
                    }
                    // Raised before any selection is pushed into the controls and not cleared
                    // anywhere in this method.
                    _ignoreEndDateSelectionChanged = true;
                    var isNewOffer = false;
                    // A template counts as new only when its associated offer is still named New
                    // Offer. The comparison is case-insensitive with invariant culture, so "new
                    // offer" also counts. AssociatedOffer must be non-null at this point.
                    if (string.Equals(_appAdTemplate.AssociatedOffer.Name, "New Offer", StringComparison.InvariantCultureIgnoreCase))
                    {
                        isNewOffer = true;
                    }
                    else
                    {
                        // For a loaded offer this arms the save-state step at the end of the
                        // method, which marks the offer Unchanged once the controls have been
                        // filled.
                        _dontRaisePropertyChanged = true;
                    }

                    // The wait cursor covers the session lookup and the filling of controls; the
                    // finally block clears it even when loading throws.
                    Mouse.OverrideCursor = Cursors.Wait;
                    //Facebook Channels//////////////////////////////////
                    PelneRex.Resonance.Process.Interactions.Channels.Channels channelCollection = (PelneRex.Resonance.Process.Interactions.Channels.Channels)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(PelneRex.Resonance.Process.Interactions.Channels.Channels), false);
                    // The channel list is fetched afresh on every template change, and the saved
                    // channel is later matched against this list by ID.
                    FacebookMarketingChannels = channelCollection.GetChannels<ChannelFacebookMarketing>(false);
                    // Campaign, AdSet and AdPlacement are subscribed without null checks, so any
                    // template reaching this point must have all three.
                    _appAdTemplate.Campaign.PropertyChanged += Campaign_PropertyChanged;
                    _appAdTemplate.AdSet.PropertyChanged += AdSet_PropertyChanged;
                    _appAdTemplate.AdPlacement.PropertyChanged += AdPlacement_PropertyChanged;
                    if (_appAdTemplate.CarouselAd?.AdPlacement != null)
                    {
                        _appAdTemplate.CarouselAd.AdPlacement.PropertyChanged += CarouselAdPlacement_PropertyChanged;
                        _appAdTemplate.CarouselAd.PropertyChanged += CarouselAd_PropertyChanged;
                    }
                    if (_appAdTemplate.SlideshowAd != null)
                    {
                        _appAdTemplate.SlideshowAd.PropertyChanged += SlideshowAd_PropertyChanged;
                    }
                    if (_appAdTemplate.SlideshowAd?.AdPlacement != null)
                    {
                        _appAdTemplate.SlideshowAd.AdPlacement.PropertyChanged += SlideshowAdPlacement_PropertyChanged;
                    }
                    // Lets the next template change detach these handlers.
                    _eventsRegistered = true;
                    // WPF groups radio buttons by GroupName across the whole visual root, so a
                    // fixed name would join these buttons with those of any other designer under
                    // the same root. One fresh GUID per template keeps four groups private to this
                    // instance: campaign choice (rbGC), ad set choice (rbGAs), ad type (rbGAd) and
                    // carousel media (rbGCAM).
                    Guid groupId = Guid.NewGuid();
                    RbNewCampaign.GroupName = "rbGC" + groupId;
                    RbExistingCampaign.GroupName = "rbGC" + groupId;
                    RbNewAdSet.GroupName = "rbGAs" + groupId;
                    RbExistingAdSet.GroupName = "rbGAs" + groupId;
                    RbStandardAd.GroupName = "rbGAd" + groupId;
                    RbCarouselAd.GroupName = "rbGAd" + groupId;
                    RbSlideshowAd.GroupName = "rbGAd" + groupId;
                    RbImageCarousel.GroupName = "rbGCAM" + groupId;
                    RbVideoCarousel.GroupName = "rbGCAM" + groupId;

                    // These lists become the item sources that the event, offer and page post
                    // combo boxes are filled from below.
                    Events = _appAdTemplate.Events;
                    Offers = _appAdTemplate.Offers;
                    PagePosts = _appAdTemplate.PagePosts;

                    // Each index must match the combo box's item order: the three categories sit
                    // at 0 to 2 and None sits at 3. Any other enum value leaves the current
                    // selection as it was.
                    switch (_appAdTemplate.SpecialCategory)
                    {
                        case SpecialAdCategory.None:
                            SpecialAdCategoryComboBox.SelectedIndex = 3;
                            break;
                        case SpecialAdCategory.Employment:
                            SpecialAdCategoryComboBox.SelectedIndex = 0;
                            break;
                        case SpecialAdCategory.Housing:
                            SpecialAdCategoryComboBox.SelectedIndex = 1;
                            break;
                        case SpecialAdCategory.Credit:
                            SpecialAdCategoryComboBox.SelectedIndex = 2;
                            break;
                    }

                    if (!isNewOffer) //if not new then loading previous selections
                    {
                        // _updateConditionalPageFiles is false when loading and true for a new
                        // offer. _correctCallToAction arms the call-to-action matching that
                        // follows this branch.
                        _updateConditionalPageFiles = false;
                        _correctCallToAction = true;
                        if (_appAdTemplate.FacebookMarketingChannel != null)
                        {
                            // The channel property gets the instance from the freshly loaded list
                            // that has the same ID, not the saved copy. When nothing matches, it
                            // is left as it was.
                            foreach (var ch in FacebookMarketingChannels)
                            {
                                if (ch.ID == _appAdTemplate.FacebookMarketingChannel.ID)
                                {
                                    FacebookMarketingChannel = ch;
                                    break;
                                }
                            }
                            // The combo box is matched by Name rather than ID, with the index
                            // counted by hand. Every item must be a ChannelFacebookMarketing or
                            // the cast throws. Without a match the selection stays unchanged.
                            var i = 0;
                            foreach (var c in ChannelsComboBox.Items)
                            {
                                if (((ChannelFacebookMarketing)c).Name == _appAdTemplate.FacebookMarketingChannel.Name)
                                {
                                    ChannelsComboBox.SelectedIndex = i;
                                    break;
                                }
                                i++;
                            }
                        }

                        //Campaign Settings////////////////////////////////////
                        if (_appAdTemplate.Objective == CampaignObjective.CampaignObjectiveNone)
                        {
                            // Each objective maps to a fixed ObjectiveComboBox position, from 0
                            // for no objective up to 9 for video views. An objective outside these
                            // ten leaves the selection as it was.
                            ObjectiveComboBox.SelectedIndex = 0;
                        }
                        else if (_appAdTemplate.Objective == CampaignObjective.CampaignObjectiveProductCatalogSales)
                        {
                            ObjectiveComboBox.SelectedIndex = 1;
                        }
                        else if (_appAdTemplate.Objective == CampaignObjective.Conversions)
                        {
                            ObjectiveComboBox.SelectedIndex = 2;
                            // Conversions also restores the standard event type, at positions 0 to
                            // 8 in the order tested here. An unlisted type leaves
                            // CustomEventTypeComboBox alone.
                            if (_appAdTemplate.ConversionCustomEventType == StandardEventBasedConversion.COMPLETE_REGISTRATION)
                            {
                                CustomEventTypeComboBox.SelectedIndex = 0;
                            }
                            else if (_appAdTemplate.ConversionCustomEventType == StandardEventBasedConversion.ADD_TO_CART)
                            {
                                CustomEventTypeComboBox.SelectedIndex = 1;
                            }
                            else if (_appAdTemplate.ConversionCustomEventType == StandardEventBasedConversion.ADD_TO_WISHLIST)
                            {
                                CustomEventTypeComboBox.SelectedIndex = 2;
                            }
                            else if (_appAdTemplate.ConversionCustomEventType == StandardEventBasedConversion.INITIATED_CHECKOUT)
                            {
                                CustomEventTypeComboBox.SelectedIndex = 3;
                            }
                            else if (_appAdTemplate.ConversionCustomEventType == StandardEventBasedConversion.ADD_PAYMENT_INFO)
                            {
                                CustomEventTypeComboBox.SelectedIndex = 4;
                            }
                            else if (_appAdTemplate.ConversionCustomEventType == StandardEventBasedConversion.PURCHASE)
                            {
                                CustomEventTypeComboBox.SelectedIndex = 5;
                            }
                            else if (_appAdTemplate.ConversionCustomEventType == StandardEventBasedConversion.LEAD)
                            {
                                CustomEventTypeComboBox.SelectedIndex = 6;
                            }
                            else if (_appAdTemplate.ConversionCustomEventType == StandardEventBasedConversion.SEARCH)
                            {
                                CustomEventTypeComboBox.SelectedIndex = 7;
                            }
                            else if (_appAdTemplate.ConversionCustomEventType == StandardEventBasedConversion.CONTENT_VIEW)
                            {
                                CustomEventTypeComboBox.SelectedIndex = 8;
                            }
                        }
                        else if (_appAdTemplate.Objective == CampaignObjective.EventResponses)
                        {
                            ObjectiveComboBox.SelectedIndex = 3;
                            // The saved ID is read before the item source is set, so Event must be
                            // non-null for this objective. The combo box is then filled from
                            // Events, and the first item with the same EventID is selected. For
                            // example, if that is the third item, i stops at 2.
                            var temp = _appAdTemplate.Event.EventID;
                            EventComboBox.ItemsSource = Events;
                            var i = 0;
                            foreach (var e in EventComboBox.Items)
                            {
                                if (((Event)e).EventID == temp)
                                {
                                    EventComboBox.SelectedIndex = i;
                                    break;
                                }
                                i++;
                            }
                        }
                        else if (_appAdTemplate.Objective == CampaignObjective.LinkClicks)
                        {
                            ObjectiveComboBox.SelectedIndex = 4;
                        }
                        else if (_appAdTemplate.Objective == CampaignObjective.OfferClaims)
                        {
                            ObjectiveComboBox.SelectedIndex = 5;
                            // Same lookup as for events, matched on OfferID; Offer must be
                            // non-null for this objective.
                            var temp = _appAdTemplate.Offer.OfferID;
                            OfferComboBox.ItemsSource = Offers;
                            var i = 0;
                            foreach (var o in OfferComboBox.Items)
                            {
                                if (((Offer)o).OfferID == temp)
                                {
                                    OfferComboBox.SelectedIndex = i;
                                    break;
                                }
                                i++;
                            }
                        }
                        else if (_appAdTemplate.Objective == CampaignObjective.PageLikes)
                        {
                            ObjectiveComboBox.SelectedIndex = 6;
                        }
                        else if (_appAdTemplate.Objective == CampaignObjective.PostEngagement)
                        {
                            ObjectiveComboBox.SelectedIndex = 7;
                            // Same lookup again, matched on PagePostID; PagePost must be non-null
                            // for this objective.
                            var temp = _appAdTemplate.PagePost.PagePostID;
                            PagePostsComboBox.ItemsSource = PagePosts;
                            var i = 0;
                            foreach (var p in PagePostsComboBox.Items)
                            {
                                if (((PagePost)p).PagePostID == temp)
                                {
                                    PagePostsComboBox.SelectedIndex = i;
                                    break;
                                }
                                i++;
                            }
                        }
                        else if (_appAdTemplate.Objective == CampaignObjective.AppInstalls)
                        {
                            ObjectiveComboBox.SelectedIndex = 8;
                        }
                        else if (_appAdTemplate.Objective == CampaignObjective.VideoViews)
                        {
                            ObjectiveComboBox.SelectedIndex = 9;
                        }

                        if (_appAdTemplate.UseExistingCampaign)
                        {
                            // The radio button and _syncSelectedExistingCampaign both follow
                            // UseExistingCampaign, so the flag is true exactly when the
                            // existing-campaign option is shown as chosen.
                            RbExistingCampaign.IsChecked = true;
                            _syncSelectedExistingCampaign = true;
                        }
                        else
                        {
                            RbNewCampaign.IsChecked = true;
                            _syncSelectedExistingCampaign = false;
                        }
                        //AdSet Settings/////////////////////////////////////////////
                        if (_appAdTemplate.UseExistingAdSet)
                        {
                            // Same pairing for the ad set: _syncSelectedExistingAdSet is true only
                            // when the existing-ad-set button is checked.
                            RbExistingAdSet.IsChecked = true;
                            _syncSelectedExistingAdSet = true;
                        }
                        else
                        {
                            RbNewAdSet.IsChecked = true;
                            _syncSelectedExistingAdSet = false;
                        }
                        // IsMobile is true only for a template with no campaign objective.
                        IsMobile = _appAdTemplate.Objective == CampaignObjective.CampaignObjectiveNone ? true : false;
                        // All checks both platform boxes, while Android or iOS checks just one.
                        // Any other value leaves both boxes as they were.
                        switch (_appAdTemplate.AdSet.MobilePlatform)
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
                        switch (_appAdTemplate.AdSet.Gender)
                        {
                            case ReachGender.All:
                                RbGAll.IsChecked = true;
                                break;
                            case ReachGender.Women:
                                RbGMen.IsChecked = true;
                                break;
                            case ReachGender.Men:
                                RbGWomen.IsChecked = true;
                                break;
                        }
                        // Daily and Lifetime each check their own radio button; any other budget
                        // type checks neither.
                        if (_appAdTemplate.AdSet.BudgetType == BudgetType.Daily)
                        {
                            RbBudgetDaily.IsChecked = true;
                        }
                        else if (_appAdTemplate.AdSet.BudgetType == BudgetType.Lifetime)
                        {
                            RbBudgetLifetime.IsChecked = true;
                        }

                        // Set ad type checkbox
                        if (_appAdTemplate.UseCarouselAd)
                        {
                            // Carousel is tested before slideshow, so a template with both flags
                            // set shows as carousel, and one with neither falls back to standard.
                            // Within carousel, UseVideo picks the video or image media button.
                            RbCarouselAd.IsChecked = true;
                            if (_appAdTemplate.CarouselAd.UseVideo)
                            {
                                RbVideoCarousel.IsChecked = true;
                            }
                            else
                            {
                                RbImageCarousel.IsChecked = true;
                            }
                        }
                        else if (_appAdTemplate.UseSlideshowAd)
                        {
                            RbSlideshowAd.IsChecked = true;
                        }
                        else
                        {
                            RbStandardAd.IsChecked = true;
                        }
                    }
                    else //if is new offer
                    {
                        // New-offer defaults are new campaign, new ad set, standard ad and image
                        // carousel, with IsMobile on. This branch leaves _correctCallToAction and
                        // _dontRaisePropertyChanged untouched.
                        IsMobile = true;
                        _updateConditionalPageFiles = true;
                        RbNewCampaign.IsChecked = true;
                        RbNewAdSet.IsChecked = true;
                        RbStandardAd.IsChecked = true;
                        RbImageCarousel.IsChecked = true;
                    }
                }
                // The saved call to action is matched by text: each item's ToString is tested for
                // containing the saved type's string, and the first hit wins. If the saved type
                // matches the second item, i is 1 when the loop breaks. With no hit the selection
                // is unchanged. ItemsSource must be non-null here.
                if (_correctCallToAction)
                {
                    int i = 0;
                    foreach (var c in CallToActionComboBox.ItemsSource)
                    {
                        if (c.ToString().Contains(_appAdTemplate.Campaign.CallToActionType.ToString()))
                        {
                            CallToActionComboBox.SelectedIndex = i;
                            break;
                        }
                        else
                        {
                            i++;
                        }
                    }

                    // i is reset before each ad-specific loop so that every index counts from that
                    // combo box's first item. Each loop runs only when the matching ad exists and
                    // its string CallToAction is set.
                    i = 0;
                    if (_appAdTemplate.CarouselAd?.CallToAction != null)
                    {
                        foreach (var c in CarouselAdCallToActionComboBox.ItemsSource)
                        {
                            if (c.ToString().Contains(_appAdTemplate.CarouselAd.CallToAction))
                            {
                                CarouselAdCallToActionComboBox.SelectedIndex = i;
                                break;
                            }
                            else
                            {
                                i++;
                            }
                        }
                    }
                    i = 0;
                    if (_appAdTemplate.SlideshowAd?.CallToAction != null)
                    {
                        foreach (var c in SlideshowAdCallToActionComboBox.ItemsSource)
                        {
                            if (c.ToString().Contains(_appAdTemplate.SlideshowAd.CallToAction))
                            {
                                SlideshowAdCallToActionComboBox.SelectedIndex = i;
                                break;
                            }
                            else
                            {
                                i++;
                            }
                        }
                    }

                    // Clearing the flag limits matching to the pass that loaded an offer. Setting
                    // _dontRaisePropertyChanged makes the save-state reset below run even if it
                    // was not armed earlier.
                    _correctCallToAction = false;
                    _dontRaisePropertyChanged = true;
                }

                // Marking the associated offer Unchanged and propagating that save status clears
                // any modified state raised while the controls were filled. The flag is then
                // cleared so that later passes start unarmed.
                if (_dontRaisePropertyChanged)
                {
                    _appAdTemplate.AssociatedOffer.PersistanceState = ePersistanceState.Unchanged;
                    _appAdTemplate.AssociatedOffer.PropogateSaveStatus();
                    _dontRaisePropertyChanged = false;
                }
            }
            catch (Exception ex)
            {
                // Any loading failure, including a null sub-object or a failed cast, surfaces as
                // this single designer-initialization exception, with the original attached.
                throw FacebookPelneRexException.FailedToInitializeTheFacebookMarketingOfferDesigner(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Sets IsBusy and the overlay text, then hands the background worker an object array
        /// holding the template and a mode string.
        /// </summary>
        private void FacebookChannelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                IsBusy = true;
                CampaignWaitOverlay.Text = PelneRex.Plugins.Globalization.Shared.RetrievingPages;
                // BackgroundWorker.RunWorkerAsync throws while the worker is already running, so a
                // click during a fetch returns here without queuing another.
                if (_facebookBackgroundWorker.IsBusy)
                {
                    return;
                }
                object[] passdata;

                passdata = new object[2];
                passdata[0] = _appAdTemplate;
                passdata[1] = "channel";

                _facebookBackgroundWorker.RunWorkerAsync(passdata);
                // A second request, with mode "campaign", is built only for templates that use an
                // existing campaign and have both a channel and a page chosen.
                if (_appAdTemplate.UseExistingCampaign)
                {
                    if (_appAdTemplate.FacebookMarketingChannel != null && _appAdTemplate.FacebookPage != null)
                    {
                        IsBusy = true;
                        CampaignWaitOverlay.Text = PelneRex.Plugins.Globalization.Shared.RetrievingCampaigns;
                        if (_facebookBackgroundWorker.IsBusy)
                        {
                            return;
                        }
                        passdata = new object[2];
                        passdata[0] = _appAdTemplate;
                        passdata[1] = "campaign";

                        _facebookBackgroundWorker.RunWorkerAsync(passdata);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported through the UI exception handler under "UI Policy" instead
                // of escaping the click handler.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Checked handlers like this one can fire while the window is being built, before any
        /// template is assigned, hence the null check on _appAdTemplate. The same try/catch
        /// reporting is used by every handler below.
        /// </summary>
        private void rbGAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_appAdTemplate != null)
                {
                    _appAdTemplate.AdSet.Gender = ReachGender.All;
                }
            }
            catch (Exception ex1)
            {
                AppMessageExceptionHandler.HandleUIException(ex1, "UI Policy");
            }
        }

        private void rbGMen_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_appAdTemplate != null)
                {
                    _appAdTemplate.AdSet.Gender = ReachGender.Women;
                }
            }
            catch (Exception ex1)
            {
                AppMessageExceptionHandler.HandleUIException(ex1, "UI Policy");
            }
        }

        private void rbGWomen_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_appAdTemplate != null)
                {
                    _appAdTemplate.AdSet.Gender = ReachGender.Men;
                }
            }
            catch (Exception ex1)
            {
                AppMessageExceptionHandler.HandleUIException(ex1, "UI Policy");
            }
        }

        /// <summary>
        /// Each budget radio button stores its type in AdSet.BudgetType; with no template loaded
        /// the handler does nothing.
        /// </summary>
        private void rbBudgetDaily_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_appAdTemplate != null)
                {
                    _appAdTemplate.AdSet.BudgetType = BudgetType.Daily;
                }
            }
            catch (Exception ex1)
            {
                AppMessageExceptionHandler.HandleUIException(ex1, "UI Policy");
            }
        }

        private void rbBudgetLifetime_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_appAdTemplate != null)
                {
                    _appAdTemplate.AdSet.BudgetType = BudgetType.Lifetime;
                }
            }
            catch (Exception ex1)
            {
                AppMessageExceptionHandler.HandleUIException(ex1, "UI Policy");
            }
        }

        /// <summary>
        /// Clearing both ad-type flags makes the template a standard ad, and only the standard ad
        /// grid is shown. The grid check is separate from the template check because the grids may
        /// not exist yet when this fires during loading, while the template can be null on its own.
        /// </summary>
        private void rbStandardAd_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_appAdTemplate != null)
                {
                    _appAdTemplate.UseCarouselAd = false;
                    _appAdTemplate.UseSlideshowAd = false;
                }

                if (StandardAdGrid != null && CarouselAdGrid != null && SlideshowAdGrid != null)
                {
                    StandardAdGrid.Visibility = Visibility.Visible;
                    CarouselAdGrid.Visibility = Visibility.Collapsed;
                    SlideshowAdGrid.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex1)
            {
                AppMessageExceptionHandler.HandleUIException(ex1, "UI Policy");
            }
        }

        /// <summary>
        /// Sets the carousel flag and clears the slideshow flag, so at most one is ever set by
        /// these handlers. Only the carousel grid stays visible.
        /// </summary>
        private void rbCarouselAd_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_appAdTemplate != null)
                {
                    _appAdTemplate.UseCarouselAd = true;
                    _appAdTemplate.UseSlideshowAd = false;
                }
                
                if (StandardAdGrid != null && CarouselAdGrid != null && SlideshowAdGrid != null)
                {
                    StandardAdGrid.Visibility = Visibility.Collapsed;
                    CarouselAdGrid.Visibility = Visibility.Visible;
                    SlideshowAdGrid.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex1)
            {
                AppMessageExceptionHandler.HandleUIException(ex1, "UI Policy");
            }
        }

        /// <summary>
        /// Mirror of the carousel handler: slideshow on, carousel off, and only the slideshow grid
        /// visible.
        /// </summary>
        private void rbSlideshowAd_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_appAdTemplate != null)
                {
                    _appAdTemplate.UseCarouselAd = false;
                    _appAdTemplate.UseSlideshowAd = true;
                }

                if (StandardAdGrid != null && CarouselAdGrid != null && SlideshowAdGrid != null)
                {
                    StandardAdGrid.Visibility = Visibility.Collapsed;
                    CarouselAdGrid.Visibility = Visibility.Collapsed;
                    SlideshowAdGrid.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex1)
            {
                AppMessageExceptionHandler.HandleUIException(ex1, "UI Policy");
            }
        }
        
        /// <summary>
        /// The media choice is stored on CarouselAd.UseVideo. When the template or its carousel ad
        /// is absent, nothing happens.
        /// </summary>
        private void rbImageCarousel_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_appAdTemplate?.CarouselAd != null)
                {
                    _appAdTemplate.CarouselAd.UseVideo = false;
                }
            }
            catch (Exception ex1)
            {
                AppMessageExceptionHandler.HandleUIException(ex1, "UI Policy");
            }
        }

        /// <summary>
        /// Same null guard as the image handler, storing true instead.
        /// </summary>
        private void rbVideoCarousel_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_appAdTemplate?.CarouselAd != null)
                {
                    _appAdTemplate.CarouselAd.UseVideo = true;
                }
            }
            catch (Exception ex1)
            {
                AppMessageExceptionHandler.HandleUIException(ex1, "UI Policy");
            }
        }
        
        /// <summary>
        /// Each sub-object change first re-validates the whole template, then reports an edit
        /// tagged with that sub-object's section name, here "Campaign". Going through OfferTemplate
        /// means the handler acts on whichever template is current.
        /// </summary>
        private void Campaign_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OfferTemplate.ValidationStateChanged();
            OfferTemplate.PropogateEditStatus("Campaign");
        }
        
        private void AdSet_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OfferTemplate.ValidationStateChanged();
            OfferTemplate.PropogateEditStatus("AdSet");
        }
        
        private void AdPlacement_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OfferTemplate.ValidationStateChanged();
            OfferTemplate.PropogateEditStatus("AdPlacement");
        }

        /// <summary>
        /// Carousel and slideshow placements use dotted names, so their edits stay distinct from
        /// the template's own "AdPlacement".
        /// </summary>
        private void CarouselAdPlacement_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OfferTemplate.ValidationStateChanged();
            OfferTemplate.PropogateEditStatus("Carousel.AdPlacement");
        }

        private void SlideshowAdPlacement_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OfferTemplate.ValidationStateChanged();
            OfferTemplate.PropogateEditStatus("Slideshow.AdPlacement");
        }

        /// <summary>
        /// Edits to the selected event are tagged "Event".
        /// </summary>
        private void Event_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OfferTemplate.ValidationStateChanged();
            OfferTemplate.PropogateEditStatus("Event");
        }

        /// <summary>
        /// Edits to the selected offer are tagged "Offer".
        /// </summary>
        private void Offer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OfferTemplate.ValidationStateChanged();
            OfferTemplate.PropogateEditStatus("Offer");
        }

        /// <summary>
        /// Edits to the selected page post are tagged "PagePost".
        /// </summary>
        private void PagePost_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OfferTemplate.ValidationStateChanged();
            OfferTemplate.PropogateEditStatus("PagePost");
        }
    }
}
