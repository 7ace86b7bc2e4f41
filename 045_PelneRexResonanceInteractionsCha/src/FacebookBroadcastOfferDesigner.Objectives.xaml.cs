/*
 * Reconfigures the Facebook offer designer each time the objective combo box changes. The handler
 * matches the selected value's text against fixed labels and writes the matching CampaignObjective
 * into the shared _template. For each label it shows or collapses the call-to-action, placement,
 * creative, billing and frequency-cap controls, and for some objectives it presets bid and
 * optimization values. Three objectives rewire PropertyChanged subscriptions and may start a
 * lookup, gated by the one-shot _updateConditionalPageFiles flag. After the switch it may queue a
 * campaign load on the shared _facebookBackgroundWorker, deferring it through
 * LoadCampaignsAfterWorker when the worker is busy, and then unchecks placement boxes that ended
 * up collapsed.
 */
using Microsoft.Win32;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Shared;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Interaction logic for FacebookBroadcastOfferDesigner.xaml
    /// </summary>
    public partial class FacebookBroadcastOfferDesigner : OfferDesignerBase
    {
        // Contains method definitions for the ComboBox and the changecampaignselection events

        #region --> ComboBox Change

        // Stage II; Step IV - CSC - Contains the event handler for the main user interface; the drop down list containing the objectives;
        // Depending on the selected Objective; the user interface for the relevant screen is revealed

        #region Change events for the 'Objective' ComboBox

        /// <summary>
        /// Checks which Option has been selected from a list called objective and acts accordingly.
        /// Disables the/s control/s which are not desired
        /// Sets the visible control/s which are desired
        /// Sets the optimizeme fields relevant to the chosen objective
        /// Populates any new data for drop down lists which hasnt been populated as of yet
        /// e.g Event Response to an event might include; pages "Events" , campaign "My USA Vacation Event Response"
        /// the lists named "Events" and campaigns" would be populated with appropriate data as above.
        /// 
        /// Will also initiate ajax calls for the Objectives; which require the resource for e.g.
        /// thatswhy; the Post Engagement objective will require ajax interaction with the Facebook Graph api
        /// Call out to get the Facebook post IDs and for the same reason the Offer Claims objective and eventResponses   
        /// 
        /// This main method is divided into sections; one section for each ComboBoxItem
        /// Within each section; the necessary show and hide of controls is called
        /// 
        /// Following on is general comments for all the change events.
        /// --------------------------------------------------------------------------
        /// Below for a more in depth information of the available objectives please refer to Facebooks Powereditor help section
        /// Or see the official site for more detailed information.
        /// http://www.facebook.com/business/marketing
        /// 
        /// or 
        /// http://www.facebook.com/business/marketing/objectives
        /// 
        /// Mostly the objectives are dependent on each other for correct back end validation with facebooks api.
        /// i.e can not pick without assigned optimizations or facebook error message will be returned.
        /// --------------------------------------------------------------------------
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The try wraps the whole handler, so an exception from any step goes to the catch at
            // the end instead of leaving the WPF SelectionChanged event. That covers reading the
            // combo box, touching the template and starting a background request. Nothing undoes
            // assignments made before the throw, so controls already switched keep their new
            // visibility.
            try
            {
                // With _template null the handler does nothing at all: no property notification,
                // no objective write, no campaign request and no placement clean-up. Every later
                // step reads _template.MarketingTemplate with no further check on _template
                // itself, so this guard keeps the switch cases from touching an unassigned
                // template.
                if (_template != null)
                {
                    // The Objective notification is raised ahead of the switch. It therefore fires
                    // on every selection change once a template exists, including one whose value
                    // matches no case, and it runs before this handler assigns
                    // _template.MarketingTemplate.Objective.
                    RaisePropertyChanged("Objective");


                    // Dispatch uses the string form of SelectedValue, so the case labels must
                    // match the combo box values character for character, including spaces and
                    // capitals; a value of "Link clicks" would hit no case. There is no default
                    // branch, so an unmatched value leaves every control and the template
                    // objective unchanged, while the code after the switch still runs. A null
                    // SelectedValue throws on ToString and lands in the catch block.
                    switch (ObjectiveComboBox.SelectedValue.ToString())
                    {
                        #region --> AppInstalls; App Installs campaign option

                        // Stage II, Step V - CSC Message id 3:
                        // We set the correct objective for the marketing template; then we disable
                        // and enable the necessary graphical elements which allows a user to progress to the next step in Marketing
                        // The user will be able to select and populate the specific user interface fields which this
                        // Ad type requires
                        // The proceding optimisations and 3rd party optimisations are also  correctly configured
                        case "App Installs":
                            // App Installs is the only objective that sets IsMobile to true; every
                            // other case writes false. It shows the app-install call-to-action
                            // combo for standard and carousel ads, keeps the slideshow
                            // call-to-action label and combos collapsed, and shows the store URL
                            // fields. The billing and optimization combos stay visible and are not
                            // preset here, so whatever the user chose under the previous objective
                            // is kept.
                            _template.MarketingTemplate.Objective = CampaignObjective.AppInstalls;
                            // TextBlockCta is shown for App Installs, Conversions, Link Clicks and
                            // Video Views, the four objectives that each reveal one standard-ad
                            // call-to-action combo. Every other case collapses this label together
                            // with all four standard call-to-action combos.
                            TextBlockCta.Visibility = Visibility.Visible;
                            CallToActionForAppInstallsComboBox.Visibility = Visibility.Visible;
                            CallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForVideoViewsComboBox.Visibility = Visibility.Collapsed;
                            // The carousel call-to-action label is shown for the same four
                            // objectives as TextBlockCta. This handler assigns three carousel
                            // call-to-action combos, for app installs, conversion and link clicks,
                            // and App Installs reveals the first of them.
                            TextBlockCarouselAdCta.Visibility = Visibility.Visible;
                            CarouselAdCallToActionForAppInstallsComboBox.Visibility = Visibility.Visible;
                            CarouselAdCallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            // The slideshow call-to-action label is visible only under Conversions
                            // and Link Clicks, the two objectives that also reveal a slideshow
                            // call-to-action combo. App Installs collapses the label and both
                            // slideshow combos.
                            TextBlockSlideshowAdCta.Visibility = Visibility.Collapsed;
                            SlideshowAdCallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            SlideshowAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            // The store URL label and box are visible under App Installs, Brand
                            // Awareness, Conversions, Link Clicks, Reach and Video Views. They are
                            // collapsed under Event Responses, Offer Claims, Page Likes and Post
                            // Engagement.
                            StoreUrlTextBlock.Visibility = Visibility.Visible;
                            StoreUrlTextBox.Visibility = Visibility.Visible;
                            EventsTextBlock.Visibility = Visibility.Collapsed;
                            EventComboBox.Visibility = Visibility.Collapsed;
                            OffersTextBlock.Visibility = Visibility.Collapsed;
                            OfferComboBox.Visibility = Visibility.Collapsed;
                            PagePostsTextBlock.Visibility = Visibility.Collapsed;
                            PagePostsComboBox.Visibility = Visibility.Collapsed;
                            // ADTitleGrid is collapsed here and in every case except Link Clicks.
                            // ADPlacementGrid is visible here and in every case except Link
                            // Clicks.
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
                            // StandardPostOnWall and CarouselPostOnWall are shown only for App
                            // Installs, Link Clicks and Video Views; every other objective
                            // collapses both.
                            StandardPostOnWall.Visibility = Visibility.Visible;
                            CarouselPostOnWall.Visibility = Visibility.Visible;
                            BillingEventTextBlock.Visibility = Visibility.Visible;
                            BillingEventComboBox.Visibility = Visibility.Visible;
                            OptimizationGoalTextBlock.Visibility = Visibility.Visible;
                            OptimizationGoalComboBox.Visibility = Visibility.Visible;
                            // The five frequency-cap controls are collapsed here and in every
                            // other case except Reach, which shows them only when the ad set is
                            // already optimized for reach.
                            FrequencyCapTextBlock.Visibility = Visibility.Collapsed;
                            FrequencyCapImpressionTextBox.Visibility = Visibility.Collapsed;
                            FrequencyCapImpressionTextBlock.Visibility = Visibility.Collapsed;
                            FrequencyCapDaysTextBlock.Visibility = Visibility.Collapsed;
                            FrequencyCapDaysTextBox.Visibility = Visibility.Collapsed;
                            // All three ad-format radio buttons stay enabled for App Installs.
                            // RbStandardAd is enabled in every case, while carousel and slideshow
                            // are enabled only for App Installs, Brand Awareness, Conversions,
                            // Link Clicks and Reach.
                            RbStandardAd.IsEnabled = true;
                            RbCarouselAd.IsEnabled = true;
                            RbSlideshowAd.IsEnabled = true;
                            ImageChooserControl.IsEnabled = true;
                            // This is the only true assignment of IsMobile in the handler, so
                            // moving from App Installs to any other objective sets it back to
                            // false.
                            IsMobile = true;
                            // Under App Installs every standard-ad placement checkbox and both
                            // standard placement labels are collapsed. Because the clean-up after
                            // the switch unchecks collapsed boxes, a standard ad that had desktop
                            // feed or mobile feed ticked under another objective loses that tick
                            // when App Installs is chosen.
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
                            // For carousel and slideshow ads, App Installs offers desktop feed,
                            // mobile feed, Instagram stream, mobile external, Messenger stories,
                            // Instagram stories and Instagram explore. The right column, Messenger
                            // home and Messenger sponsored-message boxes stay collapsed.
                            CarouselAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Visible;
                            // The three mobile placement labels, for standard, carousel and
                            // slideshow ads, are collapsed in this case and in every other, so
                            // this handler never shows any of them.
                            CarouselAdPlacementTextBlock.Visibility = Visibility.Visible;
                            CarouselAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                            CarouselAdLinkTextBlock.Visibility = Visibility.Visible;
                            CarouselAdLinkTextBox.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Visible;
                            SlideshowAdPlacementTextBlock.Visibility = Visibility.Visible;
                            SlideshowAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;
                            break;

                        #endregion

                        #region --> Brand awareness; Brand Awareness campaign option

                        // Stage II, Step V - CSC Message id 3:
                        // We set the correct objective for the marketing template; then we disable
                        // and enable the necessary graphical elements which allows a user to progress to the next step in Marketing
                        // The user will be able to select and populate the specific user interface fields which this
                        // Ad type requires
                        // The proceding optimisations and 3rd party optimisations are also  correctly configured
                        case "Brand Awareness":
                            // Brand Awareness fixes the delivery settings instead of leaving them
                            // to the user. The optimization goal becomes AdRecallLift and the
                            // billing event becomes Impressions, written both to the combo boxes
                            // and to the ad set. Both combos and their labels are then collapsed
                            // further down, so they cannot be changed while this objective is
                            // selected.
                            _template.MarketingTemplate.Objective = CampaignObjective.BrandAwareness;
                            // The combos are set first and the AdSet fields are then written
                            // directly, so the ad set holds these two values whether or not the
                            // combos are bound to it.
                            OptimizationGoalComboBox.SelectedValue = OptimizationGoal.AdRecallLift;
                            BillingEventComboBox.SelectedValue = BidType.Impressions;
                            _template.MarketingTemplate.AdSet.Optimization = OptimizationGoal.AdRecallLift;
                            _template.MarketingTemplate.AdSet.BidType = BidType.Impressions;
                            // Brand Awareness collapses every call-to-action label and combo for
                            // all three ad formats, so no call-to-action can be picked under this
                            // objective.
                            TextBlockCta.Visibility = Visibility.Collapsed;
                            CallToActionForAppInstallsComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForVideoViewsComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForAppInstallsComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            TextBlockCarouselAdCta.Visibility = Visibility.Collapsed;
                            TextBlockSlideshowAdCta.Visibility = Visibility.Collapsed;
                            SlideshowAdCallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            SlideshowAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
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
                            // Both delivery combos and their labels are collapsed right after
                            // their values were fixed above. Under Brand Awareness the user sees
                            // neither the billing event nor the optimization goal, yet the ad set
                            // carries AdRecallLift and Impressions.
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
                            RbCarouselAd.IsEnabled = true;
                            RbSlideshowAd.IsEnabled = true;
                            ImageChooserControl.IsEnabled = true;
                            // Brand Awareness and every other case except App Installs write false
                            // here, so IsMobile reflects only whether App Installs is the current
                            // objective.
                            IsMobile = false;
                            // For standard ads Brand Awareness offers desktop feed, mobile feed,
                            // Instagram stream, mobile external, Instagram stories and Instagram
                            // explore, but not the right column or any Messenger placement. The
                            // carousel and slideshow groups offer the same set plus Messenger
                            // sponsored messages, with Messenger stories and Messenger home
                            // collapsed.
                            ADPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                            ADPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxMobileExternal.Visibility = Visibility.Visible;
                            ADPlacementTextBlock.Visibility = Visibility.Visible;
                            ADPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                            ADPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                            ADPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                            ADPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                            ADPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Visible;
                            CarouselAdPlacementTextBlock.Visibility = Visibility.Visible;
                            CarouselAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                            CarouselAdLinkTextBlock.Visibility = Visibility.Visible;
                            CarouselAdLinkTextBox.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Visible;
                            SlideshowAdPlacementTextBlock.Visibility = Visibility.Visible;
                            SlideshowAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;
                            break;

                        #endregion

                        #region --> Conversions; web conversions campaign option

                        // Stage II, Step V - CSC Message id 3:
                        // We set the correct objective for the marketing template; then we disable
                        // and enable the necessary graphical elements which allows a user to progress to the next step in Marketing
                        // The user will be able to select and populate the specific user interface fields which this
                        // Ad type requires
                        // The proceding optimisations and 3rd party optimisations are also  correctly configured
                        case "Conversions":
                            // Conversions and Link Clicks are the two objectives that show a
                            // call-to-action for all three ad formats. Conversions uses the
                            // conversion variant of the standard, carousel and slideshow combos.
                            _template.MarketingTemplate.Objective = CampaignObjective.Conversions;
                            TextBlockCta.Visibility = Visibility.Visible;
                            CallToActionForAppInstallsComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForConversionComboBox.Visibility = Visibility.Visible;
                            CallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForVideoViewsComboBox.Visibility = Visibility.Collapsed;
                            TextBlockCarouselAdCta.Visibility = Visibility.Visible;
                            CarouselAdCallToActionForAppInstallsComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForConversionComboBox.Visibility = Visibility.Visible;
                            CarouselAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            TextBlockSlideshowAdCta.Visibility = Visibility.Visible;
                            SlideshowAdCallToActionForConversionComboBox.Visibility = Visibility.Visible;
                            SlideshowAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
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
                            // The pixel id and custom event type controls are revealed only here;
                            // every other objective collapses all four controls.
                            PixelIdTextBlock.Visibility = Visibility.Visible;
                            PixelIdTextBox.Visibility = Visibility.Visible;
                            CustomEventTypeTextBlock.Visibility = Visibility.Visible;
                            CustomEventTypeComboBox.Visibility = Visibility.Visible;
                            StandardPostOnWall.Visibility = Visibility.Collapsed;
                            CarouselPostOnWall.Visibility = Visibility.Collapsed;
                            // The billing and optimization combos are visible for Conversions but
                            // not preset. Values carried over from the previous objective
                            // therefore stay selected until the user changes them; after Brand
                            // Awareness, for example, the combos still show AdRecallLift and
                            // Impressions.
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
                            IsMobile = false;
                            ADPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            // Conversions is the only objective that makes the right-column
                            // placement visible, and it does so for standard, carousel and
                            // slideshow ads alike. In exchange, mobile external is collapsed in
                            // all three groups.
                            ADPlacementCheckBoxRightColumn.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                            ADPlacementTextBlock.Visibility = Visibility.Visible;
                            ADPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                            ADPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                            ADPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                            ADPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxRightColumn.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementTextBlock.Visibility = Visibility.Visible;
                            CarouselAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                            // CarouselAdMultiShareEndCard is assigned in this case and six others.
                            // App Installs, Brand Awareness and Reach leave it untouched, so after
                            // one of those it keeps whatever visibility the previous objective
                            // gave it.
                            CarouselAdMultiShareEndCard.Visibility = Visibility.Visible;
                            CarouselAdLinkTextBlock.Visibility = Visibility.Visible;
                            CarouselAdLinkTextBox.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxRightColumn.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementTextBlock.Visibility = Visibility.Visible;
                            SlideshowAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;
                            break;

                        #endregion

                        #region --> EventResponses; Event Responses campaign option

                        // Stage II, Step V - CSC Message id 3:
                        // We set the correct objective for the marketing template; then we disable
                        // and enable the necessary graphical elements which allows a user to progress to the next step in Marketing
                        // The user will be able to select and populate the specific user interface fields which this
                        // Ad type requires
                        // The proceding optimisations and 3rd party optimisations are also  correctly configured
                        case "Event Responses":
                            // Event Responses collapses every call-to-action and store URL control
                            // and shows the events picker. It allows only standard ads by
                            // disabling the carousel and slideshow radio buttons further down.
                            _template.MarketingTemplate.Objective = CampaignObjective.EventResponses;
                            TextBlockCta.Visibility = Visibility.Collapsed;
                            CallToActionForAppInstallsComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForVideoViewsComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForAppInstallsComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            TextBlockCarouselAdCta.Visibility = Visibility.Collapsed;
                            TextBlockSlideshowAdCta.Visibility = Visibility.Collapsed;
                            SlideshowAdCallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            SlideshowAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            StoreUrlTextBlock.Visibility = Visibility.Collapsed;
                            StoreUrlTextBox.Visibility = Visibility.Collapsed;
                            // The events picker is visible only for Event Responses, with the
                            // offers and page-posts pickers collapsed. Each of the three pickers
                            // is shown by exactly one objective: events here, offers under Offer
                            // Claims and page posts under Post Engagement.
                            EventsTextBlock.Visibility = Visibility.Visible;
                            EventComboBox.Visibility = Visibility.Visible;
                            OffersTextBlock.Visibility = Visibility.Collapsed;
                            OfferComboBox.Visibility = Visibility.Collapsed;
                            PagePostsTextBlock.Visibility = Visibility.Collapsed;
                            PagePostsComboBox.Visibility = Visibility.Collapsed;
                            ADTitleGrid.Visibility = Visibility.Collapsed;
                            ADPlacementGrid.Visibility = Visibility.Visible;
                            // ADCreativeDetailsGrid is collapsed only by Event Responses and Post
                            // Engagement. Neither case assigns the display text, image chooser
                            // visibility, Or separator or video fields, so those controls keep the
                            // visibility the previous objective gave them.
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
                            // Event Responses, Offer Claims, Page Likes, Post Engagement and Video
                            // Views disable the carousel and slideshow radio buttons. In WPF,
                            // disabling a radio button does not change IsChecked, so a carousel or
                            // slideshow choice made under an earlier objective stays checked.
                            RbCarouselAd.IsEnabled = false;
                            RbSlideshowAd.IsEnabled = false;
                            ImageChooserControl.IsEnabled = true;
                            IsMobile = false;
                            // Each objective that picks an existing Facebook item attaches one
                            // PropertyChanged handler and detaches the other two. Event Responses
                            // attaches Event_PropertyChanged and detaches the offer and page-post
                            // handlers, so changes on those objects no longer call these handlers.
                            // Each reference is null-checked because the template may not hold
                            // that item yet.
                            if (_template.MarketingTemplate.Event != null)
                            {
                                _template.MarketingTemplate.Event.PropertyChanged += Event_PropertyChanged;
                            }
                            if (_template.MarketingTemplate.Offer != null)
                            {
                                // For a standard event, removing a handler that was never added
                                // does nothing, so these detach calls are harmless the first time
                                // Event Responses is chosen.
                                _template.MarketingTemplate.Offer.PropertyChanged -= Offer_PropertyChanged;
                            }
                            if (_template.MarketingTemplate.PagePost != null)
                            {
                                _template.MarketingTemplate.PagePost.PropertyChanged -= PagePost_PropertyChanged;
                            }
                            // _updateConditionalPageFiles works as a one-shot skip. When it is
                            // false the lookup does not run and the flag becomes true, so the next
                            // selection of Event Responses, Offer Claims or Post Engagement
                            // performs its lookup. For example, with the flag false, choosing
                            // Event Responses leaves the events list alone and sets the flag;
                            // choosing Offer Claims afterwards calls GetOffers.
                            if (_updateConditionalPageFiles)
                            {
                                // GetEvents is called inline. An exception thrown from it skips
                                // the placement assignments that follow in this case and goes to
                                // the catch block.
                                GetEvents();
                            }
                            else
                            {
                                // Setting the flag here consumes the single skip. Other objectives
                                // never touch the flag, so the skip is used up only by Event
                                // Responses, Offer Claims or Post Engagement.
                                _updateConditionalPageFiles = true;
                            }
                            // Event Responses limits standard and slideshow placements to desktop
                            // feed and mobile feed. It collapses every carousel placement checkbox
                            // and both carousel placement labels, while the carousel link fields
                            // and multi-share end card are shown.
                            ADPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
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
                            SlideshowAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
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

                        #endregion

                        #region --> LinkClicks; Link Clicks campaign option

                        // Stage II, Step V - CSC Message id 3:
                        // We set the correct objective for the marketing template; then we disable
                        // and enable the necessary graphical elements which allows a user to progress to the next step in Marketing
                        // The user will be able to select and populate the specific user interface fields which this
                        // Ad type requires
                        // The proceding optimisations and 3rd party optimisations are also  correctly configured
                        case "Link Clicks":
                            // Link Clicks is the only objective that shows ADTitleGrid and the
                            // only one that collapses ADPlacementGrid. Every placement checkbox in
                            // all three groups is also collapsed, so the clean-up after the switch
                            // unchecks all fifteen boxes it handles.
                            _template.MarketingTemplate.Objective = CampaignObjective.LinkClicks;
                            TextBlockCta.Visibility = Visibility.Visible;
                            CallToActionForAppInstallsComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForLinkClicksComboBox.Visibility = Visibility.Visible;
                            CallToActionForVideoViewsComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForAppInstallsComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Visible;
                            TextBlockCarouselAdCta.Visibility = Visibility.Visible;
                            // Link Clicks uses the link-clicks variant of the call-to-action combo
                            // for standard, carousel and slideshow ads, each with its label
                            // visible.
                            TextBlockSlideshowAdCta.Visibility = Visibility.Visible;
                            SlideshowAdCallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            SlideshowAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Visible;
                            StoreUrlTextBlock.Visibility = Visibility.Visible;
                            StoreUrlTextBox.Visibility = Visibility.Visible;
                            EventsTextBlock.Visibility = Visibility.Collapsed;
                            EventComboBox.Visibility = Visibility.Collapsed;
                            OffersTextBlock.Visibility = Visibility.Collapsed;
                            OfferComboBox.Visibility = Visibility.Collapsed;
                            PagePostsTextBlock.Visibility = Visibility.Collapsed;
                            PagePostsComboBox.Visibility = Visibility.Collapsed;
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
                            // All three formats remain selectable under Link Clicks, even though
                            // every placement checkbox is collapsed.
                            RbStandardAd.IsEnabled = true;
                            RbCarouselAd.IsEnabled = true;
                            RbSlideshowAd.IsEnabled = true;
                            ImageChooserControl.IsEnabled = true;
                            IsMobile = false;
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

                        #endregion

                        #region --> OfferClaims; Offer Clicks campaign option

                        // Stage II, Step V - CSC Message id 3:
                        // We set the correct objective for the marketing template; then we disable
                        // and enable the necessary graphical elements which allows a user to progress to the next step in Marketing
                        // The user will be able to select and populate the specific user interface fields which this
                        // Ad type requires
                        // The proceding optimisations and 3rd party optimisations are also  correctly configured
                        case "Offer Claims":
                            // Offer Claims presets the billing event to OfferClaims on both the
                            // combo and the ad set and then collapses the billing and optimization
                            // combos. Unlike Brand Awareness it does not assign an optimization
                            // goal, so AdSet.Optimization keeps its previous value.
                            _template.MarketingTemplate.Objective = CampaignObjective.OfferClaims;
                            BillingEventComboBox.SelectedValue = BidType.OfferClaims;
                            _template.MarketingTemplate.AdSet.BidType = BidType.OfferClaims;
                            TextBlockCta.Visibility = Visibility.Collapsed;
                            CallToActionForAppInstallsComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForVideoViewsComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForAppInstallsComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            TextBlockCarouselAdCta.Visibility = Visibility.Collapsed;
                            TextBlockSlideshowAdCta.Visibility = Visibility.Collapsed;
                            SlideshowAdCallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            SlideshowAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            StoreUrlTextBlock.Visibility = Visibility.Collapsed;
                            StoreUrlTextBox.Visibility = Visibility.Collapsed;
                            EventsTextBlock.Visibility = Visibility.Collapsed;
                            EventComboBox.Visibility = Visibility.Collapsed;
                            // The offers picker is revealed only for Offer Claims, alongside the
                            // creative details grid.
                            OffersTextBlock.Visibility = Visibility.Visible;
                            OfferComboBox.Visibility = Visibility.Visible;
                            PagePostsTextBlock.Visibility = Visibility.Collapsed;
                            PagePostsComboBox.Visibility = Visibility.Collapsed;
                            ADTitleGrid.Visibility = Visibility.Collapsed;
                            ADPlacementGrid.Visibility = Visibility.Visible;
                            ADCreativeDetailsGrid.Visibility = Visibility.Visible;
                            TextBlockDisplay.Visibility = Visibility.Visible;
                            ImageChooserControl.Visibility = Visibility.Visible;
                            // Offer Claims is the only objective that explicitly collapses the Or
                            // separator and the video file and video name fields while keeping the
                            // image chooser visible, so only an image can be chosen for the
                            // creative.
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
                            // Only standard ads are allowed under Offer Claims, as under Event
                            // Responses, Page Likes, Post Engagement and Video Views.
                            RbCarouselAd.IsEnabled = false;
                            RbSlideshowAd.IsEnabled = false;
                            ImageChooserControl.IsEnabled = true;
                            IsMobile = false;
                            // Offer Claims attaches only Offer_PropertyChanged and detaches the
                            // event and page-post handlers, following the same null-checked
                            // pattern as Event Responses.
                            if (_template.MarketingTemplate.Event != null)
                            {
                                _template.MarketingTemplate.Event.PropertyChanged -= Event_PropertyChanged;
                            }
                            if (_template.MarketingTemplate.Offer != null)
                            {
                                _template.MarketingTemplate.Offer.PropertyChanged += Offer_PropertyChanged;
                            }
                            if (_template.MarketingTemplate.PagePost != null)
                            {
                                _template.MarketingTemplate.PagePost.PropertyChanged -= PagePost_PropertyChanged;
                            }
                            // This follows the same one-shot rule as the events lookup: GetOffers
                            // runs only when the flag is already true, and an exception from it
                            // skips the rest of the case.
                            if (_updateConditionalPageFiles)
                            {
                                GetOffers();
                            }
                            else
                            {
                                // As with Event Responses, this consumes the skip, so the next
                                // selection of any of the three lookup objectives fetches its
                                // data.
                                _updateConditionalPageFiles = true;
                            }
                            // Offer Claims uses exactly the same placement visibility as Event
                            // Responses. Standard and slideshow ads get desktop feed and mobile
                            // feed, and every carousel placement is collapsed while the carousel
                            // link and end card are shown.
                            ADPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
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
                            SlideshowAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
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

                        #endregion

                        #region --> PageLikes; Page Likes Campaign option

                        // Stage II, Step V - CSC Message id 3:
                        // We set the correct objective for the marketing template; then we disable
                        // and enable the necessary graphical elements which allows a user to progress to the next step in Marketing
                        // The user will be able to select and populate the specific user interface fields which this
                        // Ad type requires
                        // The proceding optimisations and 3rd party optimisations are also  correctly configured
                        case "Page Likes":
                            // Page Likes shows no call-to-action, store URL or picker controls. It
                            // keeps billing and optimization open to the user and restricts ads to
                            // the standard format.
                            _template.MarketingTemplate.Objective = CampaignObjective.PageLikes;
                            TextBlockCta.Visibility = Visibility.Collapsed;
                            CallToActionForAppInstallsComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForVideoViewsComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForAppInstallsComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            TextBlockCarouselAdCta.Visibility = Visibility.Collapsed;
                            TextBlockSlideshowAdCta.Visibility = Visibility.Collapsed;
                            SlideshowAdCallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            SlideshowAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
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
                            IsMobile = false;
                            // Standard and slideshow placements under Page Likes are limited to
                            // desktop feed and mobile feed, the same as Event Responses and Offer
                            // Claims.
                            ADPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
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
                            // Page Likes collapses the five main carousel placement checkboxes and
                            // the carousel label. It makes all three Messenger carousel placements
                            // and Instagram stories and explore visible, and it is the only
                            // objective that shows the Messenger home placement for any format.
                            CarouselAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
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

                        #endregion

                        #region --> Post Engagement

                        // Stage II, Step V - CSC Message id 3:
                        // We set the correct objective for the marketing template; then we disable
                        // and enable the necessary graphical elements which allows a user to progress to the next step in Marketing
                        // The user will be able to select and populate the specific user interface fields which this
                        // Ad type requires
                        // The proceding optimisations and 3rd party optimisations are also  correctly configured
                        case "Post Engagement":
                            // Post Engagement collapses the creative details grid and shows the
                            // page-posts picker instead. Carousel and slideshow are disabled, and
                            // billing and optimization stay selectable.
                            _template.MarketingTemplate.Objective = CampaignObjective.PostEngagement;
                            TextBlockCta.Visibility = Visibility.Collapsed;
                            CallToActionForAppInstallsComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForVideoViewsComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForAppInstallsComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            TextBlockCarouselAdCta.Visibility = Visibility.Collapsed;
                            TextBlockSlideshowAdCta.Visibility = Visibility.Collapsed;
                            SlideshowAdCallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            SlideshowAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            StoreUrlTextBlock.Visibility = Visibility.Collapsed;
                            StoreUrlTextBox.Visibility = Visibility.Collapsed;
                            EventsTextBlock.Visibility = Visibility.Collapsed;
                            EventComboBox.Visibility = Visibility.Collapsed;
                            OffersTextBlock.Visibility = Visibility.Collapsed;
                            OfferComboBox.Visibility = Visibility.Collapsed;
                            // The page-posts picker belongs only to this objective; its items come
                            // from the GetPagePost request started below, not from a direct method
                            // call.
                            PagePostsTextBlock.Visibility = Visibility.Visible;
                            PagePostsComboBox.Visibility = Visibility.Visible;
                            ADTitleGrid.Visibility = Visibility.Collapsed;
                            ADPlacementGrid.Visibility = Visibility.Visible;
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
                            IsMobile = false;
                            // Post Engagement attaches only PagePost_PropertyChanged and detaches
                            // the event and offer handlers, mirroring the other two lookup
                            // objectives.
                            if (_template.MarketingTemplate.Event != null)
                            {
                                _template.MarketingTemplate.Event.PropertyChanged -= Event_PropertyChanged;
                            }
                            if (_template.MarketingTemplate.Offer != null)
                            {
                                _template.MarketingTemplate.Offer.PropertyChanged -= Offer_PropertyChanged;
                            }
                            if (_template.MarketingTemplate.PagePost != null)
                            {
                                _template.MarketingTemplate.PagePost.PropertyChanged += PagePost_PropertyChanged;
                            }

                            // The page-post lookup uses the same one-shot flag but runs through
                            // the shared background worker. It needs a FacebookChannel; with none,
                            // no request is made and the busy overlay is not touched, and the flag
                            // stays true.
                            if (_updateConditionalPageFiles==true)
                            {
                                if (this.FacebookChannel != null)
                                {
                                    // IsBusy and the overlay text are set before the worker state
                                    // is checked. If a load is already running, the overlay
                                    // therefore shows the page-post message while that earlier
                                    // request finishes.
                                    this.IsBusy = true;
                                    MarketingCampaignWaitOverlay.Text = PelneRex.Plugins.Globalization.Shared.RetrievingPagePosts;
                                    // RunWorkerAsync throws InvalidOperationException while the
                                    // worker is still running. A load already in flight therefore
                                    // skips the request here instead of queuing a second one, and
                                    // the rest of this case still runs.
                                    if (!_facebookBackgroundWorker.IsBusy)
                                    {
                                    // The request bundles the channel and the offer template with
                                    // the GetPagePost action type. RunWorkerAsync hands this
                                    // object to the worker's DoWork handler as its argument, which
                                    // is how the background code learns which lookup to perform.
                                    // Both values go through CopySerializorObject before being
                                    // handed over.
                                    var la = new RequestAction
                                    {
                                        FacebookChannel = this.FacebookChannel.CopySerializorObject(),
                                        ActionType = RequestActionType.GetPagePost,
                                        OfferTemplate = _template.CopySerializorObject()
                                    };
                                    // RunWorkerAsync returns at once, and the page posts are
                                    // produced on the worker after this handler has returned, so
                                    // nothing later in this method can read them.
                                    _facebookBackgroundWorker.RunWorkerAsync(la);
                                    }
                                }
                            }
                            else
                            {
                                // The skip is consumed even when no channel would have been
                                // available, so the following lookup selection always attempts its
                                // request.
                                _updateConditionalPageFiles = true;
                            }
                            
                            // Post Engagement offers desktop feed and mobile feed for standard and
                            // slideshow ads. For carousel ads it also shows Messenger sponsored
                            // messages and Instagram stories and explore, even though the carousel
                            // radio button is disabled in this case.
                            ADPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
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
                            CarouselAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementTextBlock.Visibility = Visibility.Visible;
                            CarouselAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                            CarouselAdMultiShareEndCard.Visibility = Visibility.Visible;
                            CarouselAdLinkTextBlock.Visibility = Visibility.Visible;
                            CarouselAdLinkTextBox.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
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

                        #endregion

                        #region --> Reach; Reach campaign option

                        // Stage II, Step V - CSC Message id 3:
                        // We set the correct objective for the marketing template; then we disable
                        // and enable the necessary graphical elements which allows a user to progress to the next step in Marketing
                        // The user will be able to select and populate the specific user interface fields which this
                        // Ad type requires
                        // The proceding optimisations and 3rd party optimisations are also  correctly configured
                        case "Reach":
                            // Reach keeps billing and optimization selectable and enables all
                            // three ad formats. In every placement group it offers only desktop
                            // feed, mobile feed and Messenger stories.
                            _template.MarketingTemplate.Objective = CampaignObjective.Reach;
                            TextBlockCta.Visibility = Visibility.Collapsed;
                            CallToActionForAppInstallsComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForVideoViewsComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForAppInstallsComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            TextBlockCarouselAdCta.Visibility = Visibility.Collapsed;
                            TextBlockSlideshowAdCta.Visibility = Visibility.Collapsed;
                            SlideshowAdCallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            SlideshowAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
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
                            // The frequency-cap fields depend on the ad set's optimization goal at
                            // the moment Reach is chosen. With AdSet.Optimization equal to
                            // OptimizationGoal.Reach all five cap controls are shown; with any
                            // other goal all five are collapsed. This handler re-evaluates the
                            // condition only on the next objective selection.
                            if (_template.MarketingTemplate.AdSet.Optimization == OptimizationGoal.Reach)
                            {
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
                            // Reach is the one objective with a conditional block that still
                            // enables carousel and slideshow, alongside App Installs, Brand
                            // Awareness, Conversions and Link Clicks.
                            RbCarouselAd.IsEnabled = true;
                            RbSlideshowAd.IsEnabled = true;
                            ImageChooserControl.IsEnabled = true;
                            IsMobile = false;
                            ADPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                            ADPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                            ADPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                            ADPlacementTextBlock.Visibility = Visibility.Visible;
                            ADPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                            ADPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                            ADPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                            ADPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxInstagramStories.Visibility = Visibility.Collapsed;
                            ADPlacementCheckBoxInstagramExplore.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementTextBlock.Visibility = Visibility.Visible;
                            CarouselAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                            CarouselAdLinkTextBlock.Visibility = Visibility.Visible;
                            CarouselAdLinkTextBox.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementTextBlock.Visibility = Visibility.Visible;
                            SlideshowAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Visible;
                            SlideshowAdPlacementCheckBoxInstagramStories.Visibility = Visibility.Collapsed;
                            SlideshowAdPlacementCheckBoxInstagramExplore.Visibility = Visibility.Collapsed;
                            break;
                        #endregion

                        #region --> VideoViews; Video View campaign option

                        // Stage II, Step V - CSC Message id 3:
                        // We set the correct objective for the marketing template; then we disable
                        // and enable the necessary graphical elements which allows a user to progress to the next step in Marketing
                        // The user will be able to select and populate the specific user interface fields which this
                        // Ad type requires
                        // The proceding optimisations and 3rd party optimisations are also  correctly configured
                        case "Video Views":
                            // Video Views writes Impressions as the ad set's billing event,
                            // selects Thruplay in the optimization combo, and then collapses the
                            // billing and optimization combos. In this case the billing combo's
                            // SelectedValue and AdSet.Optimization are not assigned directly.
                            _template.MarketingTemplate.Objective = CampaignObjective.VideoViews;
                            _template.MarketingTemplate.AdSet.BidType = BidType.Impressions;
                            // Only the optimization combo receives a value here. Whatever reaches
                            // the ad set's optimization goal from this selection comes through the
                            // combo, not through a direct AdSet assignment as under Brand
                            // Awareness.
                            OptimizationGoalComboBox.SelectedValue = OptimizationGoal.Thruplay;
                            TextBlockCta.Visibility = Visibility.Visible;
                            CallToActionForAppInstallsComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            CallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            // Only the video-views call-to-action combo is shown for standard ads
                            // under this objective; the other three standard combos are collapsed.
                            CallToActionForVideoViewsComboBox.Visibility = Visibility.Visible;
                            CarouselAdCallToActionForAppInstallsComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            CarouselAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
                            TextBlockCarouselAdCta.Visibility = Visibility.Visible;
                            TextBlockSlideshowAdCta.Visibility = Visibility.Collapsed;
                            SlideshowAdCallToActionForConversionComboBox.Visibility = Visibility.Collapsed;
                            SlideshowAdCallToActionForLinkClicksComboBox.Visibility = Visibility.Collapsed;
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
                            // With billing and optimization hidden, the user cannot change the
                            // Impressions billing event or the Thruplay goal while Video Views is
                            // selected.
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
                            IsMobile = false;
                            // Video Views offers standard placements including Instagram stream,
                            // Messenger sponsored messages and Instagram stories and explore. It
                            // collapses every carousel and slideshow placement along with the
                            // carousel link and multi-share end card, in line with those two
                            // formats being disabled.
                            ADPlacementCheckBoxDesktopFeed.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                            ADPlacementCheckBoxMobileFeed.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxInstagramStream.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                            ADPlacementTextBlock.Visibility = Visibility.Visible;
                            ADPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
                            ADPlacementCheckBoxFacebookMessengerHome.Visibility = Visibility.Collapsed;
                            ADPlacementCheckBoxFacebookMessengerSponsoredMessages.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxFacebookMessengerStories.Visibility = Visibility.Collapsed;
                            ADPlacementCheckBoxInstagramStories.Visibility = Visibility.Visible;
                            ADPlacementCheckBoxInstagramExplore.Visibility = Visibility.Visible;
                            CarouselAdPlacementCheckBoxDesktopFeed.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxRightColumn.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxMobileFeed.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxInstagramStream.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementCheckBoxMobileExternal.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementTextBlock.Visibility = Visibility.Collapsed;
                            CarouselAdPlacementTextBlockMobile.Visibility = Visibility.Collapsed;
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

                            #endregion
                    }
                    // A WPF selector reports -1 when nothing is selected, so HasAdTypeOnUI is true
                    // for any selection: SelectedIndex 0 gives true and -1 gives false. It is set
                    // after the switch, so it also reflects a selection whose value matched no
                    // case.
                    _template.MarketingTemplate.HasAdTypeOnUI = !ObjectiveComboBox.SelectedIndex.Equals(-1);
                    // Campaigns are reloaded only when the template reuses an existing campaign
                    // and both a channel and a Facebook page are present. The three conditions are
                    // checked on every objective change, so switching objectives with an existing
                    // campaign selected always starts or defers a campaigns request.
                    if (_template.MarketingTemplate.UseExistingCampaign &&
                        FacebookChannel != null &&
                        _template.MarketingTemplate.FacebookPage != null)
                    {
                        // The busy overlay is switched on and its text replaced before the worker
                        // is checked. A Post Engagement selection with an existing campaign
                        // therefore ends with the campaigns message showing while the page-post
                        // request is still running.
                        this.IsBusy = true;
                        MarketingCampaignWaitOverlay.Text = PelneRex.Plugins.Globalization.Shared.RetrievingCampaigns;
                        // RunWorkerAsync throws InvalidOperationException while the worker is
                        // still running. A request already in flight, such as the Post Engagement
                        // page-post load started above, therefore defers the campaigns until it
                        // completes. The placement clearing below still runs.
                        if (_facebookBackgroundWorker.IsBusy)
                        {
                            // Removing the handler before adding it keeps at most one
                            // LoadCampaignsAfterWorker subscription on the worker, however many
                            // objective changes happen while it is busy. Three quick changes
                            // during one long request still produce a single campaigns load
                            // afterwards. Removing a handler that is not subscribed does nothing
                            // on this event.
                            _facebookBackgroundWorker.RunWorkerCompleted -= LoadCampaignsAfterWorker;
                            _facebookBackgroundWorker.RunWorkerCompleted += LoadCampaignsAfterWorker;
                        }
                        else
                        {
                        // When the worker is idle, the campaigns request starts at once with the
                        // GetCampaigns action, built the same way as the page-post request.
                        var la = new RequestAction
                        {
                            FacebookChannel = this.FacebookChannel.CopySerializorObject(),
                            ActionType = RequestActionType.GetCampaigns,
                            OfferTemplate = _template.CopySerializorObject()
                        };
                        // As with page posts, the campaigns are produced on the worker after this
                        // handler returns, so the lines below still see the previous campaign
                        // data.
                        _facebookBackgroundWorker.RunWorkerAsync(la);
                        }
                    }
                    // The clean-up runs after the switch so it sees the visibility the new
                    // objective just set, and a collapsed placement box is unchecked so no hidden
                    // tick stays selected. Visible boxes keep their state. In each group only
                    // desktop feed, Instagram stream, mobile external, mobile feed and right
                    // column are handled. Standard desktop feed is collapsed, and so unticked,
                    // only by App Installs and Link Clicks.
                    if (ADPlacementCheckBoxDesktopFeed.Visibility == Visibility.Collapsed)
                        ADPlacementCheckBoxDesktopFeed.IsChecked = false;
                    // Standard Instagram stream stays visible only under Brand Awareness,
                    // Conversions and Video Views. A tick made under Brand Awareness is cleared on
                    // switching to Reach, for example.
                    if (ADPlacementCheckBoxInstagramStream.Visibility == Visibility.Collapsed)
                        ADPlacementCheckBoxInstagramStream.IsChecked = false;
                    // Standard mobile external is visible only under Brand Awareness, so any other
                    // objective clears it.
                    if (ADPlacementCheckBoxMobileExternal.Visibility == Visibility.Collapsed)
                        ADPlacementCheckBoxMobileExternal.IsChecked = false;
                    if (ADPlacementCheckBoxMobileFeed.Visibility == Visibility.Collapsed)
                        ADPlacementCheckBoxMobileFeed.IsChecked = false;
                    // Right-column boxes in all three groups are visible only under Conversions,
                    // so leaving Conversions for any other objective clears every right-column
                    // tick.
                    if (ADPlacementCheckBoxRightColumn.Visibility == Visibility.Collapsed)
                        ADPlacementCheckBoxRightColumn.IsChecked = false;
                    // For carousel ads, Event Responses, Link Clicks, Offer Claims, Page Likes and
                    // Video Views collapse all five of these boxes. Choosing any of them clears
                    // every carousel tick handled here.
                    if (CarouselAdPlacementCheckBoxDesktopFeed.Visibility == Visibility.Collapsed)
                        CarouselAdPlacementCheckBoxDesktopFeed.IsChecked = false;
                    if (CarouselAdPlacementCheckBoxInstagramStream.Visibility == Visibility.Collapsed)
                        CarouselAdPlacementCheckBoxInstagramStream.IsChecked = false;
                    if (CarouselAdPlacementCheckBoxMobileExternal.Visibility == Visibility.Collapsed)
                        CarouselAdPlacementCheckBoxMobileExternal.IsChecked = false;
                    if (CarouselAdPlacementCheckBoxMobileFeed.Visibility == Visibility.Collapsed)
                        CarouselAdPlacementCheckBoxMobileFeed.IsChecked = false;
                    if (CarouselAdPlacementCheckBoxRightColumn.Visibility == Visibility.Collapsed)
                        CarouselAdPlacementCheckBoxRightColumn.IsChecked = false;
                    // For slideshow ads only Link Clicks and Video Views collapse all five boxes.
                    // Every other objective keeps desktop feed and mobile feed visible, so those
                    // two ticks survive the switch.
                    if (SlideshowAdPlacementCheckBoxDesktopFeed.Visibility == Visibility.Collapsed)
                        SlideshowAdPlacementCheckBoxDesktopFeed.IsChecked = false;
                    if (SlideshowAdPlacementCheckBoxInstagramStream.Visibility == Visibility.Collapsed)
                        SlideshowAdPlacementCheckBoxInstagramStream.IsChecked = false;
                    if (SlideshowAdPlacementCheckBoxMobileExternal.Visibility == Visibility.Collapsed)
                        SlideshowAdPlacementCheckBoxMobileExternal.IsChecked = false;
                    if (SlideshowAdPlacementCheckBoxMobileFeed.Visibility == Visibility.Collapsed)
                        SlideshowAdPlacementCheckBoxMobileFeed.IsChecked = false;
                    if (SlideshowAdPlacementCheckBoxRightColumn.Visibility == Visibility.Collapsed)
                        SlideshowAdPlacementCheckBoxRightColumn.IsChecked = false;
                    
                }

            }
            catch (Exception ex)
            {
                // Every exception from the handler body goes to the shared UI exception handler
                // with the "UI Policy" tag and is not rethrown here. The combo box selection has
                // already changed by then and stays changed even when reconfiguration stopped
                // part-way.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs once as a RunWorkerCompleted handler for a campaigns load that was deferred because
        /// the worker was busy, and removes itself before any check so it never fires twice.
        /// BackgroundWorker clears IsBusy before raising RunWorkerCompleted, so the busy check is
        /// true only if another completion handler has already started new work. The request is
        /// built from FacebookChannel and _template as they are when the earlier work finishes, not
        /// as they were when the load was deferred.
        /// </summary>
        private void LoadCampaignsAfterWorker(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            ((System.ComponentModel.BackgroundWorker)sender).RunWorkerCompleted -= LoadCampaignsAfterWorker;
            // A worker replaced for a new template, or one already chained to another load,
            // starts nothing.
            if (sender != _facebookBackgroundWorker || _facebookBackgroundWorker.IsBusy || FacebookChannel == null) return;
            // RunWorkerCompleted is raised through the synchronization context captured by
            // RunWorkerAsync. Since the worker was started from UI code, these overlay updates run
            // on the dispatcher thread.
            this.IsBusy = true;
            MarketingCampaignWaitOverlay.Text = PelneRex.Plugins.Globalization.Shared.RetrievingCampaigns;
            // Starting the worker inside its own completion handler is allowed because it is no
            // longer busy at this point. The guard above keeps a second completion handler from
            // starting it a second time.
            _facebookBackgroundWorker.RunWorkerAsync(new RequestAction
            {
                FacebookChannel = this.FacebookChannel.CopySerializorObject(),
                ActionType = RequestActionType.GetCampaigns,
                OfferTemplate = _template.CopySerializorObject()
            });
        }

        #endregion

        #endregion //change events for combo and camp... end section
    }
}
