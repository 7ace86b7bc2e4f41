/*
 * Event handlers for a Facebook ad offer designer. They turn changes in combo boxes, check boxes,
 * radio buttons, date and number controls into field values on the shared _appAdTemplate, and they
 * show, hide, enable or disable related controls. Nearly every handler wraps its work in try/catch
 * and passes exceptions to AppMessageExceptionHandler.HandleUIException with "UI Policy", so the
 * error does not escape the event. Choosing an existing campaign or ad set starts a fetch on
 * _facebookBackgroundWorker through GetCampaigns or GetAdSets. Loaded and Unloaded pair up
 * PropertyChanged subscriptions on the template's parts, and the command bindings add or remove
 * carousel cards and slideshow images.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Resonance.Interactions.Channels.Facebook;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using Telerik.Windows.Controls;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using Shared = PelneRex.Plugins.Globalization.Shared;

    /// <summary>
    /// Interaction logic for FacebookMarketingOfferDesigner.xaml
    /// </summary>
    [ResonancePlugin(
        "815B5596-687B-45F4-802E-471B6FE3976D",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.FacebookMarketingOfferDesigner",
        IsAdministrationRequired = false,
        Type = "",
        XAMLFileName = "/PelneRex.Client;component/FacebookMarketingOfferDesigner.xaml",
        UserInterfaceObjectType = "PelneRex.Resonance.Interactions.Channels.Facebook.FacebookAppAdTemplate, PelneRex.Resonance.Facebook",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png",
        IsDocumentDatabaseEnabled = true)]
    public partial class FacebookMarketingOfferDesigner : OfferDesignerBase
    {
        /// <summary>
        /// Maps the special ad category selection onto _appAdTemplate.SpecialCategory. It compares
        /// the string form of SelectedValue with nameof of Shared members, which is the bare member
        /// name such as "Credit", not a localized text, so the combo box values must be those exact
        /// names.
        /// </summary>
        private void SpecialAdCategoryComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                // Before a template is assigned, the selection is ignored. A null SelectedValue
                // makes ToString throw, and that exception ends in the catch block below.
                if (_appAdTemplate != null)
                {
                    switch (SpecialAdCategoryComboBox.SelectedValue.ToString())
                    {
                        case nameof(Shared.None):
                            _appAdTemplate.SpecialCategory = SpecialAdCategory.None;
                            break;
                        case nameof(Shared.Credit):
                            _appAdTemplate.SpecialCategory = SpecialAdCategory.Credit;
                            break;
                        case nameof(Shared.Housing):
                            _appAdTemplate.SpecialCategory = SpecialAdCategory.Housing;
                            break;
                        // A selected value that matches no case leaves the category
                        // unchanged.
                        case nameof(Shared.Employment):
                            _appAdTemplate.SpecialCategory = SpecialAdCategory.Employment;
                            break;
                    }
                }
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        /// <summary>
        /// Each of the four platform check box handlers (iOS and Android, checked and unchecked)
        /// recomputes the platform from both boxes rather than from the box that changed. The
        /// result therefore depends only on the final state of the pair, whichever box raised the
        /// event.
        /// </summary>
        private void chiOS_Checked(object sender, RoutedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                SetMobilePlatforms();
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        private void chAndroid_Checked(object sender, RoutedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                SetMobilePlatforms();
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        private void chiOS_Unchecked(object sender, RoutedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                SetMobilePlatforms();
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        private void chAndroid_Unchecked(object sender, RoutedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                SetMobilePlatforms();
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        /// <summary>
        /// Checking auto bid disables the maximum bid field only when the ad set's strategy is
        /// LowestCostWithBidCap. For any other strategy, the field keeps its current enabled state.
        /// </summary>
        private void chIsAutoBid_Checked(object sender, RoutedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                if (_appAdTemplate.AdSet.BidStrategy == BidStrategy.LowestCostWithBidCap)
                {
                    NumMaxBidValue.IsEnabled = false;
                }
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        /// <summary>
        /// Unchecking re-enables the maximum bid field whatever the bid strategy is, so this
        /// handler is not the exact reverse of the checked handler.
        /// </summary>
        private void chIsAutoBid_Unchecked(object sender, RoutedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                NumMaxBidValue.IsEnabled = true;
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        /// <summary>
        /// Each of the four US-related check box handlers defers to ToggleAge. ToggleAge reads
        /// AdvertiserBasedInTheUS and AdTargetedToTheUS from the template's AdSet, not from the
        /// check boxes. Because ToggleAge logs and rethrows, its exceptions are also handled here
        /// as UI exceptions.
        /// </summary>
        private void ChIsAdvertiserBasedInTheUS_Checked(object sender, RoutedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                ToggleAge();
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        private void ChIsAdvertiserBasedInTheUS_Unchecked(object sender, RoutedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                ToggleAge();
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        private void ChIsAdTargetedToTheUS_Checked(object sender, RoutedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                ToggleAge();
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        private void ChIsAdTargetedToTheUS_Unchecked(object sender, RoutedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                ToggleAge();
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        /// <summary>
        /// Choosing a new campaign marks the template as not using an existing campaign and shows
        /// the campaign name fields. It also checks the new ad set option and disables the existing
        /// ad set option, so an existing ad set cannot be paired with a new campaign.
        /// </summary>
        private void rbNewCampaign_Checked(object sender, RoutedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                _appAdTemplate.UseExistingCampaign = false;
                // Only TextBlockCampaign is null-checked, and TextCampaignName is updated under
                // the same check. The check covers calls made before the named elements have been
                // created.
                if (TextBlockCampaign != null)
                {
                    TextBlockCampaign.Visibility = Visibility.Visible;
                    TextCampaignName.Visibility = Visibility.Visible;
                }

                RbNewAdSet.IsChecked = true;
                RbExistingAdSet.IsEnabled = false;
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        /// <summary>
        /// Reverses the new campaign handler: it hides the name fields and allows the existing ad
        /// set option again. Campaigns are fetched only once both a marketing channel and a
        /// Facebook page are set. Otherwise the campaign list keeps whatever it held.
        /// </summary>
        private void rbExistingCampaign_Checked(object sender, RoutedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                _appAdTemplate.UseExistingCampaign = true;
                if (TextBlockCampaign != null)
                {
                    TextBlockCampaign.Visibility = Visibility.Collapsed;
                    TextCampaignName.Visibility = Visibility.Collapsed;
                }

                RbExistingAdSet.IsEnabled = true;
                if (_appAdTemplate?.FacebookMarketingChannel != null && _appAdTemplate.FacebookPage != null)
                {
                    GetCampaigns();
                }
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        /// <summary>
        /// Selecting a new ad set clears UseExistingAdSet and shows the ad set creation grid and
        /// name fields. The grid is shown only when TextBlockAdSet exists as well.
        /// </summary>
        private void rbNewAdSet_Checked(object sender, RoutedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                _appAdTemplate.UseExistingAdSet = false;
                if (TextBlockAdSet != null)
                {
                    if (CreateAdSetGrid != null)
                    {
                        CreateAdSetGrid.Visibility = Visibility.Visible;
                    }

                    TextBlockAdSet.Visibility = Visibility.Visible;
                    TextAdSet.Visibility = Visibility.Visible;
                }
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        /// <summary>
        /// Selecting an existing ad set sets UseExistingAdSet and hides the creation grid and name
        /// fields, mirroring the new ad set handler.
        /// </summary>
        private void rbExistingAdSet_Checked(object sender, RoutedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                _appAdTemplate.UseExistingAdSet = true;
                if (TextBlockAdSet != null)
                {
                    if (CreateAdSetGrid != null)
                    {
                        CreateAdSetGrid.Visibility = Visibility.Collapsed;
                    }

                    TextBlockAdSet.Visibility = Visibility.Collapsed;
                    TextAdSet.Visibility = Visibility.Collapsed;
                }

                // Ad sets are fetched only when a channel, a page and an existing campaign are all
                // chosen, because the fetch is scoped to that campaign. Missing any one of them
                // leaves the list unchanged.
                if (_appAdTemplate?.FacebookMarketingChannel != null && _appAdTemplate.FacebookPage != null && _appAdTemplate.ExistingCampaign != null)
                {
                    GetAdSets();
                }
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        /// <summary>
        /// Stores the chosen ad set in ExistingAdSet. A non-null choice fills the read-only summary
        /// text blocks and copies its BidType onto the template's own AdSet. A null choice, such as
        /// after the list is cleared, blanks the summary.
        /// </summary>
        private void existingAdSetsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                if (_appAdTemplate != null)
                {
                    _appAdTemplate.ExistingAdSet = (AdSet)ExistingAdSetsComboBox.SelectedItem;
                    if (_appAdTemplate.ExistingAdSet != null)
                    {
                        SetAdSetDetails(_appAdTemplate.ExistingAdSet);
                        _appAdTemplate.AdSet.BidType = _appAdTemplate.ExistingAdSet.BidType;
                    }
                    else
                    {
                        ClearAdSetDetails();
                    }

                    // When _dontRaiseExistingAdSetPropertyChanged is true, the associated offer is
                    // marked Edited and its save status is propagated. The flag is then reset, so
                    // only the first selection change after the flag is set records an edit.
                    if (_dontRaiseExistingAdSetPropertyChanged)
                    {
                        _appAdTemplate.AssociatedOffer.PersistanceState = PelneRex.Shared.Serialization.ePersistanceState.Edited;
                        _appAdTemplate.AssociatedOffer.PropogateSaveStatus();
                        _dontRaiseExistingAdSetPropertyChanged = false;
                    }
                }
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        /// <summary>
        /// Stores the chosen campaign in ExistingCampaign. Ad sets are reloaded for it only when
        /// existing ad set mode is on, and only when channel, page and campaign are all present.
        /// </summary>
        private void existingCampaignsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                if (_appAdTemplate != null)
                {
                    _appAdTemplate.ExistingCampaign = (Campaign)ExistingCampaignsComboBox.SelectedItem;
                    if (_appAdTemplate.FacebookMarketingChannel != null && _appAdTemplate.FacebookPage != null && _appAdTemplate.ExistingCampaign != null && _appAdTemplate.UseExistingAdSet)
                    {
                        GetAdSets();
                    }

                    // Same one-shot rule as for ad sets: a true
                    // _dontRaiseExistingCampaignPropertyChanged marks the offer Edited once and is
                    // then cleared.
                    if (_dontRaiseExistingCampaignPropertyChanged)
                    {
                        _appAdTemplate.AssociatedOffer.PersistanceState = PelneRex.Shared.Serialization.ePersistanceState.Edited;
                        _appAdTemplate.AssociatedOffer.PropogateSaveStatus();
                        _dontRaiseExistingCampaignPropertyChanged = false;
                    }
                }
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        private void numMaxBidValue_ValueChanged(object sender, RoutedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                // A value of zero is written only when the control's value is cleared; every
                // other value is left to binding.
                if (NumMaxBidValue != null)
                {
                    if (NumMaxBidValue.Value == null)
                    {
                        _appAdTemplate.AdSet.MaxBidValue = Decimal.Zero;
                    }
                }
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        /// <summary>
        /// A true _ignoreEndDateSelectionChanged swallows exactly one end date change and resets
        /// itself. The next change is processed normally.
        /// </summary>
        private void endDate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                if (!_ignoreEndDateSelectionChanged)
                {
                    // With no selected date, the ad set's EndDate is cleared. A selected date is
                    // left to binding unless its string form is empty or whitespace.
                    if (EndDate != null)
                    {
                        if (EndDate.SelectedDate != null)
                        {
                            if (string.IsNullOrWhiteSpace(EndDate.SelectedDate.ToString()))
                            {
                                _appAdTemplate.AdSet.EndDate = null;
                            }
                        }
                        else
                        {
                            _appAdTemplate.AdSet.EndDate = null;
                        }
                    }
                }
                else
                {
                    _ignoreEndDateSelectionChanged = false;
                }
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        /// <summary>
        /// Subscribes this designer to PropertyChanged on the template's campaign, ad set,
        /// placements, event, offer, page post, carousel and slideshow. _eventsRegistered stops a
        /// second Loaded, raised without an Unloaded in between, from attaching the same handlers
        /// twice.
        /// </summary>
        private void thisOfferDesigner_Loaded(object sender, RoutedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                if (OfferTemplate is FacebookAppAdTemplate offerTemplate && _eventsRegistered == false)
                {
                    if (offerTemplate.Campaign != null)
                    {
                        offerTemplate.Campaign.PropertyChanged += Campaign_PropertyChanged;
                    }

                    if (offerTemplate.AdSet != null)
                    {
                        offerTemplate.AdSet.PropertyChanged += AdSet_PropertyChanged;
                    }

                    // AdPlacement is subscribed without a null check. If it is null, the exception
                    // skips every later subscription and leaves _eventsRegistered false, so the
                    // next Loaded tries again.
                    offerTemplate.AdPlacement.PropertyChanged += AdPlacement_PropertyChanged;

                    if (offerTemplate.CarouselAd?.AdPlacement != null)
                    {
                        offerTemplate.CarouselAd.AdPlacement.PropertyChanged += CarouselAdPlacement_PropertyChanged;
                    }
                    
                    if (offerTemplate.SlideshowAd?.AdPlacement != null)
                    {
                        offerTemplate.SlideshowAd.AdPlacement.PropertyChanged += SlideshowAdPlacement_PropertyChanged;
                    }

                    if (offerTemplate.Event != null)
                    {
                        offerTemplate.Event.PropertyChanged += Event_PropertyChanged;
                    }

                    if (offerTemplate.Offer != null)
                    {
                        offerTemplate.Offer.PropertyChanged += Offer_PropertyChanged;
                    }

                    if (offerTemplate.PagePost != null)
                    {
                        offerTemplate.PagePost.PropertyChanged += PagePost_PropertyChanged;
                    }

                    if (offerTemplate.CarouselAd != null)
                    {
                        offerTemplate.CarouselAd.PropertyChanged += CarouselAd_PropertyChanged;
                    }
                    
                    if (offerTemplate.SlideshowAd != null)
                    {
                        offerTemplate.SlideshowAd.PropertyChanged += SlideshowAd_PropertyChanged;
                    }

                    // The flag is set only after every subscription has succeeded.
                    _eventsRegistered = true;
                }
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        /// <summary>
        /// Detaches the same handlers that Loaded attached and clears _eventsRegistered so a later
        /// Loaded re-subscribes. Removing a delegate that was never added to an event has no
        /// effect, so this runs even when Loaded did not subscribe. Detaching applies to whatever
        /// objects the template holds at unload time.
        /// </summary>
        private void thisOfferDesigner_Unloaded(object sender, RoutedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                if (OfferTemplate is FacebookAppAdTemplate offerTemplate)
                {
                    if (offerTemplate.Campaign != null)
                    {
                        offerTemplate.Campaign.PropertyChanged -= Campaign_PropertyChanged;
                    }

                    if (offerTemplate.AdSet != null)
                    {
                        offerTemplate.AdSet.PropertyChanged -= AdSet_PropertyChanged;
                    }

                    offerTemplate.AdPlacement.PropertyChanged -= AdPlacement_PropertyChanged;

                    if (offerTemplate.CarouselAd?.AdPlacement != null)
                    {
                        offerTemplate.CarouselAd.AdPlacement.PropertyChanged -= CarouselAdPlacement_PropertyChanged;
                    }
                    
                    if (offerTemplate.SlideshowAd?.AdPlacement != null)
                    {
                        offerTemplate.SlideshowAd.AdPlacement.PropertyChanged -= SlideshowAdPlacement_PropertyChanged;
                    }

                    if (offerTemplate.Event != null)
                    {
                        offerTemplate.Event.PropertyChanged -= Event_PropertyChanged;
                    }

                    if (offerTemplate.Offer != null)
                    {
                        offerTemplate.Offer.PropertyChanged -= Offer_PropertyChanged;
                    }

                    if (offerTemplate.PagePost != null)
                    {
                        offerTemplate.PagePost.PropertyChanged -= PagePost_PropertyChanged;
                    }

                    if (offerTemplate.CarouselAd != null)
                    {
                        offerTemplate.CarouselAd.PropertyChanged -= CarouselAd_PropertyChanged;
                    }

                    if (offerTemplate.SlideshowAd != null)
                    {
                        offerTemplate.SlideshowAd.PropertyChanged -= SlideshowAd_PropertyChanged;
                    }

                    _eventsRegistered = false;
                }
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        /// <summary>
        /// HasCTAOnUI is true whenever any call to action is selected. SelectedIndex -1 means
        /// nothing is selected, for example after the selection is cleared.
        /// </summary>
        private void callToActionComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                _appAdTemplate.HasCTAOnUI = CallToActionComboBox.SelectedIndex != -1 ? true : false;
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        /// <summary>
        /// Same rule for the carousel call to action: any selection sets HasCarouselAdCtaonUI, and
        /// no selection clears it.
        /// </summary>
        private void carouselAdCallToActionComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                _appAdTemplate.HasCarouselAdCtaonUI = CarouselAdCallToActionComboBox.SelectedIndex != -1 ? true : false;
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        /// <summary>
        /// Same rule for the slideshow call to action, written to HasSlideshowAdCTAOnUI.
        /// </summary>
        private void slideshowAdCallToActionComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                _appAdTemplate.HasSlideshowAdCTAOnUI = SlideshowAdCallToActionComboBox.SelectedIndex != -1 ? true : false;
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        /// <summary>
        /// Derives the ad set's MobilePlatform from both check boxes: Android and iOS gives All,
        /// Android alone gives Android, iOS alone gives iOS, and neither gives All. An
        /// indeterminate (null) state on either box matches no branch and leaves MobilePlatform
        /// unchanged. No try/catch here; callers handle exceptions.
        /// </summary>
        private void SetMobilePlatforms()
        {
            if (ChAndroid.IsChecked == true && ChiOs.IsChecked == true)
            {
                _appAdTemplate.AdSet.MobilePlatform = ReachMobile.All;
            }
            else if (ChAndroid.IsChecked == true && ChiOs.IsChecked == false)
            {
                _appAdTemplate.AdSet.MobilePlatform = ReachMobile.Android;
            }
            else if (ChAndroid.IsChecked == false && ChiOs.IsChecked == true)
            {
                _appAdTemplate.AdSet.MobilePlatform = ReachMobile.iOS;
            }
            else if (ChAndroid.IsChecked == false && ChiOs.IsChecked == false)
            {
                _appAdTemplate.AdSet.MobilePlatform = ReachMobile.All;
            }
        }

        /// <summary>
        /// OriginalSource is the inner element that actually received focus, which may be nested
        /// inside the control that raised the event. That element is passed to
        /// UIHelper.SelectListRow.
        /// </summary>
        private void control_GotFocus(object sender, RoutedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                if (e.OriginalSource is FrameworkElement fe)
                {
                    UIHelper.SelectListRow(fe);
                }
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        /// <summary>
        /// The five frequency cap controls are visible only when the ad set's optimization goal is
        /// Thruplay and the campaign objective is VideoViews. Every other combination collapses all
        /// five. The goal is read from the ad set rather than from the combo box.
        /// </summary>
        private void optimizationGoalComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            #region PelneRexTryCatchStart

            try
            {
                if (_appAdTemplate.AdSet.Optimization == OptimizationGoal.Thruplay && _appAdTemplate.Objective == CampaignObjective.VideoViews)
                {
                    FrequencyCapTextBlock.Visibility = Visibility.Visible;
                    FrequencyCapImpressionTextBox.Visibility = Visibility.Visible;
                    FrequencyCapImpressionTextBlock.Visibility = Visibility.Visible;
                    FrequencyCapDaysTextBox.Visibility = Visibility.Visible;
                    FrequencyCapDaysTextBlock.Visibility = Visibility.Visible;
                }
                else
                {
                    FrequencyCapTextBlock.Visibility = Visibility.Collapsed;
                    FrequencyCapImpressionTextBox.Visibility = Visibility.Collapsed;
                    FrequencyCapImpressionTextBlock.Visibility = Visibility.Collapsed;
                    FrequencyCapDaysTextBox.Visibility = Visibility.Collapsed;
                    FrequencyCapDaysTextBlock.Visibility = Visibility.Collapsed;

                }
            }
            catch (Exception parameterException)
            {
                AppMessageExceptionHandler.HandleUIException(parameterException, "UI Policy");
            }

            #endregion
        }

        /// <summary>
        /// CanExecute starts as false and stays false when the template is not a
        /// FacebookAppAdTemplate, and for RemoveItem without a parameter. Every other case,
        /// including commands other than add and remove, is enabled.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (!(OfferTemplate is FacebookAppAdTemplate))
            {
                return;
            }

            // Disable when no row is selected
            if (e.Command == ResonanceCommands.RemoveItem && e.Parameter == null)
            {
                return;
            }

            e.CanExecute = true;
        }

        /// <summary>
        /// Handles add and remove for the list of carousel cards or slideshow images. When both
        /// UseCarouselAd and UseSlideshowAd are set, the carousel branch wins because it is tested
        /// first. There is no try/catch, so exceptions propagate to the command system.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Command == ResonanceCommands.AddNewItem)
            {
                if (_appAdTemplate.UseCarouselAd)
                {
                    // The carousel and its card list are created on demand, so adding the first
                    // card works on a template that has neither yet.
                    if (_appAdTemplate.CarouselAd == null)
                    {
                        _appAdTemplate.CarouselAd = new CarouselAd();
                    }
                    if (_appAdTemplate.CarouselAd.LinkObjects == null)
                    {
                        _appAdTemplate.CarouselAd.LinkObjects = new ObservableCollection<CarouselCard>();
                    }
                    CarouselCard card = new CarouselCard();
                    card.SetTemplate(_appAdTemplate);
                    // Each new card's link defaults to the template's StoreURL.
                    card.Link = _appAdTemplate.StoreURL;

                    _appAdTemplate.CarouselAd.LinkObjects.Add(card);           
                }
                else if (_appAdTemplate.UseSlideshowAd)
                {
                    if (_appAdTemplate.SlideshowAd == null)
                    {
                        // A new SlideshowAd is created with its own AdPlacement, while a new
                        // CarouselAd above is created without one.
                        _appAdTemplate.SlideshowAd = new SlideshowAd() { AdPlacement = new AdPlacement() };
                    }
                    if (_appAdTemplate.SlideshowAd.SlideshowImages == null)
                    {
                        _appAdTemplate.SlideshowAd.SlideshowImages = new ObservableCollection<SlideshowImage>();
                    }
                    SlideshowImage card = new SlideshowImage();
                    card.SetTemplate(_appAdTemplate);
                    _appAdTemplate.SlideshowAd.SlideshowImages.Add(card);
                }
            }

            // The parameter is the row to remove, cast with as. A parameter of the other item type
            // becomes null, and Remove then finds nothing in a list without null entries.
            if (e.Command == ResonanceCommands.RemoveItem && e.Parameter != null)
            {
                if (_appAdTemplate.UseCarouselAd)
                {
                    var v = e.Parameter as CarouselCard;
                    _appAdTemplate.CarouselAd.LinkObjects.Remove(v);
                }
                else if (_appAdTemplate.UseSlideshowAd)
                {
                    var v = e.Parameter as SlideshowImage;
                    _appAdTemplate.SlideshowAd.SlideshowImages.Remove(v);
                }
            }
        }

        /// <summary>
        /// Fills the read-only summary of an existing ad set. Every field is first set to "N/A", so
        /// any field not overwritten below keeps that text. This happens for an unlisted bid type
        /// or a short max bid.
        /// </summary>
        private void SetAdSetDetails(AdSet adSet)
        {
            SetAdSetDetailsToNA();

            // Age is shown as a range, for example MinAge 18 and MaxAge 65 give "18-65".
            TbEasAge.Text = adSet.MinAge + "-" + adSet.MaxAge;

            // Any budget type other than Daily is shown as "Lifetime".
            TbEasBudgetType.Text = adSet.BudgetType == BudgetType.Daily ? "Per Day" : "Lifetime";

            var budgetAmount = adSet.BudgetAmount.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0');
            // Formats the budget as if it were stored in hundredths, putting a dot before the last
            // two digits; for example 12345 shows as "123.45". A single character (a budget of
            // 0 through 9) is padded with a leading zero first.
            TbEasBudgetAmount.Text = budgetAmount.Substring(0, budgetAmount.Length - 2) + '.' + budgetAmount.Substring(budgetAmount.Length - 2);

            // A null EndDate reads "Ongoing". Otherwise the date uses its default ToString, so the
            // text follows the current culture.
            TbEasEndDate.Text = adSet.EndDate != null ? adSet.EndDate.ToString() : "Ongoing";

            // Bid types not listed here leave the "N/A" set above.
            switch (adSet.BidType)
            {
                case BidType.AppInstalls:
                    TbEasBidType.Text = "App Installs";
                    break;
                case BidType.Impressions:
                    TbEasBidType.Text = "Impressions";
                    break;
                case BidType.LinkClicks:
                    TbEasBidType.Text = "Link Clicks";
                    break;
                case BidType.OfferClaims:
                    TbEasBidType.Text = "Offer Claims";
                    break;
                case BidType.PageLikes:
                    TbEasBidType.Text = "Page Likes";
                    break;
            }

            // Max bid uses the same hundredths layout but without padding, and only when the
            // string has more than two characters. For example, 250 shows as "2.50", while 99 or 0
            // keeps "N/A".
            var maxBidValue = adSet.MaxBidValue.ToString(CultureInfo.InvariantCulture);
            if (maxBidValue.Length > 2)
            {
                TbEasMaxBidValue.Text = maxBidValue.Substring(0, maxBidValue.Length - 2) + '.' + maxBidValue.Substring(maxBidValue.Length - 2);
            }
        }

        /// <summary>
        /// Blanks every summary field. This is used when no existing ad set is selected, unlike
        /// SetAdSetDetailsToNA, which marks fields as not available.
        /// </summary>
        private void ClearAdSetDetails()
        {
            TbEasAge.Text = string.Empty;
            TbEasBudgetType.Text = string.Empty;
            TbEasBudgetAmount.Text = string.Empty;
            TbEasEndDate.Text = string.Empty;
            TbEasBidType.Text = string.Empty;
            TbEasMaxBidValue.Text = string.Empty;
        }

        private void SetAdSetDetailsToNA()
        {
            TbEasAge.Text = "N/A";
            TbEasBudgetType.Text = "N/A";
            TbEasBudgetAmount.Text = "N/A";
            TbEasEndDate.Text = "N/A";
            TbEasBidType.Text = "N/A";
            TbEasMaxBidValue.Text = "N/A";
        }

        /// <summary>
        /// Sets IsBusy and the overlay text before the busy check. A request made while the worker
        /// is running is dropped, but the overlay still shows the new message. The check matters
        /// because BackgroundWorker.RunWorkerAsync throws when the worker is already busy. The
        /// array arrives in the DoWork handler as e.Argument, with the template first and the fetch
        /// kind second.
        /// </summary>
        private void GetCampaigns()
        {
            IsBusy = true;
            CampaignWaitOverlay.Text = Shared.RetrievingCampaigns;
            if (_facebookBackgroundWorker.IsBusy)
            {
                return;
            }
            _facebookBackgroundWorker.RunWorkerAsync(new object[] { _appAdTemplate, "campaign" });
        }

        /// <summary>
        /// Same pattern as GetCampaigns, with "adset" as the fetch kind and the ad set retrieval
        /// message.
        /// </summary>
        private void GetAdSets()
        {
            IsBusy = true;
            CampaignWaitOverlay.Text = Shared.RetrievingAdSets;
            if (_facebookBackgroundWorker.IsBusy)
            {
                return;
            }
            _facebookBackgroundWorker.RunWorkerAsync(new object[] { _appAdTemplate, "adset" });
        }

        /// <summary>
        /// Same pattern, with "offers" as the fetch kind.
        /// </summary>
        private void GetOffers()
        {
            IsBusy = true;
            CampaignWaitOverlay.Text = Shared.RetrievingOffers;
            if (_facebookBackgroundWorker.IsBusy)
            {
                return;
            }
            _facebookBackgroundWorker.RunWorkerAsync(new object[] { _appAdTemplate, "offers" });
        }

        /// <summary>
        /// Same pattern, with "events" as the fetch kind.
        /// </summary>
        private void GetEvents()
        {
            IsBusy = true;
            CampaignWaitOverlay.Text = Shared.RetrievingEvents;
            if (_facebookBackgroundWorker.IsBusy)
            {
                return;
            }
            _facebookBackgroundWorker.RunWorkerAsync(new object[] { _appAdTemplate, "events" });
        }

        /// <summary>
        /// The age range is editable only when the ad is neither targeted to the US nor from a
        /// US-based advertiser. Either flag alone disables both MinAge and MaxAge.
        /// </summary>
        private void ToggleAge()
        {
            #region PelneRexTryCatchStart

            try
            {
                if (!_appAdTemplate.AdSet.AdTargetedToTheUS && !_appAdTemplate.AdSet.AdvertiserBasedInTheUS)
                {
                    this.MinAge.IsEnabled = true;
                    this.MaxAge.IsEnabled = true;
                }
                else
                {
                    this.MinAge.IsEnabled = false;
                    this.MaxAge.IsEnabled = false;
                }
            }
            catch (Exception parameterException)
            {
                // Unlike the event handlers, this method logs as "Business Error" and rethrows, so
                // the calling handler's catch also receives the exception.
                LoggerHelper.HandleException(parameterException, "Business Error");
                throw;
            }

            #endregion
        }
    }
}
