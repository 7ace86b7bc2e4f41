/*
 * Keeps a Facebook broadcast offer's marketing template in step with its designer controls: check
 * boxes, radio buttons, numeric inputs and combo boxes each write their choice into
 * `_template.MarketingTemplate` or show and hide related fields. Choosing an existing campaign or
 * ad set starts a fetch on the shared `_facebookBackgroundWorker`, and picking from the fetched
 * lists fills a read-only summary of the chosen ad set. Property-change subscriptions on the
 * template's sub-objects are added once when the template loads and removed on unload, with
 * `_eventsRegistered` preventing a second subscription. One-shot flags
 * (`_dontRaiseExistingAdSetPropertyChanged`, `_dontRaiseExistingCampaignPropertyChanged`,
 * `_ignoreEndDateSelectionChanged`) are set elsewhere in the class and each is consumed and
 * cleared by the next matching selection event. Event handlers report exceptions through
 * `HandleUIException`, while the private helpers log and rethrow so that the calling handler does
 * the reporting.
 */
using System;
using System.Collections.Frozen;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using Telerik.Windows.Controls;
using Telerik.Windows;

namespace PelneRex.Resonance.Interactions.Channels.Facebook;

public partial class FacebookBroadcastOfferDesigner : OfferDesignerBase
{
    #region Event Handlers

