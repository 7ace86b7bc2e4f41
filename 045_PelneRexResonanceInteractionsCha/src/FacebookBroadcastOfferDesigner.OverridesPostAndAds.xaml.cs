/*
 * Code-behind for the Facebook broadcast offer designer. It handles the Post side (page posts and
 * offers for a business) and the Marketing ad side (ad format, gender, existing campaigns and ad
 * sets). The designer keeps the active FacebookBroadcastTemplate in _template and resolves the
 * selected channel from the session's channel collection. It pushes control choices into that
 * template and revalidates it. Page retrieval is split across the shared
 * _facebookBackgroundWorker: the click handlers package a RequestAction of copied objects,
 * PostBackgroundWorkerDoWork fills in pages or an error off the UI thread, and
 * PostBackgroundWorkerCompleted applies them and clears the busy state.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System.ComponentModel;
using Channels = PelneRex.Resonance.Process.Interactions.Channels.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.Process.ClientJobs;
using Newtonsoft.Json;

/// <summary>
/// Interaction logic for FacebookBroadcastOfferDesigner.xaml
/// </summary>
public partial class FacebookBroadcastOfferDesigner : OfferDesignerBase
{
    #region Variables
    /// <summary>
    /// Backs the slideshow call to action offered for the conversion objective; starts at ShopNow
    /// until the user picks another.
    /// </summary>
    private CallToActionType _selectedSlideshowAdCallToActionForConversion = CallToActionType.ShopNow;

    public CallToActionType SelectedSlideshowAdCallToActionForConversion
    {
        get { return _selectedSlideshowAdCallToActionForConversion; }
        // All three slideshow call-to-action setters write the same SlideshowAd.CallToAction
        // string, so whichever was set last is what the template holds. Before the Loaded handler
        // sets _isTemplateLoaded, or on a non-Marketing template, only the field and the
        // notification change.
        set
        {
            // The equality guard stops a re-selection of the same value from rewriting the
            // template and raising a redundant notification.
            if (_selectedSlideshowAdCallToActionForConversion == value)
            {
                return;
            }

            _selectedSlideshowAdCallToActionForConversion = value;
            if (_isTemplateLoaded && _template.BroadcastActionType == FacebookBroadcastActionType.Marketing)
            {
                _template.MarketingTemplate.SlideshowAd.CallToAction = value.ToString();
            }
            RaisePropertyChanged("SelectedSlideshowAdCallToActionForConversion");
        }
    }

    private CallToActionType _selectedSlideshowAdCallToActionForLinkClicks = CallToActionType.ShopNow;

    public CallToActionType SelectedSlideshowAdCallToActionForLinkClicks
    {
        get { return _selectedSlideshowAdCallToActionForLinkClicks; }
        // Same pattern as the conversion setter, for the link-clicks objective; it overwrites the
        // same SlideshowAd.CallToAction value.
        set
        {
            if (_selectedSlideshowAdCallToActionForLinkClicks == value)
            {
                return;
            }

            _selectedSlideshowAdCallToActionForLinkClicks = value;
            if (_isTemplateLoaded && _template.BroadcastActionType == FacebookBroadcastActionType.Marketing)
            {
                _template.MarketingTemplate.SlideshowAd.CallToAction = value.ToString();
            }
            RaisePropertyChanged("SelectedSlideshowAdCallToActionForLinkClicks");
        }
    }

    private CallToActionType _selectedSlideshowAdCallToActionForVideoViews = CallToActionType.ShopNow;

    public CallToActionType SelectedSlideshowAdCallToActionForVideoViews
    {
        get { return _selectedSlideshowAdCallToActionForVideoViews; }
        // Same pattern for the video-views objective, again writing the shared
        // SlideshowAd.CallToAction.
        set
        {
            if (_selectedSlideshowAdCallToActionForVideoViews == value)
            {
                return;
            }

            _selectedSlideshowAdCallToActionForVideoViews = value;
            if (_isTemplateLoaded && _template.BroadcastActionType == FacebookBroadcastActionType.Marketing)
            {
                _template.MarketingTemplate.SlideshowAd.CallToAction = value.ToString();
            }
            RaisePropertyChanged("SelectedSlideshowAdCallToActionForVideoViews");
        }
    }
    #endregion

    #region Overided Methods

    public override string DisplayName
    {
        get { return "Facebook"; }
    }

    public override string Icon
    {
        get
        {
            return
                "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png";
        }
    }

    public override string TemplateName
    {
        get { return "Facebook Broadcast Template"; }
    }

    public override ISerializor CreateNewObjectInstance()
    {
        // A run still in progress would otherwise complete against the new template. The old
        // worker is unhooked from its completion handler and disposed. A fresh cancellable worker
        // with both handlers is put in its place, so the stale result is never applied.
        if (_facebookBackgroundWorker.IsBusy)
        {
            //there is an existing instance of background worker
            _facebookBackgroundWorker.RunWorkerCompleted -= FacebookBackgroundWorker_RunWorkerCompleted;
            _facebookBackgroundWorker.Dispose();
            _facebookBackgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
            _facebookBackgroundWorker.DoWork += FacebookBackgroundWorker_DoWork;
            _facebookBackgroundWorker.RunWorkerCompleted += FacebookBackgroundWorker_RunWorkerCompleted;
        }
        // Busy is cleared unconditionally, because the replaced worker will never reach the
        // completion code that normally clears it.
        IsBusy = false;
        return new FacebookBroadcastTemplate
        {
            Name = Shared.NewFacebookTemplate
        };
    }

    public override Type ObjectType
    {
        get { return typeof(FacebookBroadcastTemplate); }
    }

    public override string Category
    {
        get
        {
            return Shared.Social;
        }
    }

    public static string StaticDisplayName
    {
        get { return "Facebook"; }
    }

    public static string StaticCategory
    {
        get { return Shared.Social; }
    }

    public static string StaticDeliveryMethod
    {
        get { return "Facebook"; }
    }

    /// <summary>
    /// Handles setting the current template up when loaded. This will also do
    /// some additional handling around pool type setting
    /// </summary>
    protected override void OnOfferTemplateChanged(IOfferTemplate oldValue)
    {
        try
        {
            // Templates of any other type are ignored, but the finally block still resets the
            // cursor.
            if (OfferTemplate is FacebookBroadcastTemplate activeTemplate)
            {
                Mouse.OverrideCursor = Cursors.Wait;

                // The channel list is reloaded from the current session on every template change
                // so the combo boxes bind to the session's Facebook broadcast channels.
                var channelsSerializors = (Channels)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(Channels), false);
                FacebookChannels = channelsSerializors.GetChannels<ChannelFacebookBroadcast>(false);

                _template = activeTemplate;

                //Page Post
                if (_template.BroadcastActionType == FacebookBroadcastActionType.Post)
                {
                    var selectedItem = _template.PostTemplate;

                    // With an empty stored ID no channel is restored and the combo box keeps its
                    // current selection.
                    if (selectedItem.SelectedChannelId != Guid.Empty)
                    {
                        var i = 0;
                        // Items are walked in order and the first one whose ID matches, or whose
                        // name matches the stored name, wins. For example, with items A (name X)
                        // and B (ID match), and X also the stored name, A is chosen because it
                        // comes first.
                        foreach (ChannelFacebookBroadcast item in PostChannelsComboBox.Items)
                        {
                            if (item.ID == selectedItem.SelectedChannelId)
                            {
                                selectedItem.Channel = item;
                                PostChannelsComboBox.SelectedIndex = i;
                                break;
                            }
                            else if (item.Name == selectedItem.SelectedChannelName)
                            {
                                selectedItem.Channel = item;
                                PostChannelsComboBox.SelectedIndex = i;
                                break;
                            }
                            i++;
                        }
                    }
                }

                // Marketing-specific setup runs for every Facebook template, including Post ones.
                OnMarketingOfferTemplateChanged(oldValue);
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        finally
        {
            // Runs on success, failure and the non-Facebook case alike, so the wait cursor never
            // sticks.
            Mouse.OverrideCursor = null;
        }
    }

    /// <summary>
    /// Initialise the designer for a new offer CreateNew operation.
    /// </summary>
    /// <param name="offerTemplate"></param>
    public override void Initialise(IOfferTemplate offerTemplate)
    {
        try
        {
            // Other template types leave _template untouched.
            if (offerTemplate is FacebookBroadcastTemplate currentTemplate)
            {
                _template = currentTemplate;

                // Copy channel sharing to carousels .. because they're serialized by reference and not correctly set by OfferDesignerBase.
                if (currentTemplate.MarketingTemplate.CarouselAd?.LinkObjects != null)
                {
                    foreach (var loadedCard in currentTemplate.MarketingTemplate.CarouselAd.LinkObjects)
                    {
                        loadedCard.SetTemplate(currentTemplate);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure while copying the channel links is wrapped and rethrown rather than
            // shown, so the caller decides how to report it.
            throw FacebookPelneRexException.FailedToInitializeTheFacebookMarketingOfferDesigner(ex);
        }
        finally
        {
            Mouse.OverrideCursor = null;
        }
    }
    #endregion

    #region Events

    /// <summary>
    /// Handles the page loaded event
    /// </summary>
    private void OfferDesignerBase_Loaded(object sender, RoutedEventArgs e)
    {
        try
        {
            // A direct cast: a non-Facebook template throws here and is reported through the UI
            // handler, leaving _isTemplateLoaded false.
            _template = (FacebookBroadcastTemplate)OfferTemplate;

            var channelsSerializors = (Channels)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(Channels), false);
            FacebookChannels = channelsSerializors.GetChannels<ChannelFacebookBroadcast>(false);

            // Post and Marketing loading are separate checks; a LookalikeAudience template runs
            // neither and goes straight to channel selection.
            if (_template.BroadcastActionType == FacebookBroadcastActionType.Post)
            {
                PostTemplateLoaded();
            }
            if (_template.BroadcastActionType == FacebookBroadcastActionType.Marketing)
            {
                MarketingTemplateLoaded();
            }

            SetChannel();

            // Set last, so the slideshow call-to-action setters only start writing into the
            // template after controls have been filled from it.
            _isTemplateLoaded = true;
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    #endregion
    #region Post

    #region Event Handlers

    /// <summary>
    /// Handles the selection change of the facebook page type(Post, Offer, ...)
    /// </summary>
    private void FacebookActionTypeComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        try
        {
            SetChannel();
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void SetChannel()
    {
        try
        {
            // Before the control is loaded the combo boxes are not populated, so selection is
            // skipped and retried from the Loaded handler.
            if (!IsLoaded)
            {
                return;
            }
            // Defaults to the marketing combo box; an action type outside the three cases keeps
            // this default and whatever FacebookChannel already held.
            var comboBox = MarketingChannelsComboBox;
            switch (_template.BroadcastActionType)
            {
                case FacebookBroadcastActionType.Post: //if standard post
                    // The channel is resolved by the stored ID against the session list; no match
                    // leaves FacebookChannel null.
                    FacebookChannel = FacebookChannels.FirstOrDefault(rec => rec.ID == _template.PostTemplate.SelectedChannelId);
                    comboBox = PostChannelsComboBox;
                    break;
                case FacebookBroadcastActionType.Marketing: //if marketing
                    FacebookChannel = FacebookChannels.FirstOrDefault(rec => rec.ID == _template.MarketingTemplate.SelectedChannelId);
                    comboBox = MarketingChannelsComboBox;
                    break;
                case FacebookBroadcastActionType.LookalikeAudience: // if this is a look alike
                    FacebookChannel = FacebookChannels.FirstOrDefault(rec => rec.ID == _template.LookalikeTemplate.SelectedChannelId);
                    comboBox = LookalikeChannelsComboBox;
                    break;
            }

            // No resolved channel means no combo box selection is changed.
            if (FacebookChannel == null)
            {
                return;
            }

            var i = 0;
            // Selection matches by channel name, not ID, so the combo box items can be different
            // instances from the ones in FacebookChannels.
            foreach (ChannelFacebookBroadcast item in comboBox.Items)
            {
                if (item.Name == FacebookChannel.Name)
                {
                    comboBox.SelectedIndex = i;
                    break;
                }
                i++;
            }
        }
        catch (Exception ex)
        {
            // Logged and rethrown so the calling event handler can show it through its UI policy.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    #endregion

    #region Helper Methods

    /// <summary>
    /// Inject post values to controls
    /// </summary>
    private void PostTemplateLoaded()
    {
        try
        {
            // Reads the template afresh from OfferTemplate instead of trusting the field.
            _template = (FacebookBroadcastTemplate)OfferTemplate;
            if (_template.PostTemplate != null)
            {
                if (_template.PostTemplate.Type == PostType.StandardPost) //if Post
                {
                    // Setting IsChecked from false to true raises RbStandardPost_Checked, which
                    // also updates the template type and the text box limit.
                    RbStandardPost.IsChecked = true;
                    ContentLabel.Content = Shared.StandardPostDetails;
                }
                else if (_template.PostTemplate.Type == PostType.OfferForBusiness)
                {
                    // An offer-for-business post is converted to a standard post on load. The
                    // associated offer is marked Added and the status is propagated, so the
                    // changed type is persisted on the next save.
                    _template.PostTemplate.Type = PostType.StandardPost;
                    RbStandardPost.IsChecked = true;
                    _template.AssociatedOffer.PersistanceState = ePersistanceState.Added;
                    _template.AssociatedOffer.PropogateSaveStatus();
                }
                else
                {
                    //default to Post
                    _template.PostTemplate.Type = PostType.StandardPost;
                    RbStandardPost.IsChecked = true;
                    _template.AssociatedOffer.PersistanceState = ePersistanceState.Added;
                    _template.AssociatedOffer.PropogateSaveStatus();
                }
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Retrieves the admin pages of the requested channel in the background,
    /// either directly or through an offline configuration job
    /// </summary>
    /// <param name="e"></param>
    private void PostBackgroundWorkerDoWork(DoWorkEventArgs e)
    {
        try
        {
            // Busy is set from the worker thread as well as by the click handler that started the
            // run.
            IsBusy = true;

            if (_template == null)
            {
                return;
            }

            // The argument is the RequestAction built by the click handlers; anything else ends
            // the run with a null result, which the completion handler ignores.
            var requestAction = e.Argument as RequestAction;
            if (requestAction == null)
            {
                return;
            }

            if (requestAction.FacebookChannel is ChannelFacebookBroadcast channel)
            {
                // Stored before any remote call so that the catch block can still attach a
                // readable error message to this action.
                e.Result = requestAction;

                // An authorised online channel is queried directly, and only for Post templates; a
                // Marketing template gets no pages from this branch.
                if (channel.IsAuthorized && !channel.IsOfflineAuthentication)
                {
                    if (_template.BroadcastActionType == FacebookBroadcastActionType.Post)
                    {
                        requestAction.Result.FacebookPages = channel.GetAdminPages();
                    }
                }
                else
                {
                    // An unauthorised channel that is not set up for offline authentication cannot
                    // be queried at all, so only the error message is returned.
                    if (!channel.IsOfflineAuthentication)
                    {
                        requestAction.ErrorMessage = Shared.CannotConnectToFacebook;
                        return;
                    }
                    // Offline channels go through a client job keyed by channel ID with the action
                    // type as its name. Its error text takes priority over its body, and the body
                    // is read as a JSON list of pages.
                    var results = ClientJobHelper.PerformOfflineConfiguration(
                        PageHost.CurrentSession,
                        channel.ID,
                        requestAction.ActionType.ToString(),
                        null,
                        channel.Name);
                    if (!string.IsNullOrEmpty(results.ErrorMessage))
                    {
                        requestAction.ErrorMessage = results.ErrorMessage;
                    }
                    else if (!string.IsNullOrEmpty(results.ResultBody))
                    {
                        requestAction.Result.FacebookPages = JsonConvert.DeserializeObject<List<FacebookPage>>(
                            results.ResultBody);
                    }
                }
            }
        }
        catch (Exception ex1)
        {
            // The exception message is parsed as a Facebook error. When it yields display text and
            // the result is already a RequestAction, that text becomes the action's error.
            // Otherwise, for example when the failure happened before e.Result was set, the raw
            // exception is handed to the completion handler.
            var ex = new FacebookError();
            if (ex.ParseError(ex1.Message))
            {
                if (!string.IsNullOrEmpty(ex.GetDisplayError()))
                {
                    var requestAction = e.Result as RequestAction;
                    if (requestAction != null)
                    {
                        requestAction.ErrorMessage = ex.GetDisplayError();
                        return;
                    }
                }
            }
            e.Result = ex1;
        }
    }

    /// <summary>
    /// This is invoked when the background worker work is finished
    /// </summary>
    /// <param name="e"></param>
    private void PostBackgroundWorkerCompleted(RunWorkerCompletedEventArgs e)
    {
        try
        {
            // An exception result means the error could not be turned into a message, so it is
            // rethrown into the catch below and shown through the UI policy.
            if (e.Result is Exception ex) // Parsing the error failed so just throw the exception
            {
                throw ex;
            }

            if (_template == null)
            {
                return;
            }

            var requestAction = e.Result as RequestAction;
            if (requestAction == null)
            {
                return;
            }

            if (requestAction.FacebookChannel is ChannelFacebookBroadcast channel)
            {
                // An error message collected during the run is surfaced as a user-facing
                // exception; no pages are applied.
                if (!string.IsNullOrEmpty(requestAction.ErrorMessage))
                {
                    throw FacebookUserException.WithMessage(requestAction.ErrorMessage);
                }

                // Pages are only applied for a GetFacebookPages request that produced a list. An
                // empty list still replaces the template's pages.
                if (requestAction.ActionType == RequestActionType.GetFacebookPages && requestAction.Result.FacebookPages != null)
                {
                    _template.PostTemplate.FacebookPages = requestAction.Result.FacebookPages;
                    if (!string.IsNullOrWhiteSpace(channel.PageName))
                    {
                        // The channel's configured page name preselects the matching page,
                        // compared case-insensitively. With PageName "My Shop" and a page named
                        // "my shop", that page is chosen; with no match the previous selection
                        // stays.
                        var page = _template.PostTemplate.FacebookPages.FirstOrDefault(rec => rec.PageName.Equals(channel.PageName, StringComparison.InvariantCultureIgnoreCase));
                        if (page != null)
                        {
                            _template.PostTemplate.FacebookPage = page;
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        finally
        {
            // Always clears busy and the post overlay text, including after errors and early
            // returns.
            IsBusy = false;
            PostCampaignWaitOverlay.Text = string.Empty;
        }
    }

    #endregion
    #endregion

    #region Marketing

    /// <summary>
    /// When any of the campaign properties is updated, we need to update the validation
    /// status.
    /// </summary>
    private void Template_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Any template property change re-runs validation so the designer's valid or invalid state
        // stays current.
        OfferTemplate.ValidationStateChanged();
    }

    /// <summary>
    /// This handles the standard post radio button
    /// </summary>
    private void RbStandardPost_Checked(object sender, RoutedEventArgs e)
    {
        try
        {
            // Reloads the template from OfferTemplate because this handler can run before the
            // Loaded handler has assigned the field.
            _template = (FacebookBroadcastTemplate)OfferTemplate;
            if (_template != null)
            {
                _template.PostTemplate.Type = PostType.StandardPost;
                _template.ValidationStateChanged();
                ContentLabel.Content = Shared.StandardPostDetails;
            }
            // The null check covers the handler running before the text box exists; a standard
            // post allows up to 2000 characters.
            if (MessageTextBox != null)
            {
                MessageTextBox.MaxLength = 2000;
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }
    /// <summary>
    /// This handles the offers for a business radio button
    /// </summary>
    private void RbOfferForBusiness_Checked(object sender, RoutedEventArgs e)
    {
        try
        {
            _template = (FacebookBroadcastTemplate)OfferTemplate;
            if (_template != null)
            {
                _template.PostTemplate.Type = PostType.OfferForBusiness;
                _template.ValidationStateChanged();
                ContentLabel.Content = Shared.OfferForBusinessDetails;
            }
            if (MessageTextBox != null)
            {
                // An offer for business allows only 90 characters, so existing text is cut to fit.
                // For example, a 120-character message keeps characters 0 to 89.
                var text = MessageTextBox.Text;
                MessageTextBox.MaxLength = 90;
                MessageTextBox.Text = text.Length > 90 ? text.Substring(0, 90) : text;
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Gets user selected facebook page
    /// </summary>
    private void Button_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // The page list is emptied before the request so stale pages from another channel are
            // not shown while loading.
            _template.PostTemplate.FacebookPages = new List<FacebookPage>();

            // Busy and the overlay text are set before the worker check. If a run is already in
            // progress the method returns and that run's completion clears them.
            IsBusy = true;
            PostCampaignWaitOverlay.Text = Shared.RetrievingPages;

            if (_facebookBackgroundWorker.IsBusy)
            {
                return;
            }

            // The worker receives copies of the channel and template rather than the live objects
            // bound to the UI. A null FacebookChannel throws here and is reported by the UI
            // handler.
            var requestAction = new RequestAction
            {
                FacebookChannel = FacebookChannel.CopySerializorObject(),
                ActionType = RequestActionType.GetFacebookPages,
                OfferTemplate = _template.CopySerializorObject()
            };

            _facebookBackgroundWorker.RunWorkerAsync(requestAction);
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Sets Business Style Type
    /// </summary>
    private void OfferTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        try
        {
            if (_template?.PostTemplate != null)
            {
                // Exactly one of the three discount detail grids is shown for percentage off, cash
                // discount or buy-one-get-one; any other discount type hides all three.
                if (_template.PostTemplate.OfferForBusiness.DiscountType == OfferOption.DiscountType.percentage_off)
                {
                    PercentOffGrid.Visibility = Visibility.Visible;
                    AmountOffGrid.Visibility = Visibility.Collapsed;
                    BogoGrid.Visibility = Visibility.Collapsed;
                }
                else if (_template.PostTemplate.OfferForBusiness.DiscountType == OfferOption.DiscountType.cash_discount)
                {
                    PercentOffGrid.Visibility = Visibility.Collapsed;
                    AmountOffGrid.Visibility = Visibility.Visible;
                    BogoGrid.Visibility = Visibility.Collapsed;
                }
                else if (_template.PostTemplate.OfferForBusiness.DiscountType == OfferOption.DiscountType.bogo)
                {
                    PercentOffGrid.Visibility = Visibility.Collapsed;
                    AmountOffGrid.Visibility = Visibility.Collapsed;
                    BogoGrid.Visibility = Visibility.Visible;
                }
                else
                {
                    PercentOffGrid.Visibility = Visibility.Collapsed;
                    AmountOffGrid.Visibility = Visibility.Collapsed;
                    BogoGrid.Visibility = Visibility.Collapsed;
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Sets Coupon Code Type
    /// </summary>
    private void CouponTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        try
        {
            if (_template?.PostTemplate != null)
            {
                // Only the online-only and in-store-only coupon types switch grids; any other type
                // leaves both grids as they were.
                if (_template.PostTemplate.OfferForBusiness.CouponType == OfferOption.CouponType.OnlineOnly)
                {
                    OnlinePromoCodeGrid.Visibility = Visibility.Visible;
                    InstorePromoCodeGrid.Visibility = Visibility.Collapsed;
                }
                else if (_template.PostTemplate.OfferForBusiness.CouponType == OfferOption.CouponType.InStoreOnly)
                {
                    OnlinePromoCodeGrid.Visibility = Visibility.Collapsed;
                    InstorePromoCodeGrid.Visibility = Visibility.Visible;
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Sets Barcode Type
    /// </summary>
    private void InStorePromoCode_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        try
        {
            if (_template?.PostTemplate != null)
            {
                // Only the NoCode barcode type hides the in-store promo value label and box; every
                // other barcode type shows them.
                if (_template.PostTemplate.OfferForBusiness.BarcodeType == OfferOption.BarcodeType.NoCode)
                {
                    InStorePromoValueTextBlock.Visibility = Visibility.Collapsed;
                    InStorePromoValueTextBox.Visibility = Visibility.Collapsed;
                }
                else
                {
                    InStorePromoValueTextBlock.Visibility = Visibility.Visible;
                    InStorePromoValueTextBox.Visibility = Visibility.Visible;
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Campaigns available for the selected channel, bound to the existing-campaign picker.
    /// </summary>
    private List<Campaign> _campaigns;

    public List<Campaign> Campaigns
    {
        get { return _campaigns; }
        set
        {
            if (_campaigns == value)
            {
                return;
            }

            _campaigns = value;
            RaisePropertyChanged("Campaigns");
        }
    }

    private Campaign _existingCampaign;

    public Campaign ExistingCampaign
    {
        get { return _existingCampaign; }
        // Besides notifying, the setter stores the campaign on the marketing template. It reloads
        // ad sets only when a channel and page are chosen and the template is set to use an
        // existing ad set.
        set
        {
            if (_existingCampaign == value)
            {
                return;
            }

            _existingCampaign = value;
            _template.MarketingTemplate.ExistingCampaign = value;

            if (FacebookChannel != null && _template.MarketingTemplate.FacebookPage != null && _template.MarketingTemplate.UseExistingAdSet)
            {
                GetAdSets();
            }

            RaisePropertyChanged("ExistingCampaign");
        }
    }

    private List<AdSet> _adSets;

    public List<AdSet> AdSets
    {
        get { return _adSets; }
        set
        {
            if (_adSets == value)
            {
                return;
            }

            _adSets = value;
            RaisePropertyChanged("AdSets");
        }
    }

    private AdSet _existingAdSet;

    /// <summary>
    /// The picked ad set is mirrored straight into the marketing template so it is saved with the
    /// offer.
    /// </summary>
    public AdSet ExistingAdSet
    {
        get { return _existingAdSet; }
        set
        {
            if (_existingAdSet == value)
            {
                return;
            }

            _existingAdSet = value;
            _template.MarketingTemplate.ExistingAdSet = value;
            RaisePropertyChanged("ExistingAdSet");
        }
    }

    private System.Collections.ObjectModel.ObservableCollection<Event> _events;

    public System.Collections.ObjectModel.ObservableCollection<Event> Events
    {
        get { return _events; }
        set
        {
            if (_events == value)
            {
                return;
            }

            _events = value;
            RaisePropertyChanged("Events");
        }
    }

    private System.Collections.ObjectModel.ObservableCollection<Offer> _offers;

    public System.Collections.ObjectModel.ObservableCollection<Offer> Offers
    {
        get { return _offers; }
        set
        {
            if (_offers == value)
            {
                return;
            }

            _offers = value;
            RaisePropertyChanged("Offers");
        }
    }

    private System.Collections.ObjectModel.ObservableCollection<PagePost> _pagePosts;

    public System.Collections.ObjectModel.ObservableCollection<PagePost> PagePosts
    {
        get { return _pagePosts; }
        set
        {
            if (_pagePosts == value)
            {
                return;
            }

            _pagePosts = value;
            RaisePropertyChanged("PagePosts");
        }
    }

    private bool _isMobile;
    public bool IsMobile
    {
        get { return _isMobile; }
        // Unlike the other properties there is no equality guard, so every assignment raises a
        // notification even when the value is unchanged.
        set
        {
            _isMobile = value;
            RaisePropertyChanged("IsMobile");
        }
    }

    /// <summary>
    /// Gets all pages for the current selected channel
    /// </summary>
    private void FacebookChannelButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // Marketing variant of the page request. Busy and overlay text are set first, then the
            // request is dropped if a worker run is already in progress.
            IsBusy = true;
            MarketingCampaignWaitOverlay.Text = Shared.RetrievingPages;

            // check if our background worker is busy
            if (_facebookBackgroundWorker.IsBusy)
            {
                return;
            }

            // The post overlay gets the same text, so whichever panel is visible shows the
            // retrieval message. Unlike Button_Click, the existing page list is not cleared here.
            PostCampaignWaitOverlay.Text = Shared.RetrievingPages;

            // check if our background worker is busy
            if (_facebookBackgroundWorker.IsBusy)
            {
                return;
            }

            // Same request shape as the post button: copies of the channel and template, asking
            // for the channel's Facebook pages.
            var requestAction = new RequestAction
            {
                FacebookChannel = FacebookChannel.CopySerializorObject(),
                ActionType = RequestActionType.GetFacebookPages,
                OfferTemplate = _template.CopySerializorObject()
            };

            _facebookBackgroundWorker.RunWorkerAsync(requestAction);
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// The three gender radio handlers write the matching ReachGender into the marketing ad set;
    /// with no template loaded they do nothing.
    /// </summary>
    private void RbGAll_Checked(object sender, RoutedEventArgs e)
    {
        try
        {
            if (_template != null)
            {
                _template.MarketingTemplate.AdSet.Gender = ReachGender.All;
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void RbGMen_Checked(object sender, RoutedEventArgs e)
    {
        try
        {
            if (_template != null)
            {
                _template.MarketingTemplate.AdSet.Gender = ReachGender.Men;
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void RbGWomen_Checked(object sender, RoutedEventArgs e)
    {
        try
        {
            if (_template != null)
            {
                _template.MarketingTemplate.AdSet.Gender = ReachGender.Women;
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    #region Ads
    /// <summary>
    /// The three ad-format radios are encoded as two flags. Standard is both false, carousel is
    /// only UseCarouselAd, and slideshow is only UseSlideshowAd, so at most one flag is ever set by
    /// these handlers.
    /// </summary>
    private void RbStandardAd_Checked(object sender, RoutedEventArgs e)
    {
        try
        {
            if (_template != null)
            {
                _template.MarketingTemplate.UseCarouselAd = false;
                _template.MarketingTemplate.UseSlideshowAd = false;
            }

            // The grids are checked together because a radio can raise Checked before the named
            // grids are created; visibility is only switched once all three exist.
            if (StandardAdGrid != null && CarouselAdGrid != null && SlideshowAdGrid != null)
            {
                StandardAdGrid.Visibility = Visibility.Visible;
                CarouselAdGrid.Visibility = Visibility.Collapsed;
                SlideshowAdGrid.Visibility = Visibility.Collapsed;
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void RbCarouselAd_Checked(object sender, RoutedEventArgs e)
    {
        try
        {
            if (_template != null)
            {
                _template.MarketingTemplate.UseCarouselAd = true;
                _template.MarketingTemplate.UseSlideshowAd = false;
            }

            if (StandardAdGrid != null && CarouselAdGrid != null && SlideshowAdGrid != null)
            {
                StandardAdGrid.Visibility = Visibility.Collapsed;
                CarouselAdGrid.Visibility = Visibility.Visible;
                SlideshowAdGrid.Visibility = Visibility.Collapsed;
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void RbSlideshowAd_Checked(object sender, RoutedEventArgs e)
    {
        try
        {
            if (_template != null)
            {
                _template.MarketingTemplate.UseCarouselAd = false;
                _template.MarketingTemplate.UseSlideshowAd = true;
            }

            if (StandardAdGrid != null && CarouselAdGrid != null && SlideshowAdGrid != null)
            {
                StandardAdGrid.Visibility = Visibility.Collapsed;
                CarouselAdGrid.Visibility = Visibility.Collapsed;
                SlideshowAdGrid.Visibility = Visibility.Visible;
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void RbImageCarousel_Checked(object sender, RoutedEventArgs e)
    {
        try
        {
            // Choosing the image carousel turns off video for the carousel ad; with no template or
            // no carousel ad nothing changes.
            if (_template?.MarketingTemplate.CarouselAd != null)
            {
                _template.MarketingTemplate.CarouselAd.UseVideo = false;
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }
    #endregion
    #endregion
}
