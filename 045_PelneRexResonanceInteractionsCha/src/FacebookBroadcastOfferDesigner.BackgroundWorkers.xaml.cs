/*
 * Runs the Facebook lookups of the offer designer on one shared background worker and applies
 * their results when the work completes. FacebookBackgroundWorker_DoWork and
 * FacebookBackgroundWorker_RunWorkerCompleted choose the post, marketing or lookalike handlers by
 * _template.BroadcastActionType. A RequestAction carries the channel, the template, the action
 * type, the result lists and an error text from the work half to the completion half. For an
 * authorized online channel the work handlers call the channel directly; for offline
 * authentication they send each action through ClientJobHelper.PerformOfflineConfiguration and
 * parse the JSON it returns. The marketing and lookalike work handlers catch their own errors and
 * store them in e.Result or in the request's error text, and the completion handlers rethrow them
 * to AppMessageExceptionHandler. IsBusy and the wait overlay are set when work starts and cleared
 * on completion, except while a pages load has chained a campaigns load.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Newtonsoft.Json;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Shared;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Interaction logic for FacebookBroadcastOfferDesigner.xaml
    /// </summary>
    public partial class FacebookBroadcastOfferDesigner
    {
        /// <summary>
        /// Fills request.Result for a single marketing action and leaves the request in e.Result
        /// for MarketingBackgroundWorkerCompleted. Failures are not thrown to the worker. Known
        /// failures become an error text on the request, and other exceptions replace e.Result.
        /// </summary>
        private void MarketingBackgroundWorkerDoWork(DoWorkEventArgs e)
        {
            try
            {
                // Cleared by MarketingBackgroundWorkerCompleted, unless that handler has chained a
                // follow-up load.
                IsBusy = true;

                // If the argument is not a RequestAction, or it holds another channel or template
                // type, e.Result stays null and the completion handler only clears the busy state.
                var request = e.Argument as RequestAction;
                if (request != null)
                {
                    if (request.FacebookChannel is ChannelFacebookBroadcast channelFacebookBroadcast)
                    {
                        if (request.OfferTemplate is FacebookBroadcastTemplate offerTemplate)
                        {
                            // Set before any channel call, so the WebException handler below can
                            // still find the request and attach "Invalid Token" to it.
                            e.Result = request;

                            // There are three cases: an authorized online channel is queried
                            // directly, an unauthorized online channel gets a connection error,
                            // and any offline-authenticated channel goes through the job helper.
                            if (channelFacebookBroadcast.IsAuthorized && !channelFacebookBroadcast.IsOfflineAuthentication)
                            {
                                switch (request.ActionType)
                                {
                                    case RequestActionType.GetFacebookPages:
                                        // Only the pages lookup checks credentials first. The
                                        // other actions call the channel without checking.
                                        if (channelFacebookBroadcast.VerifyCredentials())
                                        {
                                            request.Result.FacebookPages = channelFacebookBroadcast.GetAdminPages();
                                        }
                                        else
                                        {
                                            // This clears the page list on the template carried by
                                            // the request, not on _template. The designer's own
                                            // list is only changed in the completion handler.
                                            offerTemplate.MarketingTemplate.FacebookPages = null;
                                            // The sentinel text "Invalid Channel" is turned into
                                            // the credentials exception by
                                            // MarketingBackgroundWorkerCompleted.
                                            request.ErrorMessage = "Invalid Channel";
                                        }
                                        break;
                                    case RequestActionType.GetCampaigns:
                                        request.Result.Campaigns = channelFacebookBroadcast.GetCampaigns(offerTemplate.MarketingTemplate.Objective);
                                        // Make sure after reload of the list that we don't have outdated AdSets.
                                        AdSets = null;
                                        break;
                                    case RequestActionType.GetAdsets:
                                        // Without a chosen campaign there is nothing to query, so
                                        // AdSets stays null and the completion handler leaves the
                                        // ad set list as it is.
                                        if (offerTemplate.MarketingTemplate.ExistingCampaign != null)
                                        {
                                            request.Result.AdSets = channelFacebookBroadcast.GetAdSetsByCampaign(offerTemplate.MarketingTemplate.ExistingCampaign.CampaignID);
                                        }
                                        break;
                                    case RequestActionType.GetEvents:
                                        // Events, offers and posts are all keyed by the selected
                                        // page, so a page must be selected before these actions
                                        // run.
                                        request.Result.Events = channelFacebookBroadcast.GetEvents(offerTemplate.MarketingTemplate.FacebookPage.PageID);
                                        break;
                                    case RequestActionType.GetOffers:
                                        request.Result.Offers = channelFacebookBroadcast.GetOffers(offerTemplate.MarketingTemplate.FacebookPage.PageID, offerTemplate.MarketingTemplate.FacebookPage.PageToken);
                                        break;
                                    case RequestActionType.GetPagePost:
                                        request.Result.PagePosts =
                                            channelFacebookBroadcast.GetPagePosts(offerTemplate.MarketingTemplate.FacebookPage.PageID);
                                        break;
                                }
                            }
                            else if (!channelFacebookBroadcast.IsOfflineAuthentication)
                            {
                                // Error text that is not one of the two sentinels is shown as is,
                                // through FacebookUserException.WithMessage.
                                request.ErrorMessage = PelneRex.Plugins.Globalization.Shared.CannotConnectToFacebook;
                            }
                            else
                            {
                                // In offline mode only the pages load first asks the job helper to
                                // check the credentials. It stops early, with e.Result already
                                // holding the request, when that check reports an error or does
                                // not return true.
                                if (request.ActionType == RequestActionType.GetFacebookPages)
                                {
                                    var statusResult = ClientJobHelper.PerformOfflineConfiguration(
                                        PageHost.CurrentSession,
                                        channelFacebookBroadcast.ID,
                                        RequestActionType.VerifyCredentials.ToString(),
                                        null,
                                        channelFacebookBroadcast.Name);
                                    if (!string.IsNullOrEmpty(statusResult.ErrorMessage))
                                    {
                                        request.ErrorMessage = statusResult.ErrorMessage;
                                        return;
                                    }
                                    // bool.TryParse accepts "True" or "true" with any casing. A
                                    // null, empty or other body counts as invalid, as does
                                    // "false".
                                    if (!bool.TryParse(statusResult.ResultBody, out var isValid) || !isValid)
                                    {
                                        request.ErrorMessage = "Invalid Channel";
                                        return;
                                    }
                                }

                                // The payload sent with each action. It stays null for
                                // GetFacebookPages and for any action type not listed here.
                                string actionData = null;
                                switch (request.ActionType)
                                {
                                    case RequestActionType.GetCampaigns:
                                        actionData = offerTemplate.MarketingTemplate.Objective.ToString();
                                        break;
                                    case RequestActionType.GetAdsets:
                                        actionData = offerTemplate.MarketingTemplate.ExistingCampaign.CampaignID;
                                        break;
                                    case RequestActionType.GetEvents:
                                    case RequestActionType.GetPagePost:
                                        actionData = offerTemplate.MarketingTemplate.FacebookPage.PageID;
                                        break;
                                    case RequestActionType.GetOffers:
                                        // Offers need both the page id and its token, so they are
                                        // sent as one JSON object of the form {"pageid": ...,
                                        // "pagetoken": ...}.
                                        actionData = JsonConvert.SerializeObject(new Newtonsoft.Json.Linq.JObject
                                        {
                                            ["pageid"] = offerTemplate.MarketingTemplate.FacebookPage.PageID,
                                            ["pagetoken"] = offerTemplate.MarketingTemplate.FacebookPage.PageToken,
                                        });
                                        break;
                                }

                                // The action name sent to the job helper is the enum name, for
                                // example "GetCampaigns", and the payload is the actionData chosen
                                // above.
                                var response = ClientJobHelper.PerformOfflineConfiguration(
                                    PageHost.CurrentSession,
                                    channelFacebookBroadcast.ID,
                                    request.ActionType.ToString(),
                                    actionData,
                                    channelFacebookBroadcast.Name);

                                // An error from the job helper ends the work, and the completion
                                // handler raises it as a user exception.
                                if (!string.IsNullOrEmpty(response.ErrorMessage))
                                {
                                    request.ErrorMessage = response.ErrorMessage;
                                    return;
                                }

                                // An empty body leaves the matching result list null. The
                                // completion handler treats null as "keep the current list".
                                if (!string.IsNullOrEmpty(response.ResultBody))
                                {
                                    switch (request.ActionType)
                                    {
                                        case RequestActionType.GetFacebookPages:
                                            // Each action's JSON body is parsed into the same
                                            // collection type that the online branch returns, so
                                            // the completion handler does not need to know which
                                            // path filled it.
                                            request.Result.FacebookPages = JsonConvert.DeserializeObject<List<FacebookPage>>(response.ResultBody);
                                            break;
                                        case RequestActionType.GetCampaigns:
                                            request.Result.Campaigns =
                                                JsonConvert.DeserializeObject<List<Campaign>>(response
                                                    .ResultBody);
                                            // Make sure after reload of the list that we don't have outdated AdSets.
                                            AdSets = null;
                                            break;
                                        case RequestActionType.GetAdsets:
                                            // The ad set result is kept only when the request's
                                            // template still names an existing campaign.
                                            if (offerTemplate.MarketingTemplate.ExistingCampaign != null)
                                            {
                                                request.Result.AdSets = JsonConvert.DeserializeObject<List<AdSet>>(response.ResultBody);
                                            }
                                            break;
                                        case RequestActionType.GetEvents:
                                            request.Result.Events = JsonConvert.DeserializeObject<ObservableCollection<Event>>(response.ResultBody);
                                            break;
                                        case RequestActionType.GetOffers:
                                            request.Result.Offers = JsonConvert.DeserializeObject<ObservableCollection<Offer>>(response.ResultBody);
                                            break;
                                        case RequestActionType.GetPagePost:
                                            request.Result.PagePosts = JsonConvert.DeserializeObject<ObservableCollection<PagePost>>(response.ResultBody);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (WebException webEx)
            {
                // The response headers are read as one string and searched for "invalid_token".
                // The search is ordinal, so it is case-sensitive. A null response or header
                // collection gives null, and then the comparison is false.
                var error = webEx.Response?.Headers?.ToString();
                // The sentinel can only be attached when e.Result already holds the request.
                // Otherwise the WebException itself is passed on.
                if (e.Result is RequestAction requestAction && error?.IndexOf("invalid_token", StringComparison.Ordinal) >= 0)
                {
                    requestAction.ErrorMessage = "Invalid Token";
                }
                else
                {
                    e.Result = webEx;
                }
            }
            catch (Exception ex)
            {
                // Any other failure is handed to the completion handler as the result object,
                // which then rethrows it on the UI side.
                e.Result = ex;
            }
        }

        /// <summary>
        /// Turns a finished marketing request into designer state. It rethrows stored failures for
        /// the UI handler, loads the returned lists and restores earlier selections. It may start a
        /// chained campaigns load, and it clears the busy state unless that load is now running.
        /// </summary>
        private void MarketingBackgroundWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            // Set only when a follow-up request has been started. It stops the finally block from
            // syncing the campaign selection and from clearing the busy overlay too early.
            var isLoading = false;
            try
            {
                // A stored exception is rethrown so the catch below reports it. The finally block
                // still runs for it.
                if (e.Result is Exception exceptionResultNull)
                {
                    throw exceptionResultNull;
                }

                if (e.Result is RequestAction request)
                {
                    if (!string.IsNullOrEmpty(request.ErrorMessage))
                    {
                        // The sentinel texts set by the work handler are matched without regard to
                        // case and mapped to specific user exceptions. Any other text is shown as
                        // the message.
                        if (string.Equals(request.ErrorMessage, "Invalid Channel", StringComparison.InvariantCultureIgnoreCase))
                        {
                            throw FacebookUserException.FacebookMarketingChannelCredentialsAreInvalid();
                        }
                        else if (string.Equals(request.ErrorMessage, "Invalid Token", StringComparison.InvariantCultureIgnoreCase))
                        {
                            throw FacebookUserException.SessionDoesNotMatchCurrentStoredSession();
                        }
                        else
                        {
                            throw FacebookUserException.WithMessage(request.ErrorMessage);
                        }
                    }

                    if (request.ActionType == RequestActionType.GetFacebookPages)
                    {
                        if (request.Result.FacebookPages != null)
                        {
                            // The channel's configured page name is read before the list is
                            // replaced. The first page whose name matches it, ignoring case,
                            // becomes the selected page. With no match, FacebookPage keeps its
                            // previous value.
                            var pageName = FacebookChannel.PageName;
                            _template.MarketingTemplate.FacebookPages = request.Result.FacebookPages;

                            if (!string.IsNullOrWhiteSpace(pageName))
                            {
                                foreach (var page in _template.MarketingTemplate.FacebookPages)
                                {
                                    if (string.Equals(page.PageName, pageName, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        _template.MarketingTemplate.FacebookPage = page;
                                        break;
                                    }
                                }
                            }

                            // When an existing campaign is used and a page is selected, the
                            // campaign list is loaded straight after the pages load, on the same
                            // worker.
                            if (_template.MarketingTemplate.UseExistingCampaign && FacebookChannel != null && _template.MarketingTemplate.FacebookPage != null)
                            {
                                MarketingCampaignWaitOverlay.Text = PelneRex.Plugins.Globalization.Shared.RetrievingCampaigns;
                                // The request is given copies of the channel and template made by
                                // CopySerializorObject.
                                var action = new RequestAction
                                {
                                    FacebookChannel = FacebookChannel.CopySerializorObject(),
                                    ActionType = RequestActionType.GetCampaigns,
                                    OfferTemplate = _template.CopySerializorObject()
                                };
                                isLoading = true;
                                // From here on this completed request counts as a Campaigns
                                // request, so the campaigns branch below also runs for it; the
                                // campaign selection sync in finally waits for the chained load.
                                request.ActionType = RequestActionType.GetCampaigns;
                                // The busy state stays on until this chained request completes.
                                _facebookBackgroundWorker.RunWorkerAsync(action);
                            }
                        }
                    }

                    if (request.ActionType == RequestActionType.GetCampaigns)
                    {
                        // A null list leaves Campaigns and AdSets as they are.
                        if (request.Result.Campaigns != null)
                        {
                            // Make sure after reload of the list that we don't have outdated AdSets.
                            Campaigns = request.Result.Campaigns;
                            AdSets = null;
                        }
                    }

                    if (request.ActionType == RequestActionType.GetAdsets)
                    {
                        if (request.Result.AdSets != null)
                        {
                            AdSets = request.Result.AdSets;
                        }
                    }

                    if (request.ActionType == RequestActionType.GetEvents)
                    {
                        if (request.Result.Events != null)
                        {
                            // The selected event's id is taken before the list is replaced, so the
                            // selection can be found again in the new list.
                            var eventID = string.Empty;
                            if (_template.MarketingTemplate.Event != null)
                            {
                                eventID = _template.MarketingTemplate.Event.EventID;
                            }
                            Events = request.Result.Events;
                            _template.MarketingTemplate.Events = Events;
                            // The selection is restored by walking the combo box items in order
                            // and counting the position. For example, if the saved id matches the
                            // third item, SelectedIndex becomes 2. With no match, the selection
                            // index is not set.
                            if (_template.MarketingTemplate.Events.Count > 0)
                            {
                                var eventIndex = 0;
                                foreach (var promoEvent in EventComboBox.Items)
                                {
                                    if (((Event)promoEvent).EventID == eventID)
                                    {
                                        EventComboBox.SelectedIndex = eventIndex;
                                        break;
                                    }
                                    eventIndex++;
                                }
                            }
                        }
                    }

                    if (request.ActionType == RequestActionType.GetOffers)
                    {
                        if (request.Result.Offers != null)
                        {
                            // Offers use the same pattern as events. The old offer id is saved,
                            // the list is replaced, and the combo box index of the matching
                            // OfferID is selected.
                            var offerID = string.Empty;
                            if (_template.MarketingTemplate.Offer != null)
                            {
                                offerID = _template.MarketingTemplate.Offer.OfferID;
                            }
                            Offers = request.Result.Offers;
                            _template.MarketingTemplate.Offers = Offers;
                            if (_template.MarketingTemplate.Offers.Count > 0)
                            {
                                var offerIndex = 0;
                                foreach (var offerPromo in OfferComboBox.Items)
                                {
                                    if (((Offer)offerPromo).OfferID == offerID)
                                    {
                                        OfferComboBox.SelectedIndex = offerIndex;
                                        break;
                                    }
                                    offerIndex++;
                                }
                            }
                        }
                    }

                    if (request.ActionType == RequestActionType.GetPagePost)
                    {
                        if (request.Result.PagePosts != null)
                        {
                            // Page posts follow the same pattern, matched by PagePostID in
                            // PagePostsComboBox.
                            var pagePostID = string.Empty;
                            if (_template.MarketingTemplate.PagePost != null)
                            {
                                pagePostID = _template.MarketingTemplate.PagePost.PagePostID;
                            }
                            PagePosts = request.Result.PagePosts;
                            _template.MarketingTemplate.PagePosts = PagePosts;
                            if (_template.MarketingTemplate.PagePosts.Count > 0)
                            {
                                var pagePostIndex = 0;
                                foreach (var pagePost in PagePostsComboBox.Items)
                                {
                                    if (((PagePost)pagePost).PagePostID == pagePostID)
                                    {
                                        PagePostsComboBox.SelectedIndex = pagePostIndex;
                                        break;
                                    }
                                    pagePostIndex++;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Stored exceptions, rethrown sentinel errors and failures while applying results
                // are all reported here, and none of them skip the finally block.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Runs after both success and error, so a requested selection sync is attempted
                // once for each finished campaigns or ad set request.
                if (e.Result is RequestAction request)
                {
                    if (request.ActionType == RequestActionType.GetCampaigns)
                    {
                        // Campaign selection is synced only once, when the flag is set, and the
                        // flag is cleared whether or not a match was found. This runs in finally,
                        // so it also happens after a reported error, using whatever Campaigns
                        // currently holds; with no list yet it waits for one. A pages load that
                        // chained the campaign load leaves the sync to the campaigns it brings.
                        if (_syncSelectedExistingCampaign && !isLoading && Campaigns != null)
                        {
                            // The index is counted only while an existing campaign is set. If none
                            // is set, no item is selected and the flag is still cleared. For
                            // example, with campaigns [A, B, C] and B saved, index 1 is selected.
                            int campaignIndex = 0;
                            foreach (var existingCampaign in Campaigns)
                            {
                                if (_template.MarketingTemplate.ExistingCampaign != null)
                                {
                                    if (existingCampaign.CampaignID == _template.MarketingTemplate.ExistingCampaign.CampaignID)
                                    {
                                        ExistingCampaignsComboBox.SelectedIndex = campaignIndex;
                                        break;
                                    }
                                    campaignIndex++;
                                }
                            }
                            _syncSelectedExistingCampaign = false;
                        }
                    }
                    else if (request.ActionType == RequestActionType.GetAdsets)
                    {
                        // Ad set loads never chain another request, so unlike the campaign sync
                        // this one does not check isLoading.
                        if (_syncSelectedExistingAdSet && AdSets != null)
                        {
                            // Counts positions in AdSets, matched by AdSetID against the
                            // template's existing ad set. It is reused as the
                            // ExistingAdSetsComboBox index.
                            int campaignIndex = 0;
                            foreach (var adSet in AdSets)
                            {
                                if (_template.MarketingTemplate.ExistingAdSet != null)
                                {
                                    if (adSet.AdSetID == _template.MarketingTemplate.ExistingAdSet.AdSetID)
                                    {
                                        ExistingAdSetsComboBox.SelectedIndex = campaignIndex;
                                        break;
                                    }
                                    campaignIndex++;
                                }
                            }
                            _syncSelectedExistingAdSet = false;
                        }
                    }
                }

                // Clear status
                if (!isLoading)
                {
                    // When a chained load is running, its own completion reaches this point later
                    // and clears the status then.
                    IsBusy = false;
                    MarketingCampaignWaitOverlay.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Starts the custom audience and country lookup on the shared worker, with the same
        /// request shape the completion handlers expect.
        /// </summary>
        private void SyncCustomAudienceButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The busy state and overlay text are set before the worker check, so they are
                // also set when the click is ignored because a request is still running.
                IsBusy = true;
                LookalikeWaitOverlay.Text = PelneRex.Plugins.Globalization.Shared.RetrievingCustomAudiences;
                if (_facebookBackgroundWorker.IsBusy)
                {
                    return;
                }
                // The request carries copies of the channel and template made by
                // CopySerializorObject. FacebookBackgroundWorker_DoWork sends it to the handler
                // that matches the current BroadcastActionType.
                var request = new RequestAction
                {
                    FacebookChannel = FacebookChannel.CopySerializorObject(),
                    ActionType = RequestActionType.GetCustomAudiences,
                    OfferTemplate = _template.CopySerializorObject()
                };
                _facebookBackgroundWorker.RunWorkerAsync(request);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// A double click on a list box clears all its selected items. A sender that is not a
        /// ListBox is ignored.
        /// </summary>
        private void Unselect_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                (sender as ListBox)?.UnselectAll();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Fills the custom audiences and countries for the lookalike designer. It uses the same
        /// error rules as the marketing worker: sentinel texts on the request, other exceptions in
        /// e.Result.
        /// </summary>
        private void LookalikeBackgroundWorkerDoWork(DoWorkEventArgs e)
        {
            try
            {
                IsBusy = true;

                var request = e.Argument as RequestAction;
                if (request != null)
                {
                    if (request.FacebookChannel is ChannelFacebookBroadcast channelFacebookBroadcast)
                    {
                        // As in the marketing worker, the request is stored first so that a later
                        // WebException can be attached to it as "Invalid Token".
                        e.Result = request; 

                       // The direct path only runs for GetCustomAudiences. An online channel asked
                       // for any other action falls through to the connection error below, even if
                       // it is authorized.
                       if (channelFacebookBroadcast.IsAuthorized && !channelFacebookBroadcast.IsOfflineAuthentication && request.ActionType == RequestActionType.GetCustomAudiences)
                        {
                            if (channelFacebookBroadcast.VerifyCredentials())
                            {
                                // Both lists are fetched only after the credential check passes. A
                                // failed check sets the "Invalid Channel" sentinel.
                                request.Result.CustomAudiences = channelFacebookBroadcast.GetCustomAudiences();
                                request.Result.Countries = channelFacebookBroadcast.GetCountries();
                            }
                            else
                            {
                                request.ErrorMessage = "Invalid Channel";
                            }
                        }
                        else if (!channelFacebookBroadcast.IsOfflineAuthentication)
                        {
                            request.ErrorMessage = PelneRex.Plugins.Globalization.Shared.CannotConnectToFacebook;
                        }
                        else
                        {
                            // The offline path runs for any action type. It makes three job helper
                            // calls in order: verify, audiences, countries. The first call that
                            // returns an error text stops the rest.
                            var statusResult = ClientJobHelper.PerformOfflineConfiguration(
                                PageHost.CurrentSession,
                                channelFacebookBroadcast.ID,
                                RequestActionType.VerifyCredentials.ToString(),
                                null,
                                channelFacebookBroadcast.Name);
                            if (!string.IsNullOrEmpty(statusResult.ErrorMessage))
                            {
                                request.ErrorMessage = statusResult.ErrorMessage;
                                return;
                            }
                            // Anything other than a parseable true counts as an invalid channel,
                            // as in the marketing pages check.
                            if (!bool.TryParse(statusResult.ResultBody, out var isValid) || !isValid)
                            {
                                request.ErrorMessage = "Invalid Channel";
                                return;
                            }

                            var audienceResults = ClientJobHelper.PerformOfflineConfiguration(
                                PageHost.CurrentSession,
                                channelFacebookBroadcast.ID,
                                RequestActionType.GetCustomAudiences.ToString(),
                                null,
                                channelFacebookBroadcast.Name);
                            if (!string.IsNullOrEmpty(audienceResults.ErrorMessage))
                            {
                                request.ErrorMessage = audienceResults.ErrorMessage;
                                return;
                            }
                            // An empty body leaves CustomAudiences null. The completion handler
                            // then skips both audiences and countries.
                            if (!string.IsNullOrEmpty(audienceResults.ResultBody))
                            {
                                request.Result.CustomAudiences = JsonConvert.DeserializeObject<List<CustomAudience>>(audienceResults.ResultBody);
                            }

                            var countriesResults = ClientJobHelper.PerformOfflineConfiguration(
                                PageHost.CurrentSession,
                                channelFacebookBroadcast.ID,
                                RequestActionType.GetCountries.ToString(),
                                null,
                                channelFacebookBroadcast.Name);
                            if (!string.IsNullOrEmpty(countriesResults.ErrorMessage))
                            {
                                request.ErrorMessage = countriesResults.ErrorMessage;
                                return;
                            }
                            // Countries are fetched even when the audience body was empty, but
                            // they are only applied if the audience list is non-null.
                            if (!string.IsNullOrEmpty(countriesResults.ResultBody))
                            {
                                request.Result.Countries = JsonConvert.DeserializeObject<List<Country>>(countriesResults.ResultBody);
                            }
                        }
                    }
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Response?.Headers?.ToString();
                // The header search is the same as in the marketing worker: ordinal,
                // case-sensitive, and only applied when the request is already in e.Result.
                if (e.Result is RequestAction requestAction && error?.IndexOf("invalid_token", StringComparison.Ordinal) >= 0)
                {
                    requestAction.ErrorMessage = "Invalid Token";
                }
                else
                {
                    e.Result = webEx;
                }
            }
            catch (Exception ex)
            {
                e.Result = ex;
            }
        }

        /// <summary>
        /// Applies a finished lookalike request to _template.LookalikeTemplate. It rethrows stored
        /// failures and always clears the busy state and the lookalike overlay afterwards.
        /// </summary>
        private void LookalikeBackgroundWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A stored exception is rethrown so it is reported by the catch below.
                if (e.Result is Exception exceptionResultNull)
                {
                    throw exceptionResultNull;
                }

                if (e.Result is RequestAction request)
                {
                    // The sentinel-to-exception mapping is the same as in
                    // MarketingBackgroundWorkerCompleted.
                    if (!string.IsNullOrEmpty(request.ErrorMessage))
                    {
                        if (string.Equals(request.ErrorMessage, "Invalid Channel", StringComparison.InvariantCultureIgnoreCase))
                        {
                            throw FacebookUserException.FacebookMarketingChannelCredentialsAreInvalid();
                        }
                        else if (string.Equals(request.ErrorMessage, "Invalid Token", StringComparison.InvariantCultureIgnoreCase))
                        {
                            throw FacebookUserException.SessionDoesNotMatchCurrentStoredSession();
                        }
                        else
                        {
                            throw FacebookUserException.WithMessage(request.ErrorMessage);
                        }
                    }

                    if (request.ActionType == RequestActionType.GetCustomAudiences)
                    {
                        if (request.Result.CustomAudiences != null)
                        {
                            // The current audience is kept before the list is replaced, so that it
                            // can be put back afterwards.
                            var customAudience = _template.LookalikeTemplate.CustomAudience;
                            _template.LookalikeTemplate.CustomAudiences = request.Result.CustomAudiences;

                            // If an audience was selected, it is assigned back and the combo box
                            // item with the same AudienceName is selected. If none was selected,
                            // the first audience is used, or null for an empty list.
                            if (customAudience != null)
                            {
                                _template.LookalikeTemplate.CustomAudience = customAudience;
                                int customAudienceCount = 0;
                                foreach (var customAudienceCombo in CustomAudiencesComboBox.Items)
                                {
                                    // The match is made on AudienceName with ordinary string
                                    // equality, so the comparison is case-sensitive.
                                    if (((CustomAudience)customAudienceCombo).AudienceName == _template.LookalikeTemplate.CustomAudience.AudienceName)
                                    {
                                        CustomAudiencesComboBox.SelectedIndex = customAudienceCount;
                                        break;
                                    }
                                    customAudienceCount++;
                                }
                            }
                            else
                            {
                                _template.LookalikeTemplate.CustomAudience = request.Result.CustomAudiences.FirstOrDefault();
                            }

                            if (request.Result.Countries != null)
                            {
                                // Countries are sorted by name into a new collection. For example,
                                // [Spain, Austria] becomes [Austria, Spain]. They are only applied
                                // together with a non-null audience list.
                                _template.LookalikeTemplate.Countries = new ObservableCollection<Country>(request.Result.Countries.OrderBy(rec => rec.CountryName));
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
                // Clear status
                IsBusy = false;
                LookalikeWaitOverlay.Text = string.Empty;
            }
        }

        /// <summary>
        /// Sends the worker to one handler based on the template's broadcast type. The three checks
        /// are separate ifs, but one type matches at most one of them.
        /// </summary>
        private void FacebookBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The type is read when the work starts and read again at completion, so both halves
            // expect it to stay the same while a request runs.
            if (_template.BroadcastActionType == FacebookBroadcastActionType.Post)
            {
                PostBackgroundWorkerDoWork(e);
            }

            if (_template.BroadcastActionType == FacebookBroadcastActionType.Marketing)
            {
                MarketingBackgroundWorkerDoWork(e);
            }

            if (_template.BroadcastActionType == FacebookBroadcastActionType.LookalikeAudience)
            {
                LookalikeBackgroundWorkerDoWork(e);
            }
        }

        /// <summary>
        /// Sends the completed result to the handler for the current broadcast type. Any exception
        /// those handlers let through is reported here, so none escape the worker's completion
        /// event.
        /// </summary>
        private void FacebookBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (_template.BroadcastActionType == FacebookBroadcastActionType.Post)
                {
                    PostBackgroundWorkerCompleted(e);
                }

                if (_template.BroadcastActionType == FacebookBroadcastActionType.Marketing)
                {
                    MarketingBackgroundWorkerCompleted(e);
                }

                if (_template.BroadcastActionType == FacebookBroadcastActionType.LookalikeAudience)
                {
                    LookalikeBackgroundWorkerCompleted(e);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