    /// <summary>
    /// All four platform handlers, for checking and unchecking either box, call
    /// `SetMobilePlatforms`, which reads both boxes afresh. The stored platform therefore always
    /// reflects the combined state, whichever box raised the event.
    /// </summary>
    private void ChiOS_Checked(object sender, RoutedEventArgs e)
    {
        try
        {
            SetMobilePlatforms();
        }
        catch (Exception ex)
        {
            // `SetMobilePlatforms` logs and rethrows, so a failure there is reported to the user
            // by this catch.
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void ChAndroid_Checked(object sender, RoutedEventArgs e)
    {
        try
        {
            SetMobilePlatforms();
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void ChiOS_Unchecked(object sender, RoutedEventArgs e)
    {
        try
        {
            SetMobilePlatforms();
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void ChAndroid_Unchecked(object sender, RoutedEventArgs e)
    {
        try
        {
            SetMobilePlatforms();
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Checking or unchecking either US-related box calls `ToggleAge`, the same step the special
    /// category handler ends with.
    /// </summary>
    private void ChIsAdvertiserBasedInTheUS_Checked(object sender, RoutedEventArgs e)
    {
        try
        {
            this.ToggleAge();
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void ChIsAdvertiserBasedInTheUS_Unchecked(object sender, RoutedEventArgs e)
    {
        try
        {
            this.ToggleAge();
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void ChIsAdTargetedToTheUS_Checked(object sender, RoutedEventArgs e)
    {
        try
        {
            this.ToggleAge();
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void ChIsAdTargetedToTheUS_Unchecked(object sender, RoutedEventArgs e)
    {
        try
        {
            this.ToggleAge();
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Choosing a new campaign also forces a new ad set. An existing ad set cannot be picked while
    /// the campaign itself is being created.
    /// </summary>
    private void RbNewCampaign_Checked(object sender, RoutedEventArgs e)
    {
        try
        {
            _template.MarketingTemplate.UseExistingCampaign = false;
            // The null check covers this handler firing before the named elements exist.
            // `TextCampaignName` is used on the assumption that it exists whenever
            // `TextBlockCampaign` does.
            if (TextBlockCampaign != null)
            {
                TextBlockCampaign.Visibility = Visibility.Visible;
                TextCampaignName.Visibility = Visibility.Visible;
            }
            // Setting `IsChecked` to true on an unchecked radio button raises its `Checked` event,
            // so `RbNewAdSet_Checked` runs and updates `UseExistingAdSet` and the ad set fields.
            RbNewAdSet.IsChecked = true;
            RbExistingAdSet.IsEnabled = false;
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void RbExistingCampaign_Checked(object sender, RoutedEventArgs e)
    {
        try
        {
            _template.MarketingTemplate.UseExistingCampaign = true;
            if (TextBlockCampaign != null)
            {
                TextBlockCampaign.Visibility = Visibility.Collapsed;
                TextCampaignName.Visibility = Visibility.Collapsed;
            }
            // Re-enabling is the counterpart of the disable in `RbNewCampaign_Checked`; it does
            // not select the existing ad set option by itself.
            RbExistingAdSet.IsEnabled = true;
            // The campaign list is fetched only when a channel and a page are both available;
            // otherwise the existing list is left as it is.
            if (FacebookChannel != null && _template.MarketingTemplate.FacebookPage != null)
                this.GetCampaigns();
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void RbNewAdSet_Checked(object sender, RoutedEventArgs e)
    {
        try
        {
            _template.MarketingTemplate.UseExistingAdSet = false;
            if (TextBlockAdSet != null)
            {
                // `CreateAdSetGrid` gets its own null check, and it is only reached once
                // `TextBlockAdSet` exists.
                if (CreateAdSetGrid != null)
                {
                    CreateAdSetGrid.Visibility = Visibility.Visible;
                }
                TextBlockAdSet.Visibility = Visibility.Visible;
                TextAdSet.Visibility = Visibility.Visible;
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void RbExistingAdSet_Checked(object sender, RoutedEventArgs e)
    {
        try
        {
            _template.MarketingTemplate.UseExistingAdSet = true;
            if (TextBlockAdSet != null)
            {
                if (CreateAdSetGrid != null)
                {
                    CreateAdSetGrid.Visibility = Visibility.Collapsed;
                }
                TextBlockAdSet.Visibility = Visibility.Collapsed;
                TextAdSet.Visibility = Visibility.Collapsed;
            }
            // Ad sets belong to a campaign, so they are fetched only after an existing campaign
            // has been chosen, in addition to the channel and page checks.
            if (FacebookChannel != null && _template.MarketingTemplate.FacebookPage != null && _template.MarketingTemplate.ExistingCampaign != null)
                this.GetAdSets();
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Mirrors the selected existing ad set into the template and refreshes the read-only summary.
    /// A null selection, such as when the list is cleared, empties the summary instead of showing
    /// N/A.
    /// </summary>
    private void ExistingAdSetsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        try
        {
            if (_template != null)
            {
                _template.MarketingTemplate.ExistingAdSet = (AdSet)ExistingAdSetsComboBox.SelectedItem;
                if (_template.MarketingTemplate.ExistingAdSet != null)
                {
                    this.SetAdSetDetails(_template.MarketingTemplate.ExistingAdSet);
                    // The template's own `AdSet` takes the bid type of the chosen existing ad set,
                    // so the bid type stays consistent with it.
                    _template.MarketingTemplate.AdSet.BidType = _template.MarketingTemplate.ExistingAdSet.BidType;
                }
                else
                {
                    this.ClearAdSetDetails();
                }
                // When the flag is set, this one selection change marks the offer as Edited and
                // propagates the save status. The flag is then cleared, so later selections do not
                // repeat it until it is set again.
                if (_dontRaiseExistingAdSetPropertyChanged)
                {
                    _template.AssociatedOffer.PersistanceState = PelneRex.Shared.Serialization.ePersistanceState.Edited;
                    _template.AssociatedOffer.PropogateSaveStatus();
                    _dontRaiseExistingAdSetPropertyChanged = false;
                }
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Only the template is updated here; the list of ad sets is refreshed only while the
    /// existing-ad-set option is active.
    /// </summary>
    private void ExistingCampaignsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        try
        {
            if (_template != null)
            {
                _template.MarketingTemplate.ExistingCampaign = (Campaign)ExistingCampaignsComboBox.SelectedItem;
                if (FacebookChannel != null && _template.MarketingTemplate.FacebookPage != null && _template.MarketingTemplate.ExistingCampaign != null && _template.MarketingTemplate.UseExistingAdSet)
                    this.GetAdSets();
                // This is the same one-shot edited-marking pattern as in
                // `ExistingAdSetsComboBox_SelectionChanged`, using the campaign flag.
                if (_dontRaiseExistingCampaignPropertyChanged)
                {
                    _template.AssociatedOffer.PersistanceState = PelneRex.Shared.Serialization.ePersistanceState.Edited;
                    _template.AssociatedOffer.PropogateSaveStatus();
                    _dontRaiseExistingCampaignPropertyChanged = false;
                }
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Only a cleared box (Value null) is handled: it resets `MaxBidValue` to 0 rather than leaving
    /// the last value. Non-null values are not written here.
    /// </summary>
    private void NumMaxBidValue_ValueChanged(object sender, RadRoutedEventArgs e)
    {
        try
        {
            if (NumMaxBidValue is { Value: null })
                _template.MarketingTemplate.AdSet.MaxBidValue = 0;
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// As with the max bid, clearing the box stores 0 instead of keeping the previous
    /// return-on-spend value.
    /// </summary>
    private void MinimumReturnOnAdvertiserSpend_ValueChanged(object sender, RadRoutedEventArgs e)
    {
        try
        {
            if (MinimumReturnOnAdvertiserSpend is { Value: null })
                _template.MarketingTemplate.AdSet.MinReturnOnAdvertiserSpend = 0;
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void EndDate_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        try
        {
            // One-shot suppression: the first selection change after the flag is set is ignored
            // and the flag is reset, so only the next change is processed.
            if (_ignoreEndDateSelectionChanged)
            {
                _ignoreEndDateSelectionChanged = false;
            }
            else
            {
                if (EndDate != null)
                {
                    // Only a cleared date is written back, as a null `EndDate` meaning no end
                    // date. A newly chosen date is not assigned here.
                    if (!EndDate.SelectedDate.HasValue
                        || string.IsNullOrWhiteSpace(EndDate.SelectedDate.ToString()))
                        _template.MarketingTemplate.AdSet.EndDate = null;
                }
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Subscribes the designer's handlers to each template sub-object that exists.
    /// `_eventsRegistered` ensures a repeated load does not attach them twice, which would make
    /// each handler run twice per change.
    /// </summary>
    private void MarketingTemplateLoaded()
    {
        try
        {
            var marketingTemplate = OfferTemplate as FacebookBroadcastTemplate;
            if ((marketingTemplate != null) && (!_eventsRegistered))
            {
                if (marketingTemplate.MarketingTemplate.Campaign != null)
                    marketingTemplate.MarketingTemplate.Campaign.PropertyChanged += Campaign_PropertyChanged;
                if (marketingTemplate.MarketingTemplate.AdSet != null)
                    marketingTemplate.MarketingTemplate.AdSet.PropertyChanged += AdSet_PropertyChanged;
                // `AdPlacement` is subscribed without a null check, so the template must always
                // provide one.
                marketingTemplate.MarketingTemplate.AdPlacement.PropertyChanged += AdPlacement_PropertyChanged;
                // The null-conditional covers a missing `CarouselAd` as well as a missing
                // placement on it.
                if (marketingTemplate.MarketingTemplate.CarouselAd?.AdPlacement != null)
                    marketingTemplate.MarketingTemplate.CarouselAd.AdPlacement.PropertyChanged += CarouselAdPlacement_PropertyChanged;
                if (marketingTemplate.MarketingTemplate.SlideshowAd?.AdPlacement != null)
                    marketingTemplate.MarketingTemplate.SlideshowAd.AdPlacement.PropertyChanged += SlideshowAdPlacement_PropertyChanged;
                if (marketingTemplate.MarketingTemplate.Event != null)
                    marketingTemplate.MarketingTemplate.Event.PropertyChanged += Event_PropertyChanged;
                if (marketingTemplate.MarketingTemplate.Offer != null)
                    marketingTemplate.MarketingTemplate.Offer.PropertyChanged += Offer_PropertyChanged;
                if (marketingTemplate.MarketingTemplate.PagePost != null)
                    marketingTemplate.MarketingTemplate.PagePost.PropertyChanged += PagePost_PropertyChanged;
                if (marketingTemplate.MarketingTemplate.CarouselAd != null)
                    marketingTemplate.MarketingTemplate.CarouselAd.PropertyChanged += CarouselAd_PropertyChanged;
                if (marketingTemplate.MarketingTemplate.SlideshowAd != null)
                    marketingTemplate.MarketingTemplate.SlideshowAd.PropertyChanged += SlideshowAd_PropertyChanged;
                _eventsRegistered = true;
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Mirrors `MarketingTemplateLoaded` handler by handler. Clearing `_eventsRegistered` lets the
    /// next load subscribe again.
    /// </summary>
    private void OfferDesignerBase_Unloaded(object sender, RoutedEventArgs e)
    {
        try
        {
            // The same template object is inspected at unload. Sub-objects that were added or
            // replaced after loading are detached only if they are present now.
            var marketingTemplate = OfferTemplate as FacebookBroadcastTemplate;
            if (marketingTemplate != null)
            {
                if (marketingTemplate.MarketingTemplate.Campaign != null)
                    marketingTemplate.MarketingTemplate.Campaign.PropertyChanged -= Campaign_PropertyChanged;
                if (marketingTemplate.MarketingTemplate.AdSet != null)
                    marketingTemplate.MarketingTemplate.AdSet.PropertyChanged -= AdSet_PropertyChanged;
                marketingTemplate.MarketingTemplate.AdPlacement.PropertyChanged -= AdPlacement_PropertyChanged;
                if (marketingTemplate.MarketingTemplate.CarouselAd?.AdPlacement != null)
                    marketingTemplate.MarketingTemplate.CarouselAd.AdPlacement.PropertyChanged -= CarouselAdPlacement_PropertyChanged;
                if (marketingTemplate.MarketingTemplate.SlideshowAd?.AdPlacement != null)
                    marketingTemplate.MarketingTemplate.SlideshowAd.AdPlacement.PropertyChanged -= SlideshowAdPlacement_PropertyChanged;
                if (marketingTemplate.MarketingTemplate.Event != null)
                    marketingTemplate.MarketingTemplate.Event.PropertyChanged -= Event_PropertyChanged;
                if (marketingTemplate.MarketingTemplate.Offer != null)
                    marketingTemplate.MarketingTemplate.Offer.PropertyChanged -= Offer_PropertyChanged;
                if (marketingTemplate.MarketingTemplate.PagePost != null)
                    marketingTemplate.MarketingTemplate.PagePost.PropertyChanged -= PagePost_PropertyChanged;
                if (marketingTemplate.MarketingTemplate.CarouselAd != null)
                    marketingTemplate.MarketingTemplate.CarouselAd.PropertyChanged -= CarouselAd_PropertyChanged;
                if (marketingTemplate.MarketingTemplate.SlideshowAd != null)
                    marketingTemplate.MarketingTemplate.SlideshowAd.PropertyChanged -= SlideshowAd_PropertyChanged;
                _eventsRegistered = false;
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Each objective has its own call-to-action combo box. `HasCTAOnUI` is true when that box has
    /// a selection, because `SelectedIndex` is -1 when nothing is chosen. Objectives not listed
    /// leave the flag unchanged.
    /// </summary>
    private void CallToActionComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        try
        {
            switch (_template.MarketingTemplate.Objective)
            {
                case CampaignObjective.AppInstalls:
                    _template.MarketingTemplate.HasCTAOnUI = CallToActionForAppInstallsComboBox.SelectedIndex != -1;
                    break;
                case CampaignObjective.Conversions:
                    _template.MarketingTemplate.HasCTAOnUI = CallToActionForConversionComboBox.SelectedIndex != -1;
                    break;
                case CampaignObjective.LinkClicks:
                    _template.MarketingTemplate.HasCTAOnUI = CallToActionForLinkClicksComboBox.SelectedIndex != -1;
                    break;
                case CampaignObjective.VideoViews:
                    _template.MarketingTemplate.HasCTAOnUI = CallToActionForVideoViewsComboBox.SelectedIndex != -1;
                    break;
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Carousel ads have call-to-action boxes for three objectives only; for other objectives
    /// `HasCarouselAdCtaonUI` keeps its previous value.
    /// </summary>
    private void CarouselAdCallToActionComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        try
        {
            switch (_template.MarketingTemplate.Objective)
            {
                case CampaignObjective.AppInstalls:
                    _template.MarketingTemplate.HasCarouselAdCtaonUI = CarouselAdCallToActionForAppInstallsComboBox.SelectedIndex != -1;
                    break;
                case CampaignObjective.Conversions:
                    _template.MarketingTemplate.HasCarouselAdCtaonUI = CarouselAdCallToActionForConversionComboBox.SelectedIndex != -1;
                    break;
                case CampaignObjective.LinkClicks:
                    _template.MarketingTemplate.HasCarouselAdCtaonUI = CarouselAdCallToActionForLinkClicksComboBox.SelectedIndex != -1;
                    break;
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Slideshow ads cover only the Conversions and Link Clicks objectives, so other objectives
    /// leave `HasSlideshowAdCTAOnUI` untouched.
    /// </summary>
    private void SlideshowAdCallToActionComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        try
        {
            switch (_template.MarketingTemplate.Objective)
            {
                case CampaignObjective.Conversions:
                    _template.MarketingTemplate.HasSlideshowAdCTAOnUI = SlideshowAdCallToActionForConversionComboBox.SelectedIndex != -1;
                    break;
                case CampaignObjective.LinkClicks:
                    _template.MarketingTemplate.HasSlideshowAdCTAOnUI = SlideshowAdCallToActionForLinkClicksComboBox.SelectedIndex != -1;
                    break;
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// `IsChecked` is a `bool?`, and each branch compares against `true` or `false` explicitly. An
    /// indeterminate (null) state on either box matches no branch and leaves `MobilePlatform`
    /// unchanged. For example, Android checked and iOS unchecked gives `ReachMobile.Android`.
    /// </summary>
    private void SetMobilePlatforms()
    {
        try
        {
            if (ChAndroid.IsChecked == true && ChiOs.IsChecked == true)
                _template.MarketingTemplate.AdSet.MobilePlatform = ReachMobile.All;
            else if (ChAndroid.IsChecked == true && ChiOs.IsChecked == false)
                _template.MarketingTemplate.AdSet.MobilePlatform = ReachMobile.Android;
            else if (ChAndroid.IsChecked == false && ChiOs.IsChecked == true)
                _template.MarketingTemplate.AdSet.MobilePlatform = ReachMobile.iOS;
            else if (ChAndroid.IsChecked == false && ChiOs.IsChecked == false)
                _template.MarketingTemplate.AdSet.MobilePlatform = ReachMobile.None;
        }
        catch (Exception ex)
        {
            // The exception is logged here and rethrown with `throw;`, which keeps the stack
            // trace, so the calling handler can still show it.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// `GotFocus` bubbles, so `OriginalSource` is the inner element that actually took focus, not
    /// the control the handler is attached to.
    /// </summary>
    private void Control_GotFocus(object sender, RoutedEventArgs e)
    {
        try
        {
            if (e.OriginalSource is FrameworkElement focused)
                UIHelper.SelectListRow(focused);
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void OptimizationGoalComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        try
        {
            // The frequency cap inputs appear only when both the ad set's optimization goal and
            // the campaign objective are Reach. The check reads the template rather than the combo
            // box, so it depends on the values already stored there.
            if (_template.MarketingTemplate.AdSet.Optimization == OptimizationGoal.Reach && _template.MarketingTemplate.Objective == CampaignObjective.Reach)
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
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void SpecialAdCategoryComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        try
        {
            // `_template` is checked because this handler can fire before the template is
            // assigned.
            if (_template != null)
            {
                // The selected value's text is matched against four category names. Any other
                // value leaves `SpecialCategory` and the US check boxes as they were, but
                // `ToggleAge` still runs.
                switch (SpecialAdCategoryComboBox.SelectedValue.ToString())
                {
                    case "None":
                        _template.MarketingTemplate.SpecialCategory = SpecialAdCategory.None;
                        ChIsAdTargetedToTheUs.Visibility = Visibility.Collapsed;
                        ChIsAdvertiserBasedInTheUs.Visibility = Visibility.Collapsed;
                        break;
                    case "Credit":
                        _template.MarketingTemplate.SpecialCategory = SpecialAdCategory.Credit;
                        ChIsAdTargetedToTheUs.Visibility = Visibility.Visible;
                        ChIsAdvertiserBasedInTheUs.Visibility = Visibility.Visible;
                        break;
                    case "Housing":
                        _template.MarketingTemplate.SpecialCategory = SpecialAdCategory.Housing;
                        ChIsAdTargetedToTheUs.Visibility = Visibility.Visible;
                        ChIsAdvertiserBasedInTheUs.Visibility = Visibility.Visible;
                        break;
                    case "Employment":
                        _template.MarketingTemplate.SpecialCategory = SpecialAdCategory.Employment;
                        ChIsAdTargetedToTheUs.Visibility = Visibility.Visible;
                        ChIsAdvertiserBasedInTheUs.Visibility = Visibility.Visible;
                        break;
                }
                this.ToggleAge();
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    #endregion Event Handlers

    #region Private Methods

    /// <summary>
    /// Every summary field is first reset to N/A, so any field the code below does not set keeps
    /// that text. This covers a bid type outside the switch, or a max bid of two digits or fewer.
    /// </summary>
    private void SetAdSetDetails(AdSet adSet)
    {
        try
        {
            this.SetAdSetDetailsToNA();
            this.TbEasAge.Text = adSet.MinAge + "-" + adSet.MaxAge;
            this.TbEasBudgetType.Text = adSet.BudgetType == BudgetType.Daily ? "Per Day" : "Lifetime";
            // Budget amounts are treated as minor units. The amount is padded to at least two
            // digits and a point is placed before the last two digits. For example, 1250 becomes
            // "12.50", and 5 becomes "05" and then ".05", with an empty integer part.
            var budgetAmount = adSet.BudgetAmount.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0');
            this.TbEasBudgetAmount.Text = budgetAmount.Substring(0, budgetAmount.Length - 2) + "." +
                                          budgetAmount.Substring(budgetAmount.Length - 2);
            // A set end date is shown with the default `ToString` format of the current culture,
            // and a missing one is shown as "Ongoing".
            this.TbEasEndDate.Text = adSet.EndDate.HasValue ? adSet.EndDate.ToString() : "Ongoing";
            switch (adSet.BidType)
            {
                case BidType.AppInstalls:
                    this.TbEasBidType.Text = "App Installs";
                    break;
                case BidType.Impressions:
                    this.TbEasBidType.Text = "Impressions";
                    break;
                case BidType.LinkClicks:
                    this.TbEasBidType.Text = "Link Clicks";
                    break;
                case BidType.OfferClaims:
                    this.TbEasBidType.Text = "Offer Claims";
                    break;
                case BidType.PageLikes:
                    this.TbEasBidType.Text = "Page Likes";
                    break;
            }
            // The max bid uses the same two-decimal split, but only when there are more than two
            // digits. For example, 375 becomes "3.75", while 99 stays "N/A".
            var maxBidValue = adSet.MaxBidValue.ToString(CultureInfo.InvariantCulture);
            if(maxBidValue.Length > 2)
                this.TbEasMaxBidValue.Text = maxBidValue.Substring(0, maxBidValue.Length - 2) + "." + maxBidValue.Substring(maxBidValue.Length - 2);
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Used when no existing ad set is selected, so the summary is left blank instead of showing
    /// N/A.
    /// </summary>
    private void ClearAdSetDetails()
    {
        this.TbEasAge.Text = string.Empty;
        this.TbEasBudgetType.Text = string.Empty;
        this.TbEasBudgetAmount.Text = string.Empty;
        this.TbEasEndDate.Text = string.Empty;
        this.TbEasBidType.Text = string.Empty;
        this.TbEasMaxBidValue.Text = string.Empty;
    }

    private void SetAdSetDetailsToNA()
    {
        this.TbEasAge.Text = "N/A";
        this.TbEasBudgetType.Text = "N/A";
        this.TbEasBudgetAmount.Text = "N/A";
        this.TbEasEndDate.Text = "N/A";
        this.TbEasBidType.Text = "N/A";
        this.TbEasMaxBidValue.Text = "N/A";
    }

    /// <summary>
    /// Asks the background worker to retrieve campaigns for the current channel and template. The
    /// busy overlay is switched on before the worker check. If a fetch is already running, no
    /// request is queued and the running one continues under the new overlay text.
    /// </summary>
    private void GetCampaigns()
    {
        try
        {
            IsBusy = true;
            MarketingCampaignWaitOverlay.Text = Plugins.Globalization.Shared.RetrievingCampaigns;
            // `BackgroundWorker.RunWorkerAsync` throws `InvalidOperationException` when the worker
            // is already busy, and this early return avoids that.
            if (_facebookBackgroundWorker.IsBusy)
                return;
            var request = new RequestAction
            {
                FacebookChannel = FacebookChannel.CopySerializorObject(),
                ActionType = RequestActionType.GetCampaigns,
                OfferTemplate = _template.CopySerializorObject()
            };
            _facebookBackgroundWorker.RunWorkerAsync(request);
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Works like `GetCampaigns` but requests ad sets. Because both methods share one worker, only
    /// one fetch runs at a time, and a request made during another fetch is dropped.
    /// </summary>
    private void GetAdSets()
    {
        try
        {
            IsBusy = true;
            MarketingCampaignWaitOverlay.Text = Plugins.Globalization.Shared.RetrievingAdSets;
            if (_facebookBackgroundWorker.IsBusy)
                return;
            // The request carries the template as it is now, so it includes the `ExistingCampaign`
            // just chosen, which the ad set lookup depends on.
            var request = new RequestAction
            {
                FacebookChannel = FacebookChannel.CopySerializorObject(),
                ActionType = RequestActionType.GetAdsets,
                OfferTemplate = _template.CopySerializorObject()
            };
            _facebookBackgroundWorker.RunWorkerAsync(request);
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    #endregion Private Methods
}
