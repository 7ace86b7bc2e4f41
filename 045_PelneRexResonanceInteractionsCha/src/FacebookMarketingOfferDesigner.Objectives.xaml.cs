/*
 * Applies the campaign objective chosen in the designer's objective combo box to the shared
 * _appAdTemplate and to the on-screen layout. ComboBox_SelectionChanged writes the objective and
 * any fixed bidding values into the template, rebinds call-to-action lists and sets the visibility
 * of every objective-dependent control. For Event Responses, Offer Claims and Post Engagement it
 * also moves the property-changed subscriptions and may start the matching load. It then requests
 * existing campaigns on the shared _facebookBackgroundWorker, and hands off to
 * LoadCampaignsAfterWorker when the worker is already running. Last, it unchecks placement
 * checkboxes the new layout collapsed, which works only because every case finishes setting
 * visibility before that pass reads it.
 */
#nullable disable

using System;
using System.ComponentModel;
using System.Windows;
using static PelneRex.Plugins.Globalization.Shared;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Resonance.ClientFramework.OfferDesigner.Strategies;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using PelneRex.Plugins.Exceptions;
using Newtonsoft.Json;
using System.Windows.Controls;
using Telerik.Windows.Controls.ListView;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public partial class FacebookMarketingOfferDesigner : OfferDesignerBase
    {
        /// <summary>
        /// Reconfigures the designer whenever the campaign objective changes. Each case sets the
        /// template's objective, chooses the call-to-action lists, and shows or hides the matching
        /// fields. After the switch, any placement checkbox left collapsed is cleared, so the
        /// template never keeps a placement the chosen objective does not offer.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Everything from the null check to the placement clearing sits inside this try. An
            // exception thrown partway through a case skips the rest of that case, the campaign
            // request and the clearing pass, and control goes straight to the catch block at the
            // end.
            try
            {
                // The combo box can fire before the template is assigned, for example while the
                // XAML is still loading. Nothing below can run without a template, so the handler
                // exits early.
                if (_appAdTemplate == null)
                    return;

                // Objective listeners are notified before the switch runs. Anything bound to
                // Objective therefore re-reads it while the controls still show the previous
                // layout.
                RaisePropertyChanged(nameof(Objective));
                // The cases match the combo box's displayed text exactly. If a label is renamed in
                // XAML, its case will silently stop matching, and only the shared steps after the
                // switch will run.
                switch (ObjectiveComboBox.SelectedValue.ToString())
                {
                    // App Installs is the only objective that sets IsMobile to true. It also hides
                    // every standard-ad placement checkbox while leaving the carousel and
                    // slideshow placements visible.
                    case "App Installs":
                        // Each case writes Objective to the template before it touches any
                        // control. The clearing pass after the switch reads
                        // _appAdTemplate.Objective for its Link Clicks test, so it always sees the
                        // objective chosen in this call and not the previous one.
                        _appAdTemplate.Objective = CampaignObjective.AppInstalls;

                        // The slideshow call-to-action list is not rebound here, because the
                        // slideshow call-to-action controls are collapsed for this objective.
                        CallToActionComboBox.ItemsSource = CallToActionTypesForAppInstalls;
                        // Only the standard and carousel boxes get the App Installs list.
                        // Conversions and Link Clicks rebind all three boxes, and Video Views
                        // rebinds standard and carousel. Each objective that shows a
                        // call-to-action box therefore assigns that box's list itself and does not
                        // rely on what an earlier objective left.
                        CarouselAdCallToActionComboBox.ItemsSource = CallToActionTypesForAppInstalls;

                        // Call-to-action controls are visible only for App Installs, Conversions,
                        // Link Clicks and Video Views. The other six objectives collapse them
                        // without assigning ItemsSource. The last list bound therefore stays
                        // attached to each box while it is hidden, and is still there if the box
                        // is shown again.
                        TextBlockCta.Visibility = Visibility.Visible;
                        CallToActionComboBox.Visibility = Visibility.Visible;

                        // The carousel pair is visible for exactly the four objectives that show
                        // the standard pair. The slideshow pair is narrower: only Conversions and
                        // Link Clicks make it visible, because App Installs and Video Views
                        // collapse it.
                        TextBlockCarouselAdCta.Visibility = Visibility.Visible;
                        CarouselAdCallToActionComboBox.Visibility = Visibility.Visible;

                        TextBlockSlideshowAdCta.Visibility = Visibility.Collapsed;
                        SlideshowAdCallToActionComboBox.Visibility = Visibility.Collapsed;

                        // The store URL row is visible for App Installs, Brand Awareness,
                        // Conversions, Link Clicks, Reach and Video Views. It is collapsed for
                        // Event Responses, Offer Claims, Page Likes and Post Engagement. Every
                        // case sets it, so it never carries over from the previous objective.
                        StoreUrlTextBlock.Visibility = Visibility.Visible;
                        StoreUrlTextBox.Visibility = Visibility.Visible;

                        // Each of the event, offer and page-post pickers is visible for exactly
                        // one objective: Event Responses, Offer Claims and Post Engagement, in
                        // that order. Every case assigns all three pairs, so switching objectives
                        // always leaves at most one picker on screen.
                        EventsTextBlock.Visibility = Visibility.Collapsed;
                        EventComboBox.Visibility = Visibility.Collapsed;

                        OffersTextBlock.Visibility = Visibility.Collapsed;
                        OfferComboBox.Visibility = Visibility.Collapsed;

                        PagePostsTextBlock.Visibility = Visibility.Collapsed;
                        PagePostsComboBox.Visibility = Visibility.Collapsed;

                        // Link Clicks is the only objective with the opposite grid settings: title
                        // grid visible and placement grid collapsed. The placement checkboxes are
                        // still set one by one in every case. The clearing pass after the switch
                        // tests each checkbox's own Visibility and never looks at ADPlacementGrid.
                        ADTitleGrid.Visibility = Visibility.Collapsed;
                        ADPlacementGrid.Visibility = Visibility.Visible;
                        ADCreativeDetailsGrid.Visibility = Visibility.Visible;

                        // Image and video are offered side by side, with the "or" text between
                        // them. Event Responses and Post Engagement do not assign the Visibility
                        // of these six controls at all, so for those objectives they keep whatever
                        // visibility the previous objective gave them.
                        TextBlockDisplay.Visibility = Visibility.Visible;
                        ImageChooserControl.Visibility = Visibility.Visible;
                        TextBlockOr.Visibility = Visibility.Visible;
                        VideoFileTextBox.Visibility = Visibility.Visible;
                        TextBlockVideoName.Visibility = Visibility.Visible;
                        TextBoxVideoName.Visibility = Visibility.Visible;

                        // Pixel ID and custom event type are shown only for Conversions. Every
                        // case assigns all four controls, so leaving Conversions for any other
                        // objective hides them again.
                        PixelIdTextBlock.Visibility = Visibility.Collapsed;
                        PixelIdTextBox.Visibility = Visibility.Collapsed;
                        CustomEventTypeTextBlock.Visibility = Visibility.Collapsed;
                        CustomEventTypeComboBox.Visibility = Visibility.Collapsed;

                        // The post-on-wall options for standard and carousel ads are visible only
                        // for App Installs, Link Clicks and Video Views. The other seven
                        // objectives collapse both.
                        StandardPostOnWall.Visibility = Visibility.Visible;
                        CarouselPostOnWall.Visibility = Visibility.Visible;

                        // Billing and optimization are editable for seven objectives. Brand
                        // Awareness, Offer Claims and Video Views collapse both rows after writing
                        // fixed values, so for those objectives the user sees neither the value
                        // nor a way to change it.
                        BillingEventTextBlock.Visibility = Visibility.Visible;
                        BillingEventComboBox.Visibility = Visibility.Visible;
                        OptimizationGoalTextBlock.Visibility = Visibility.Visible;
                        OptimizationGoalComboBox.Visibility = Visibility.Visible;
                        FrequencyCapTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapImpressionTextBox.Visibility = Visibility.Collapsed;
                        FrequencyCapImpressionTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapDaysTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapDaysTextBox.Visibility = Visibility.Collapsed;

                        // Carousel and slideshow stay enabled for App Installs, Brand Awareness,
                        // Conversions, Link Clicks and Reach, and are disabled for the other five
                        // objectives. Only IsEnabled is assigned; no case changes which of the
                        // three radio buttons is checked.
                        RbStandardAd.IsEnabled = true;
                        RbCarouselAd.IsEnabled = true;
                        RbSlideshowAd.IsEnabled = true;
                        // The image chooser is enabled in every case, so no objective leaves it
                        // disabled for the next one.
                        ImageChooserControl.IsEnabled = true;
                        // IsMobile is set to true only in this case. Every other case resets it to
                        // false, so switching away from App Installs always clears it.
                        this.IsMobile = true;

                        // Every standard-ad placement is hidden for this objective. The
                        // mobile-feed placement is still forced on after the switch, because of
                        // the App Installs check there.
                        ADPlacementCheckBoxDesktopFeed.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxMobileFeed.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                        // Both placement headings are collapsed together with their checkboxes
                        // here. ADPlacementTextBlockMobile is collapsed in every case, like the
                        // carousel and slideshow mobile headings.
                        ADPlacementTextBlock.Visibility = Visibility.Collapsed;
                        ADPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxInstagramStories.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxInstagramExplore.Visibility = Visibility.Collapsed;

                        // For App Installs, the carousel and slideshow formats offer the same
                        // placements. These are desktop feed, right column, mobile feed, Instagram
                        // stream, and the Messenger, Instagram Stories and Explore boxes. Mobile
                        // external is the one placement both formats hide.
                        CarouselAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxRightColumn.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                        // Mobile external is the only collapsed carousel box among the five that
                        // the clearing pass handles. That pass therefore unchecks only
                        // CarouselAdPlacementCheckBoxMobileExternal for App Installs. Desktop
                        // feed, right column, mobile feed and Instagram stream keep the user's
                        // choices.
                        CarouselAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementTextBlock.Visibility = Visibility.Visible;
                        CarouselAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        // The carousel link row is visible for every objective except Video Views.
                        // This includes objectives that disable the carousel radio button, such as
                        // Event Responses and Offer Claims.
                        CarouselAdLinkTextBlock.Visibility = Visibility.Visible;
                        CarouselAdLinkTextBox.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;

                        // The slideshow placements match the carousel set for App Installs. After
                        // the switch, SlideshowAdPlacementCheckBoxMobileExternal is likewise the
                        // only slideshow box that is unchecked.
                        SlideshowAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxRightColumn.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementTextBlock.Visibility = Visibility.Visible;
                        SlideshowAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;
                        // Trace after this break: the clearing pass unchecks the four standard
                        // boxes collapsed above that it handles: desktop feed, Instagram stream,
                        // mobile external and right column. Mobile feed is set to checked, because
                        // it is collapsed and the selected text is "App Installs".
                        break;
                    case "Brand Awareness":
                        // Brand Awareness assigns no ItemsSource. The three call-to-action boxes
                        // keep whatever lists the last App Installs, Conversions, Link Clicks or
                        // Video Views selection bound to them.
                        _appAdTemplate.Objective = CampaignObjective.BrandAwareness;

                        // Brand Awareness pins optimization to impressions and billing to CPM.
                        // Both the combo boxes and the template are written, because the combo
                        // boxes are collapsed below and the user cannot change them.
                        OptimizationGoalComboBox.SelectedValue = OptimizationGoal.Impressions;
                        // The billing box receives a BidType value and the optimization box an
                        // OptimizationGoal value. Each box gets the member of its own enum, and
                        // both members are named Impressions.
                        BillingEventComboBox.SelectedValue = BidType.Impressions;
                        // The template is written directly as well as through the combo boxes. The
                        // saved ad set then holds these values even if no binding pushes the combo
                        // box change back.
                        _appAdTemplate.AdSet.Optimization = OptimizationGoal.Impressions;
                        // Optimization becomes Impressions here. A later switch straight to Reach
                        // therefore hides the frequency cap fields, because the Reach case tests
                        // this same property and finds it is not OptimizationGoal.Reach.
                        _appAdTemplate.AdSet.BidType = BidType.Impressions;

                        TextBlockCta.Visibility = Visibility.Collapsed;
                        CallToActionComboBox.Visibility = Visibility.Collapsed;

                        CarouselAdCallToActionComboBox.Visibility = Visibility.Collapsed;
                        TextBlockCarouselAdCta.Visibility = Visibility.Collapsed;
                        TextBlockSlideshowAdCta.Visibility = Visibility.Collapsed;
                        SlideshowAdCallToActionComboBox.Visibility = Visibility.Collapsed;

                        // Unlike its call-to-action controls, the store URL field stays visible
                        // for Brand Awareness.
                        StoreUrlTextBlock.Visibility = Visibility.Visible;
                        StoreUrlTextBox.Visibility = Visibility.Visible;

                        EventsTextBlock.Visibility = Visibility.Collapsed;
                        EventComboBox.Visibility = Visibility.Collapsed;

                        OffersTextBlock.Visibility = Visibility.Collapsed;
                        OfferComboBox.Visibility = Visibility.Collapsed;

                        PagePostsTextBlock.Visibility = Visibility.Collapsed;
                        PagePostsComboBox.Visibility = Visibility.Collapsed;

                        // The grid and media layout matches App Installs: the placement and
                        // creative details grids are visible, the title grid is hidden, and both
                        // image and video inputs are offered.
                        ADTitleGrid.Visibility = Visibility.Collapsed;
                        ADPlacementGrid.Visibility = Visibility.Visible;
                        ADCreativeDetailsGrid.Visibility = Visibility.Visible;

                        TextBlockDisplay.Visibility = Visibility.Visible;
                        ImageChooserControl.Visibility = Visibility.Visible;
                        TextBlockOr.Visibility = Visibility.Visible;
                        VideoFileTextBox.Visibility = Visibility.Visible;
                        TextBlockVideoName.Visibility = Visibility.Visible;
                        TextBoxVideoName.Visibility = Visibility.Visible;

                        PixelIdTextBlock.Visibility = Visibility.Collapsed;
                        PixelIdTextBox.Visibility = Visibility.Collapsed;
                        CustomEventTypeTextBlock.Visibility = Visibility.Collapsed;
                        CustomEventTypeComboBox.Visibility = Visibility.Collapsed;

                        StandardPostOnWall.Visibility = Visibility.Collapsed;
                        CarouselPostOnWall.Visibility = Visibility.Collapsed;

                        BillingEventTextBlock.Visibility = Visibility.Collapsed;
                        BillingEventComboBox.Visibility = Visibility.Collapsed;
                        OptimizationGoalTextBlock.Visibility = Visibility.Collapsed;
                        OptimizationGoalComboBox.Visibility = Visibility.Collapsed;
                        FrequencyCapTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapImpressionTextBox.Visibility = Visibility.Collapsed;
                        FrequencyCapImpressionTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapDaysTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapDaysTextBox.Visibility = Visibility.Collapsed;

                        // All three ad types stay enabled, which is why the carousel and slideshow
                        // placement groups below are shown rather than collapsed.
                        RbStandardAd.IsEnabled = true;
                        RbCarouselAd.IsEnabled = true;
                        RbSlideshowAd.IsEnabled = true;
                        ImageChooserControl.IsEnabled = true;
                        this.IsMobile = false;

                        // Brand Awareness and Reach share one placement pattern: right column and
                        // mobile external are collapsed in all three formats, and everything else
                        // is visible. After the switch, those two boxes are unchecked in every
                        // format. The standard mobile feed is unchecked too, even though it is
                        // visible, because the objective is not App Installs.
                        ADPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                        ADPlacementTextBlock.Visibility = Visibility.Visible;
                        ADPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;

                        CarouselAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementTextBlock.Visibility = Visibility.Visible;
                        CarouselAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        CarouselAdLinkTextBlock.Visibility = Visibility.Visible;
                        CarouselAdLinkTextBox.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;

                        SlideshowAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementTextBlock.Visibility = Visibility.Visible;
                        SlideshowAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;
                        break;
                    case "Conversions":
                        // Conversions is the only objective that shows every placement in all
                        // three formats. The clearing pass therefore unchecks only the standard
                        // mobile feed, which it sets to false for every objective except App
                        // Installs.
                        _appAdTemplate.Objective = CampaignObjective.Conversions;

                        // All three boxes are rebound because Conversions shows all three. Without
                        // this, a slideshow box last bound by Link Clicks would still offer the
                        // video-views list.
                        CallToActionComboBox.ItemsSource = CallToActionTypesForConversions;
                        CarouselAdCallToActionComboBox.ItemsSource = CallToActionTypesForConversions;
                        SlideshowAdCallToActionComboBox.ItemsSource = CallToActionTypesForConversions;

                        TextBlockCta.Visibility = Visibility.Visible;
                        CallToActionComboBox.Visibility = Visibility.Visible;

                        TextBlockCarouselAdCta.Visibility = Visibility.Visible;
                        CarouselAdCallToActionComboBox.Visibility = Visibility.Visible;
                        TextBlockSlideshowAdCta.Visibility = Visibility.Visible;
                        SlideshowAdCallToActionComboBox.Visibility = Visibility.Visible;

                        StoreUrlTextBlock.Visibility = Visibility.Visible;
                        StoreUrlTextBox.Visibility = Visibility.Visible;

                        EventsTextBlock.Visibility = Visibility.Collapsed;
                        EventComboBox.Visibility = Visibility.Collapsed;

                        OffersTextBlock.Visibility = Visibility.Collapsed;
                        OfferComboBox.Visibility = Visibility.Collapsed;

                        PagePostsTextBlock.Visibility = Visibility.Collapsed;
                        PagePostsComboBox.Visibility = Visibility.Collapsed;

                        ADTitleGrid.Visibility = Visibility.Collapsed;
                        ADPlacementGrid.Visibility = Visibility.Visible;
                        ADCreativeDetailsGrid.Visibility = Visibility.Visible;

                        TextBlockDisplay.Visibility = Visibility.Visible;
                        ImageChooserControl.Visibility = Visibility.Visible;
                        TextBlockOr.Visibility = Visibility.Visible;
                        VideoFileTextBox.Visibility = Visibility.Visible;
                        TextBlockVideoName.Visibility = Visibility.Visible;
                        TextBoxVideoName.Visibility = Visibility.Visible;

                        PixelIdTextBlock.Visibility = Visibility.Visible;
                        PixelIdTextBox.Visibility = Visibility.Visible;
                        CustomEventTypeTextBlock.Visibility = Visibility.Visible;
                        CustomEventTypeComboBox.Visibility = Visibility.Visible;

                        StandardPostOnWall.Visibility = Visibility.Collapsed;
                        CarouselPostOnWall.Visibility = Visibility.Collapsed;

                        // Conversions forces no bidding values. Whatever Brand Awareness, Offer
                        // Claims or Video Views last wrote to the template's BidType or
                        // Optimization stays until the user changes it in these now visible boxes.
                        BillingEventTextBlock.Visibility = Visibility.Visible;
                        BillingEventComboBox.Visibility = Visibility.Visible;
                        OptimizationGoalTextBlock.Visibility = Visibility.Visible;
                        OptimizationGoalComboBox.Visibility = Visibility.Visible;
                        FrequencyCapTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapImpressionTextBox.Visibility = Visibility.Collapsed;
                        FrequencyCapImpressionTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapDaysTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapDaysTextBox.Visibility = Visibility.Collapsed;

                        RbStandardAd.IsEnabled = true;
                        RbCarouselAd.IsEnabled = true;
                        RbSlideshowAd.IsEnabled = true;
                        ImageChooserControl.IsEnabled = true;
                        this.IsMobile = false;

                        ADPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxRightColumn.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxMobileExternal.Visibility = Visibility.Visible;
                        ADPlacementTextBlock.Visibility = Visibility.Visible;
                        ADPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;

                        CarouselAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxRightColumn.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Visible;
                        CarouselAdPlacementTextBlock.Visibility = Visibility.Visible;
                        CarouselAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        // The multi-share end card is shown only by the cases that set it. Brand
                        // Awareness, Reach and App Installs do not touch it, so for those
                        // objectives it keeps whatever state the previous objective left.
                        CarouselAdMultiShareEndCard.Visibility = Visibility.Visible;
                        CarouselAdLinkTextBlock.Visibility = Visibility.Visible;
                        CarouselAdLinkTextBox.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;

                        SlideshowAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxRightColumn.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Visible;
                        SlideshowAdPlacementTextBlock.Visibility = Visibility.Visible;
                        SlideshowAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;
                        break;
                    case "Event Responses":
                        // Event Responses collapses the call-to-action controls without rebinding
                        // them and forces no billing or optimization values. Both keep the state
                        // the previous objective left.
                        _appAdTemplate.Objective = CampaignObjective.EventResponses;

                        TextBlockCta.Visibility = Visibility.Collapsed;
                        CallToActionComboBox.Visibility = Visibility.Collapsed;

                        CarouselAdCallToActionComboBox.Visibility = Visibility.Collapsed;
                        TextBlockCarouselAdCta.Visibility = Visibility.Collapsed;
                        TextBlockSlideshowAdCta.Visibility = Visibility.Collapsed;
                        SlideshowAdCallToActionComboBox.Visibility = Visibility.Collapsed;

                        StoreUrlTextBlock.Visibility = Visibility.Collapsed;
                        StoreUrlTextBox.Visibility = Visibility.Collapsed;

                        EventsTextBlock.Visibility = Visibility.Visible;
                        EventComboBox.Visibility = Visibility.Visible;

                        OffersTextBlock.Visibility = Visibility.Collapsed;
                        OfferComboBox.Visibility = Visibility.Collapsed;

                        PagePostsTextBlock.Visibility = Visibility.Collapsed;
                        PagePostsComboBox.Visibility = Visibility.Collapsed;

                        ADTitleGrid.Visibility = Visibility.Collapsed;
                        ADPlacementGrid.Visibility = Visibility.Visible;
                        // Event Responses collapses the creative details grid, so the image, video
                        // and pixel controls inside it are not set in this case.
                        ADCreativeDetailsGrid.Visibility = Visibility.Collapsed;

                        PixelIdTextBlock.Visibility = Visibility.Collapsed;
                        PixelIdTextBox.Visibility = Visibility.Collapsed;
                        CustomEventTypeTextBlock.Visibility = Visibility.Collapsed;
                        CustomEventTypeComboBox.Visibility = Visibility.Collapsed;

                        StandardPostOnWall.Visibility = Visibility.Collapsed;
                        CarouselPostOnWall.Visibility = Visibility.Collapsed;

                        BillingEventTextBlock.Visibility = Visibility.Visible;
                        BillingEventComboBox.Visibility = Visibility.Visible;
                        OptimizationGoalTextBlock.Visibility = Visibility.Visible;
                        OptimizationGoalComboBox.Visibility = Visibility.Visible;
                        FrequencyCapTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapImpressionTextBox.Visibility = Visibility.Collapsed;
                        FrequencyCapImpressionTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapDaysTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapDaysTextBox.Visibility = Visibility.Collapsed;

                        RbStandardAd.IsEnabled = true;
                        // Carousel and slideshow ad types are disabled for Event Responses, which
                        // leaves the standard ad as the only choice.
                        RbCarouselAd.IsEnabled = false;
                        RbSlideshowAd.IsEnabled = false;
                        ImageChooserControl.IsEnabled = true;
                        this.IsMobile = false;

                        // Only the template's event gets a property-changed handler here. The
                        // offer and page-post handlers are removed, so edits to objects belonging
                        // to another objective no longer reach this view.
                        if (_appAdTemplate.Event != null)
                            _appAdTemplate.Event.PropertyChanged += Event_PropertyChanged;
                        // Each object is tested for null because the template may not hold an
                        // event, offer or page post yet; in that case the subscription is skipped.
                        // Removing a handler that was never attached has no effect, so the -=
                        // lines are harmless when this objective is chosen first.
                        if (_appAdTemplate.Offer != null)
                            _appAdTemplate.Offer.PropertyChanged -= Offer_PropertyChanged;
                        if (_appAdTemplate.PagePost != null)
                            _appAdTemplate.PagePost.PropertyChanged -= PagePost_PropertyChanged;

                        // When _updateConditionalPageFiles is false, this one selection skips the
                        // event fetch and re-arms the flag. The next selection of this objective
                        // fetches again. The other conditional objectives share this flag.
                        if (_updateConditionalPageFiles)
                        {
                            GetEvents();
                        }
                        else
                        {
                            _updateConditionalPageFiles = true;
                        }

                        // For Event Responses, the standard and slideshow formats offer only
                        // desktop feed, right column and mobile feed. After the switch, Instagram
                        // stream and mobile external are unchecked in both formats. The standard
                        // mobile feed is set to false because the objective is not App Installs.
                        ADPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxRightColumn.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                        ADPlacementTextBlock.Visibility = Visibility.Visible;
                        ADPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxInstagramStories.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxInstagramExplore.Visibility = Visibility.Collapsed;

                        // Carousel ads are disabled for this objective, so all carousel placements
                        // are hidden. The clearing steps after the switch then uncheck them.
                        CarouselAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementTextBlock.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        // The end card and carousel link stay visible, even though every carousel
                        // placement is hidden and the carousel radio button is disabled for this
                        // objective.
                        CarouselAdMultiShareEndCard.Visibility = Visibility.Visible;
                        CarouselAdLinkTextBlock.Visibility = Visibility.Visible;
                        CarouselAdLinkTextBox.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Collapsed;

                        SlideshowAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxRightColumn.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementTextBlock.Visibility = Visibility.Visible;
                        SlideshowAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Collapsed;
                        break;
                    case "Link Clicks":
                        // Link Clicks keeps all three ad types enabled but hides every placement.
                        // After the switch, all five cleared boxes in each format are unchecked.
                        // The exception is the carousel Instagram stream, which is set from
                        // UseCarouselAd rather than from its visibility.
                        _appAdTemplate.Objective = CampaignObjective.LinkClicks;

                        // Link Clicks reuses the video-views call-to-action list for all three ad
                        // formats.
                        CallToActionComboBox.ItemsSource = CallToActionTypesForVideoViews;
                        CarouselAdCallToActionComboBox.ItemsSource = CallToActionTypesForVideoViews;

                        TextBlockCta.Visibility = Visibility.Visible;
                        CallToActionComboBox.Visibility = Visibility.Visible;

                        CarouselAdCallToActionComboBox.Visibility = Visibility.Visible;
                        TextBlockCarouselAdCta.Visibility = Visibility.Visible;
                        TextBlockSlideshowAdCta.Visibility = Visibility.Visible;
                        SlideshowAdCallToActionComboBox.Visibility = Visibility.Visible;
                        SlideshowAdCallToActionComboBox.ItemsSource = CallToActionTypesForVideoViews;

                        StoreUrlTextBlock.Visibility = Visibility.Visible;
                        StoreUrlTextBox.Visibility = Visibility.Visible;

                        EventsTextBlock.Visibility = Visibility.Collapsed;
                        EventComboBox.Visibility = Visibility.Collapsed;

                        OffersTextBlock.Visibility = Visibility.Collapsed;
                        OfferComboBox.Visibility = Visibility.Collapsed;

                        PagePostsTextBlock.Visibility = Visibility.Collapsed;
                        PagePostsComboBox.Visibility = Visibility.Collapsed;

                        // Link Clicks is the only objective that shows the title grid. It also
                        // hides the placement grid, so every placement checkbox is collapsed in
                        // this case.
                        ADTitleGrid.Visibility = Visibility.Visible;
                        ADPlacementGrid.Visibility = Visibility.Collapsed;
                        ADCreativeDetailsGrid.Visibility = Visibility.Visible;

                        TextBlockDisplay.Visibility = Visibility.Visible;
                        ImageChooserControl.Visibility = Visibility.Visible;
                        TextBlockOr.Visibility = Visibility.Visible;
                        VideoFileTextBox.Visibility = Visibility.Visible;
                        TextBlockVideoName.Visibility = Visibility.Visible;
                        TextBoxVideoName.Visibility = Visibility.Visible;

                        PixelIdTextBlock.Visibility = Visibility.Collapsed;
                        PixelIdTextBox.Visibility = Visibility.Collapsed;
                        CustomEventTypeTextBlock.Visibility = Visibility.Collapsed;
                        CustomEventTypeComboBox.Visibility = Visibility.Collapsed;

                        StandardPostOnWall.Visibility = Visibility.Visible;
                        CarouselPostOnWall.Visibility = Visibility.Visible;

                        BillingEventTextBlock.Visibility = Visibility.Visible;
                        BillingEventComboBox.Visibility = Visibility.Visible;
                        OptimizationGoalTextBlock.Visibility = Visibility.Visible;
                        OptimizationGoalComboBox.Visibility = Visibility.Visible;
                        FrequencyCapTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapImpressionTextBox.Visibility = Visibility.Collapsed;
                        FrequencyCapImpressionTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapDaysTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapDaysTextBox.Visibility = Visibility.Collapsed;

                        RbStandardAd.IsEnabled = true;
                        RbCarouselAd.IsEnabled = true;
                        RbSlideshowAd.IsEnabled = true;
                        ImageChooserControl.IsEnabled = true;
                        this.IsMobile = false;

                        // Trace for Link Clicks: the standard desktop feed, Instagram stream,
                        // mobile external and right column boxes are unchecked because they are
                        // collapsed. Mobile feed is also collapsed, but it is set to false because
                        // the selected text is not "App Installs".
                        ADPlacementCheckBoxDesktopFeed.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxMobileFeed.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                        ADPlacementTextBlock.Visibility = Visibility.Collapsed;
                        ADPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxInstagramStories.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxInstagramExplore.Visibility = Visibility.Collapsed;

                        CarouselAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementTextBlock.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        // The end card and carousel link remain visible because carousel ads stay
                        // enabled for this objective, even though every carousel placement
                        // checkbox is hidden.
                        CarouselAdMultiShareEndCard.Visibility = Visibility.Visible;
                        CarouselAdLinkTextBlock.Visibility = Visibility.Visible;
                        CarouselAdLinkTextBox.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Collapsed;

                        SlideshowAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementTextBlock.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Collapsed;
                        break;
                    case "Offer Claims":
                        // Offer Claims writes only the billing value. The optimization goal is
                        // neither assigned nor shown, so the template keeps whatever Optimization
                        // value it already holds.
                        _appAdTemplate.Objective = CampaignObjective.OfferClaims;

                        // Offer Claims forces CPC billing on both the combo box and the template.
                        // The billing and optimization controls are then collapsed, so the user
                        // cannot change the value.
                        BillingEventComboBox.SelectedValue = BidType.LinkClicks;
                        _appAdTemplate.AdSet.BidType = BidType.LinkClicks;

                        TextBlockCta.Visibility = Visibility.Collapsed;
                        CallToActionComboBox.Visibility = Visibility.Collapsed;

                        CarouselAdCallToActionComboBox.Visibility = Visibility.Collapsed;
                        TextBlockCarouselAdCta.Visibility = Visibility.Collapsed;
                        TextBlockSlideshowAdCta.Visibility = Visibility.Collapsed;
                        SlideshowAdCallToActionComboBox.Visibility = Visibility.Collapsed;

                        StoreUrlTextBlock.Visibility = Visibility.Collapsed;
                        StoreUrlTextBox.Visibility = Visibility.Collapsed;

                        EventsTextBlock.Visibility = Visibility.Collapsed;
                        EventComboBox.Visibility = Visibility.Collapsed;

                        OffersTextBlock.Visibility = Visibility.Visible;
                        OfferComboBox.Visibility = Visibility.Visible;

                        PagePostsTextBlock.Visibility = Visibility.Collapsed;
                        PagePostsComboBox.Visibility = Visibility.Collapsed;

                        ADTitleGrid.Visibility = Visibility.Collapsed;
                        ADPlacementGrid.Visibility = Visibility.Visible;
                        ADCreativeDetailsGrid.Visibility = Visibility.Visible;

                        TextBlockDisplay.Visibility = Visibility.Visible;
                        ImageChooserControl.Visibility = Visibility.Visible;
                        // Offer Claims allows only an image. The video controls and the "or"
                        // separator between image and video are hidden.
                        TextBlockOr.Visibility = Visibility.Collapsed;
                        VideoFileTextBox.Visibility = Visibility.Collapsed;
                        TextBlockVideoName.Visibility = Visibility.Collapsed;
                        TextBoxVideoName.Visibility = Visibility.Collapsed;

                        PixelIdTextBlock.Visibility = Visibility.Collapsed;
                        PixelIdTextBox.Visibility = Visibility.Collapsed;
                        CustomEventTypeTextBlock.Visibility = Visibility.Collapsed;
                        CustomEventTypeComboBox.Visibility = Visibility.Collapsed;

                        StandardPostOnWall.Visibility = Visibility.Collapsed;
                        CarouselPostOnWall.Visibility = Visibility.Collapsed;

                        BillingEventTextBlock.Visibility = Visibility.Collapsed;
                        BillingEventComboBox.Visibility = Visibility.Collapsed;
                        OptimizationGoalTextBlock.Visibility = Visibility.Collapsed;
                        OptimizationGoalComboBox.Visibility = Visibility.Collapsed;
                        FrequencyCapTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapImpressionTextBox.Visibility = Visibility.Collapsed;
                        FrequencyCapImpressionTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapDaysTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapDaysTextBox.Visibility = Visibility.Collapsed;

                        RbStandardAd.IsEnabled = true;
                        RbCarouselAd.IsEnabled = false;
                        RbSlideshowAd.IsEnabled = false;
                        ImageChooserControl.IsEnabled = true;
                        this.IsMobile = false;

                        // The subscriptions mirror the Event Responses case. Only the offer
                        // handler stays attached while Offer Claims is selected.
                        if (_appAdTemplate.Event != null)
                            _appAdTemplate.Event.PropertyChanged -= Event_PropertyChanged;
                        if (_appAdTemplate.Offer != null)
                            _appAdTemplate.Offer.PropertyChanged += Offer_PropertyChanged;
                        if (_appAdTemplate.PagePost != null)
                            _appAdTemplate.PagePost.PropertyChanged -= PagePost_PropertyChanged;

                        // The same one-shot skip as for events applies here: a false flag
                        // suppresses this fetch and is reset to true.
                        if (_updateConditionalPageFiles)
                        {
                            GetOffers();
                        }
                        else
                        {
                            _updateConditionalPageFiles = true;
                        }

                        // Offer Claims, Page Likes and Post Engagement share one standard
                        // placement set. Desktop feed, right column, mobile feed and mobile
                        // external are visible; Instagram stream and the Messenger, Instagram
                        // Stories and Explore boxes are hidden. Of the boxes the clearing pass
                        // handles, only Instagram stream is unchecked, and mobile feed is set to
                        // false as for every objective except App Installs.
                        ADPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxRightColumn.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxMobileExternal.Visibility = Visibility.Visible;
                        ADPlacementTextBlock.Visibility = Visibility.Visible;
                        ADPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxInstagramStories.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxInstagramExplore.Visibility = Visibility.Collapsed;

                        // All carousel placements are hidden, matching the disabled carousel radio
                        // button. The five carousel boxes the clearing pass handles are therefore
                        // all unchecked after the switch.
                        CarouselAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementTextBlock.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        CarouselAdMultiShareEndCard.Visibility = Visibility.Visible;
                        CarouselAdLinkTextBlock.Visibility = Visibility.Visible;
                        CarouselAdLinkTextBox.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Collapsed;

                        // The slideshow placements mirror the standard set, even though the
                        // slideshow radio button is disabled here. The slideshow desktop feed,
                        // right column, mobile feed and mobile external boxes therefore keep their
                        // checked state.
                        SlideshowAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxRightColumn.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Visible;
                        SlideshowAdPlacementTextBlock.Visibility = Visibility.Visible;
                        SlideshowAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Collapsed;
                        break;
                    case "Page Likes":
                        // Page Likes hides every call to action, the store URL and all three
                        // pickers. It starts no load and moves no property-changed handler, so
                        // subscriptions left by an earlier Event Responses, Offer Claims or Post
                        // Engagement selection stay attached.
                        _appAdTemplate.Objective = CampaignObjective.PageLikes;

                        TextBlockCta.Visibility = Visibility.Collapsed;
                        CallToActionComboBox.Visibility = Visibility.Collapsed;

                        CarouselAdCallToActionComboBox.Visibility = Visibility.Collapsed;
                        TextBlockCarouselAdCta.Visibility = Visibility.Collapsed;
                        TextBlockSlideshowAdCta.Visibility = Visibility.Collapsed;
                        SlideshowAdCallToActionComboBox.Visibility = Visibility.Collapsed;

                        StoreUrlTextBlock.Visibility = Visibility.Collapsed;
                        StoreUrlTextBox.Visibility = Visibility.Collapsed;

                        EventsTextBlock.Visibility = Visibility.Collapsed;
                        EventComboBox.Visibility = Visibility.Collapsed;

                        OffersTextBlock.Visibility = Visibility.Collapsed;
                        OfferComboBox.Visibility = Visibility.Collapsed;

                        PagePostsTextBlock.Visibility = Visibility.Collapsed;
                        PagePostsComboBox.Visibility = Visibility.Collapsed;

                        ADTitleGrid.Visibility = Visibility.Collapsed;
                        ADPlacementGrid.Visibility = Visibility.Visible;
                        ADCreativeDetailsGrid.Visibility = Visibility.Visible;

                        TextBlockDisplay.Visibility = Visibility.Visible;
                        ImageChooserControl.Visibility = Visibility.Visible;
                        TextBlockOr.Visibility = Visibility.Visible;
                        VideoFileTextBox.Visibility = Visibility.Visible;
                        TextBlockVideoName.Visibility = Visibility.Visible;
                        TextBoxVideoName.Visibility = Visibility.Visible;

                        PixelIdTextBlock.Visibility = Visibility.Collapsed;
                        PixelIdTextBox.Visibility = Visibility.Collapsed;
                        CustomEventTypeTextBlock.Visibility = Visibility.Collapsed;
                        CustomEventTypeComboBox.Visibility = Visibility.Collapsed;

                        StandardPostOnWall.Visibility = Visibility.Collapsed;
                        CarouselPostOnWall.Visibility = Visibility.Collapsed;

                        BillingEventTextBlock.Visibility = Visibility.Visible;
                        BillingEventComboBox.Visibility = Visibility.Visible;
                        OptimizationGoalTextBlock.Visibility = Visibility.Visible;
                        OptimizationGoalComboBox.Visibility = Visibility.Visible;
                        FrequencyCapTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapImpressionTextBox.Visibility = Visibility.Collapsed;
                        FrequencyCapImpressionTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapDaysTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapDaysTextBox.Visibility = Visibility.Collapsed;

                        RbStandardAd.IsEnabled = true;
                        RbCarouselAd.IsEnabled = false;
                        RbSlideshowAd.IsEnabled = false;
                        ImageChooserControl.IsEnabled = true;
                        this.IsMobile = false;

                        ADPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxRightColumn.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxMobileExternal.Visibility = Visibility.Visible;
                        ADPlacementTextBlock.Visibility = Visibility.Visible;
                        ADPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxInstagramStories.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxInstagramExplore.Visibility = Visibility.Collapsed;

                        // Page Likes hides the five main carousel placements but keeps the
                        // Messenger, Instagram Stories and Explore carousel boxes visible, while
                        // the carousel radio button is disabled. After the switch, the five main
                        // carousel boxes are unchecked.
                        CarouselAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementTextBlock.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        CarouselAdMultiShareEndCard.Visibility = Visibility.Visible;
                        CarouselAdLinkTextBlock.Visibility = Visibility.Visible;
                        CarouselAdLinkTextBox.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;

                        SlideshowAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxRightColumn.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Visible;
                        SlideshowAdPlacementTextBlock.Visibility = Visibility.Visible;
                        SlideshowAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Collapsed;
                        break;
                    case "Post Engagement":
                        // Post Engagement is the only one of the three picker objectives whose
                        // load goes through the background worker. Event Responses and Offer
                        // Claims call GetEvents and GetOffers directly.
                        _appAdTemplate.Objective = CampaignObjective.PostEngagement;

                        TextBlockCta.Visibility = Visibility.Collapsed;
                        CallToActionComboBox.Visibility = Visibility.Collapsed;

                        CarouselAdCallToActionComboBox.Visibility = Visibility.Collapsed;
                        TextBlockCarouselAdCta.Visibility = Visibility.Collapsed;
                        TextBlockSlideshowAdCta.Visibility = Visibility.Collapsed;
                        SlideshowAdCallToActionComboBox.Visibility = Visibility.Collapsed;

                        StoreUrlTextBlock.Visibility = Visibility.Collapsed;
                        StoreUrlTextBox.Visibility = Visibility.Collapsed;

                        EventsTextBlock.Visibility = Visibility.Collapsed;
                        EventComboBox.Visibility = Visibility.Collapsed;

                        OffersTextBlock.Visibility = Visibility.Collapsed;
                        OfferComboBox.Visibility = Visibility.Collapsed;

                        PagePostsTextBlock.Visibility = Visibility.Visible;
                        PagePostsComboBox.Visibility = Visibility.Visible;

                        ADTitleGrid.Visibility = Visibility.Collapsed;
                        ADPlacementGrid.Visibility = Visibility.Visible;
                        // Post Engagement promotes an existing page post, so the creative details
                        // grid is hidden and only the page-post picker is shown.
                        ADCreativeDetailsGrid.Visibility = Visibility.Collapsed;

                        PixelIdTextBlock.Visibility = Visibility.Collapsed;
                        PixelIdTextBox.Visibility = Visibility.Collapsed;
                        CustomEventTypeTextBlock.Visibility = Visibility.Collapsed;
                        CustomEventTypeComboBox.Visibility = Visibility.Collapsed;

                        StandardPostOnWall.Visibility = Visibility.Collapsed;
                        CarouselPostOnWall.Visibility = Visibility.Collapsed;

                        BillingEventTextBlock.Visibility = Visibility.Visible;
                        BillingEventComboBox.Visibility = Visibility.Visible;
                        OptimizationGoalTextBlock.Visibility = Visibility.Visible;
                        OptimizationGoalComboBox.Visibility = Visibility.Visible;
                        FrequencyCapTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapImpressionTextBox.Visibility = Visibility.Collapsed;
                        FrequencyCapImpressionTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapDaysTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapDaysTextBox.Visibility = Visibility.Collapsed;

                        RbStandardAd.IsEnabled = true;
                        RbCarouselAd.IsEnabled = false;
                        RbSlideshowAd.IsEnabled = false;
                        ImageChooserControl.IsEnabled = true;
                        this.IsMobile = false;

                        // Only the page-post handler stays attached while Post Engagement is
                        // selected.
                        if (_appAdTemplate.Event != null)
                            _appAdTemplate.Event.PropertyChanged -= Event_PropertyChanged;
                        if (_appAdTemplate.Offer != null)
                            _appAdTemplate.Offer.PropertyChanged -= Offer_PropertyChanged;
                        if (_appAdTemplate.PagePost != null)
                            _appAdTemplate.PagePost.PropertyChanged += PagePost_PropertyChanged;

                        if (_updateConditionalPageFiles)
                        {
                            // Page posts are fetched on the shared background worker. The busy
                            // overlay is raised before the worker is checked, so the text on the
                            // overlay shows the page-post retrieval message.
                            IsBusy = true;
                            CampaignWaitOverlay.Text = RetrievingPagePosts;
                            // RunWorkerAsync is called only when the worker is idle, because a
                            // BackgroundWorker throws InvalidOperationException if it is started
                            // while a run is still in progress.
                            if (!_facebookBackgroundWorker.IsBusy)
                            {
                                // The worker receives the template and a string tag. The worker
                                // handler uses the tag to decide what to load, so the tag text must
                                // match what that handler expects.
                                _facebookBackgroundWorker.RunWorkerAsync(new object[] { _appAdTemplate, "page posts" });
                            }
                        }
                        else
                        {
                            _updateConditionalPageFiles = true;
                        }

                        ADPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxRightColumn.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxMobileExternal.Visibility = Visibility.Visible;
                        ADPlacementTextBlock.Visibility = Visibility.Visible;
                        ADPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxInstagramStories.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxInstagramExplore.Visibility = Visibility.Collapsed;

                        // Post Engagement keeps every carousel placement visible except Instagram
                        // stream. After the switch, only the carousel Instagram stream box is
                        // unchecked in this group, even though the carousel radio button is
                        // disabled.
                        CarouselAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxRightColumn.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Visible;
                        CarouselAdPlacementTextBlock.Visibility = Visibility.Visible;
                        CarouselAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        CarouselAdMultiShareEndCard.Visibility = Visibility.Visible;
                        CarouselAdLinkTextBlock.Visibility = Visibility.Visible;
                        CarouselAdLinkTextBox.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;

                        SlideshowAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxRightColumn.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Visible;
                        SlideshowAdPlacementTextBlock.Visibility = Visibility.Visible;
                        SlideshowAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Collapsed;
                        break;
                    case "Reach":
                        // Reach forces no bidding values and rebinds no call-to-action lists. Its
                        // placements follow the same pattern as Brand Awareness.
                        _appAdTemplate.Objective = CampaignObjective.Reach;

                        TextBlockCta.Visibility = Visibility.Collapsed;
                        CallToActionComboBox.Visibility = Visibility.Collapsed;

                        CarouselAdCallToActionComboBox.Visibility = Visibility.Collapsed;
                        TextBlockCarouselAdCta.Visibility = Visibility.Collapsed;
                        TextBlockSlideshowAdCta.Visibility = Visibility.Collapsed;
                        SlideshowAdCallToActionComboBox.Visibility = Visibility.Collapsed;

                        StoreUrlTextBlock.Visibility = Visibility.Visible;
                        StoreUrlTextBox.Visibility = Visibility.Visible;

                        EventsTextBlock.Visibility = Visibility.Collapsed;
                        EventComboBox.Visibility = Visibility.Collapsed;

                        OffersTextBlock.Visibility = Visibility.Collapsed;
                        OfferComboBox.Visibility = Visibility.Collapsed;

                        PagePostsTextBlock.Visibility = Visibility.Collapsed;
                        PagePostsComboBox.Visibility = Visibility.Collapsed;

                        ADTitleGrid.Visibility = Visibility.Collapsed;
                        ADPlacementGrid.Visibility = Visibility.Visible;
                        ADCreativeDetailsGrid.Visibility = Visibility.Visible;

                        TextBlockDisplay.Visibility = Visibility.Visible;
                        ImageChooserControl.Visibility = Visibility.Visible;
                        TextBlockOr.Visibility = Visibility.Visible;
                        VideoFileTextBox.Visibility = Visibility.Visible;
                        TextBlockVideoName.Visibility = Visibility.Visible;
                        TextBoxVideoName.Visibility = Visibility.Visible;

                        PixelIdTextBlock.Visibility = Visibility.Collapsed;
                        PixelIdTextBox.Visibility = Visibility.Collapsed;
                        CustomEventTypeTextBlock.Visibility = Visibility.Collapsed;
                        CustomEventTypeComboBox.Visibility = Visibility.Collapsed;

                        StandardPostOnWall.Visibility = Visibility.Collapsed;
                        CarouselPostOnWall.Visibility = Visibility.Collapsed;

                        BillingEventTextBlock.Visibility = Visibility.Visible;
                        BillingEventComboBox.Visibility = Visibility.Visible;
                        OptimizationGoalTextBlock.Visibility = Visibility.Visible;
                        OptimizationGoalComboBox.Visibility = Visibility.Visible;

                        // For Reach, the frequency cap fields appear only when the optimization
                        // goal is already Reach at the time the objective is chosen. Changing the
                        // goal afterwards does not pass through this method.
                        if (_appAdTemplate.AdSet.Optimization == OptimizationGoal.Reach)
                        {
                            // Trace: if Optimization is already OptimizationGoal.Reach, picking
                            // Reach shows these five controls. Picking Brand Awareness and then
                            // Reach hides them, because Brand Awareness wrote
                            // OptimizationGoal.Impressions to that property.
                            FrequencyCapTextBlock.Visibility = Visibility.Visible;
                            FrequencyCapImpressionTextBox.Visibility = Visibility.Visible;
                            FrequencyCapImpressionTextBlock.Visibility = Visibility.Visible;
                            FrequencyCapDaysTextBlock.Visibility = Visibility.Visible;
                            FrequencyCapDaysTextBox.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            FrequencyCapTextBlock.Visibility = Visibility.Collapsed;
                            FrequencyCapImpressionTextBox.Visibility = Visibility.Collapsed;
                            FrequencyCapImpressionTextBlock.Visibility = Visibility.Collapsed;
                            FrequencyCapDaysTextBlock.Visibility = Visibility.Collapsed;
                            FrequencyCapDaysTextBox.Visibility = Visibility.Collapsed;
                        }

                        RbStandardAd.IsEnabled = true;
                        RbCarouselAd.IsEnabled = true;
                        RbSlideshowAd.IsEnabled = true;
                        ImageChooserControl.IsEnabled = true;
                        this.IsMobile = false;

                        // Reach hides right column and mobile external in every format, so those
                        // boxes are unchecked after the switch. The standard mobile feed is
                        // unchecked too, as it is for every objective except App Installs.
                        ADPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                        ADPlacementTextBlock.Visibility = Visibility.Visible;
                        ADPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;

                        CarouselAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementTextBlock.Visibility = Visibility.Visible;
                        CarouselAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        CarouselAdLinkTextBlock.Visibility = Visibility.Visible;
                        CarouselAdLinkTextBox.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                        CarouselAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;

                        SlideshowAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementTextBlock.Visibility = Visibility.Visible;
                        SlideshowAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                        SlideshowAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;
                        break;
                    case "Video Views":
                        // Video Views writes the template's BidType before it changes any control,
                        // so that value is already stored if a later step in this case throws.
                        _appAdTemplate.Objective = CampaignObjective.VideoViews;

                        // Video Views writes CPM only to the template and sets the video goal only
                        // on the combo box. Both combo boxes are then collapsed, so the user
                        // cannot override either value.
                        _appAdTemplate.AdSet.BidType = BidType.Impressions;
                        OptimizationGoalComboBox.SelectedValue = OptimizationGoal.Thruplay;
                        CallToActionComboBox.ItemsSource = CallToActionTypesForVideoViews;
                        CarouselAdCallToActionComboBox.ItemsSource = CallToActionTypesForVideoViews;

                        TextBlockCta.Visibility = Visibility.Visible;
                        CallToActionComboBox.Visibility = Visibility.Visible;

                        CarouselAdCallToActionComboBox.Visibility = Visibility.Visible;
                        TextBlockCarouselAdCta.Visibility = Visibility.Visible;
                        // Slideshow call-to-action controls are hidden, because slideshow ads are
                        // disabled for Video Views below.
                        TextBlockSlideshowAdCta.Visibility = Visibility.Collapsed;
                        SlideshowAdCallToActionComboBox.Visibility = Visibility.Collapsed;

                        StoreUrlTextBlock.Visibility = Visibility.Visible;
                        StoreUrlTextBox.Visibility = Visibility.Visible;

                        EventsTextBlock.Visibility = Visibility.Collapsed;
                        EventComboBox.Visibility = Visibility.Collapsed;

                        OffersTextBlock.Visibility = Visibility.Collapsed;
                        OfferComboBox.Visibility = Visibility.Collapsed;

                        PagePostsTextBlock.Visibility = Visibility.Collapsed;
                        PagePostsComboBox.Visibility = Visibility.Collapsed;

                        ADTitleGrid.Visibility = Visibility.Collapsed;
                        ADPlacementGrid.Visibility = Visibility.Visible;
                        ADCreativeDetailsGrid.Visibility = Visibility.Visible;

                        TextBlockDisplay.Visibility = Visibility.Visible;
                        ImageChooserControl.Visibility = Visibility.Visible;
                        TextBlockOr.Visibility = Visibility.Visible;
                        VideoFileTextBox.Visibility = Visibility.Visible;
                        TextBlockVideoName.Visibility = Visibility.Visible;
                        TextBoxVideoName.Visibility = Visibility.Visible;

                        PixelIdTextBlock.Visibility = Visibility.Collapsed;
                        PixelIdTextBox.Visibility = Visibility.Collapsed;
                        CustomEventTypeTextBlock.Visibility = Visibility.Collapsed;
                        CustomEventTypeComboBox.Visibility = Visibility.Collapsed;

                        StandardPostOnWall.Visibility = Visibility.Visible;
                        CarouselPostOnWall.Visibility = Visibility.Visible;

                        BillingEventTextBlock.Visibility = Visibility.Collapsed;
                        BillingEventComboBox.Visibility = Visibility.Collapsed;
                        OptimizationGoalTextBlock.Visibility = Visibility.Collapsed;
                        OptimizationGoalComboBox.Visibility = Visibility.Collapsed;
                        FrequencyCapTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapImpressionTextBox.Visibility = Visibility.Collapsed;
                        FrequencyCapImpressionTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapDaysTextBlock.Visibility = Visibility.Collapsed;
                        FrequencyCapDaysTextBox.Visibility = Visibility.Collapsed;

                        RbStandardAd.IsEnabled = true;
                        RbCarouselAd.IsEnabled = false;
                        RbSlideshowAd.IsEnabled = false;
                        ImageChooserControl.IsEnabled = true;
                        this.IsMobile = false;

                        // Video Views shows every standard placement but hides all carousel and
                        // slideshow placements. After the switch, the five cleared boxes in both
                        // of those formats are unchecked, and the standard mobile feed is set to
                        // false.
                        ADPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxRightColumn.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxMobileExternal.Visibility = Visibility.Visible;
                        ADPlacementTextBlock.Visibility = Visibility.Visible;
                        ADPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        ADPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                        ADPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;

                        CarouselAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementTextBlock.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        // Video Views is the only case that collapses the multi-share end card and
                        // the carousel link row, matching its disabled carousel radio button.
                        CarouselAdMultiShareEndCard.Visibility = Visibility.Collapsed;
                        CarouselAdLinkTextBlock.Visibility = Visibility.Collapsed;
                        CarouselAdLinkTextBox.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Collapsed;
                        CarouselAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Collapsed;

                        SlideshowAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementTextBlock.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Collapsed;
                        SlideshowAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Collapsed;
                        break;
                }
                // HasAdTypeOnUI is true whenever any objective is selected, including one that no
                // case matched.
                _appAdTemplate.HasAdTypeOnUI = ObjectiveComboBox.SelectedIndex != -1;

                // Existing campaigns are reloaded for every objective change, because the
                // campaigns offered may depend on the objective. A channel and a page are both
                // required before the request is sent.
                if (_appAdTemplate.UseExistingCampaign && _appAdTemplate.FacebookMarketingChannel != null && _appAdTemplate.FacebookPage != null)
                {
                    // IsBusy is raised before the worker is checked, so the overlay appears even
                    // when the campaign request has to wait for a load that is already running.
                    IsBusy = true;
                    // This text replaces RetrievingPagePosts, which the Post Engagement branch
                    // sets. When both loads are needed, the overlay shows the campaign message
                    // while page posts are still loading.
                    CampaignWaitOverlay.Text = RetrievingCampaigns;
                    // If the worker is still busy, for example with a page-post load started
                    // above, the campaign load is started once that work completes.
                    if (_facebookBackgroundWorker.IsBusy)
                    {
                        // Removing the handler before adding it keeps exactly one subscription.
                        // For example, three objective changes during a page-post load attach
                        // LoadCampaignsAfterWorker only once, so a single campaign request follows
                        // that load.
                        _facebookBackgroundWorker.RunWorkerCompleted -= LoadCampaignsAfterWorker;
                        _facebookBackgroundWorker.RunWorkerCompleted += LoadCampaignsAfterWorker;
                    }
                    else
                    {
                        // The request is a two-element array with the template first and the tag
                        // second, the same shape as the page-post request. The "campaign" tag is
                        // what the worker handler receives to tell the two requests apart.
                        _facebookBackgroundWorker.RunWorkerAsync(new object[] { _appAdTemplate, "campaign" });
                    }
                }

                // From this point on, hidden placements are unchecked so the template does not
                // keep placements the new objective does not show.
                if (ADPlacementCheckBoxDesktopFeed.Visibility == Visibility.Collapsed)
                {
                    // This pass must run after the switch. If it ran earlier, it would clear boxes
                    // using the previous objective's visibility and leave checked the boxes the
                    // new objective hides.
                    ADPlacementCheckBoxDesktopFeed.IsChecked = false;
                }
                if (ADPlacementCheckBoxInstagramStream.Visibility == Visibility.Collapsed)
                {
                    ADPlacementCheckBoxInstagramStream.IsChecked = false;
                }
                if (ADPlacementCheckBoxMobileExternal.Visibility == Visibility.Collapsed)
                {
                    ADPlacementCheckBoxMobileExternal.IsChecked = false;
                }
                // Mobile feed is recomputed on every change instead of only being cleared. It is
                // checked only for App Installs, where it is hidden but required. For every other
                // objective it ends up unchecked, even when it is visible.
                ADPlacementCheckBoxMobileFeed.IsChecked = ADPlacementCheckBoxMobileFeed.Visibility == Visibility.Collapsed && string.Equals(ObjectiveComboBox.SelectedValue.ToString(), "App Installs", StringComparison.InvariantCulture);
                // The standard right column box is collapsed for App Installs, Brand Awareness,
                // Link Clicks and Reach, so those four objectives uncheck it here.
                if (ADPlacementCheckBoxRightColumn.Visibility == Visibility.Collapsed)
                {
                    ADPlacementCheckBoxRightColumn.IsChecked = false;
                }

                // Carousel clearing follows the same visibility rule. Event Responses, Link
                // Clicks, Offer Claims, Page Likes and Video Views collapse all five carousel
                // boxes handled here. All of them are unchecked, except the Instagram stream box
                // under Link Clicks.
                if (CarouselAdPlacementCheckBoxDesktopFeed.Visibility == Visibility.Collapsed)
                {
                    CarouselAdPlacementCheckBoxDesktopFeed.IsChecked = false;
                }
                // For Link Clicks, the carousel Instagram stream placement follows UseCarouselAd
                // instead of its visibility. It can therefore stay checked even though it is
                // collapsed.
                if (_appAdTemplate.Objective == CampaignObjective.LinkClicks)
                {
                    // Trace: with Link Clicks selected and UseCarouselAd true, the collapsed box
                    // is checked; with UseCarouselAd false, it is unchecked. Every other objective
                    // takes the visibility test in the else branch.
                    CarouselAdPlacementCheckBoxInstagramStream.IsChecked = _appAdTemplate.UseCarouselAd;
                }
                else
                {
                    if (CarouselAdPlacementCheckBoxInstagramStream.Visibility == Visibility.Collapsed)
                    {
                        CarouselAdPlacementCheckBoxInstagramStream.IsChecked = false;
                    }
                }
                if (CarouselAdPlacementCheckBoxMobileExternal.Visibility == Visibility.Collapsed)
                {
                    CarouselAdPlacementCheckBoxMobileExternal.IsChecked = false;
                }
                if (CarouselAdPlacementCheckBoxMobileFeed.Visibility == Visibility.Collapsed)
                {
                    CarouselAdPlacementCheckBoxMobileFeed.IsChecked = false;
                }
                if (CarouselAdPlacementCheckBoxRightColumn.Visibility == Visibility.Collapsed)
                {
                    CarouselAdPlacementCheckBoxRightColumn.IsChecked = false;
                }

                // Slideshow boxes are cleared only by visibility, with no objective-specific
                // exception. Link Clicks and Video Views hide all five slideshow boxes handled
                // here.
                if (SlideshowAdPlacementCheckBoxDesktopFeed.Visibility == Visibility.Collapsed)
                {
                    SlideshowAdPlacementCheckBoxDesktopFeed.IsChecked = false;
                }
                // The slideshow Instagram stream box is collapsed for Event Responses, Link
                // Clicks, Offer Claims, Page Likes, Post Engagement and Video Views, so choosing
                // any of those unchecks it.
                if (SlideshowAdPlacementCheckBoxInstagramStream.Visibility == Visibility.Collapsed)
                {
                    SlideshowAdPlacementCheckBoxInstagramStream.IsChecked = false;
                }
                // The slideshow mobile external box is collapsed, and so unchecked here, for App
                // Installs, Brand Awareness, Event Responses, Link Clicks, Reach and Video Views.
                if (SlideshowAdPlacementCheckBoxMobileExternal.Visibility == Visibility.Collapsed)
                {
                    SlideshowAdPlacementCheckBoxMobileExternal.IsChecked = false;
                }
                if (SlideshowAdPlacementCheckBoxMobileFeed.Visibility == Visibility.Collapsed)
                {
                    SlideshowAdPlacementCheckBoxMobileFeed.IsChecked = false;
                }
                if (SlideshowAdPlacementCheckBoxRightColumn.Visibility == Visibility.Collapsed)
                {
                    SlideshowAdPlacementCheckBoxRightColumn.IsChecked = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure while the layout is applied is reported through the shared UI
                // handler, so a bad selection does not crash the designer. The controls may then
                // be left partly updated.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs once as a RunWorkerCompleted handler and starts the campaign load that
        /// ComboBox_SelectionChanged deferred while the worker was busy. It does not read the
        /// finished run's result or error, so the campaign request is made whether that run
        /// succeeded or failed.
        /// </summary>
        private void LoadCampaignsAfterWorker(object sender, RunWorkerCompletedEventArgs e)
        {
            // The handler detaches itself first. Otherwise the campaign load it starts would call
            // it again on completion and start yet another campaign load.
            _facebookBackgroundWorker.RunWorkerCompleted -= LoadCampaignsAfterWorker;
            // Inside a RunWorkerCompleted handler the worker reports idle, but another handler on
            // the same event may already have restarted it. RunWorkerAsync would then throw
            // InvalidOperationException, so this call returns without loading campaigns.
            if (_facebookBackgroundWorker.IsBusy) return;
            // The busy flag and the campaign message are set again, so the overlay describes this
            // campaign load rather than the load that just finished.
            IsBusy = true;
            CampaignWaitOverlay.Text = RetrievingCampaigns;
            // _appAdTemplate is read when this handler runs. The request therefore carries the
            // template as it is after the earlier load completed, not as it was when the request
            // was deferred.
            _facebookBackgroundWorker.RunWorkerAsync(new object[] { _appAdTemplate, "campaign" });
        }
    }
}
