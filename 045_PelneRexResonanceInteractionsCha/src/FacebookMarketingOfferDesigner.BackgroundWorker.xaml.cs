/*
 * Loads Facebook data for the offer designer on a background worker and applies it to the dialog
 * once the worker completes. DoWork receives an object array holding an ad template and a source
 * keyword. It calls the matching channel method, stores the resulting list on the designer or the
 * template, and sets a result string naming what was loaded. RunWorkerCompleted branches on that
 * string: it restores earlier selections in the combo boxes by matching IDs, and turns the invalid
 * channel and invalid token results into user exceptions for the UI handler. IsBusy is set when
 * the work starts and is cleared in the completion handler's finally block.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Media.Imaging;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public partial class FacebookMarketingOfferDesigner : OfferDesignerBase
    {
        /// <summary>
        /// The result string set here is the only signal the completion handler reads. Cases that
        /// set no result leave it null, so completion only resets the busy state and the overlay.
        /// </summary>
        private void _facebookBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Cleared in RunWorkerCompleted's finally block whatever the outcome.
                IsBusy = true;

                // If the argument is not an object array, the cast yields null, nothing runs and
                // Result stays null.
                var parameters = e.Argument as object[];
                if (parameters != null)
                {
                    // Element 0 must be the ad template and element 1 the source keyword. A wrong
                    // type throws InvalidCastException, which the general catch stores as the
                    // result.
                    var dialog = (FacebookAppAdTemplate)parameters[0];
                    var source = (string)parameters[1];
                    // Matching here is ordinal and case-sensitive, so "Channel" would fall to
                    // default. The completion handler compares its own strings case-insensitively.
                    switch (source)
                    {
                        case "channel":
                            // When verification fails, the page list is cleared and "Invalid
                            // Channel" is reported, which the completion handler turns into a
                            // credentials exception.
                            if (dialog.FacebookMarketingChannel.VerifyCredentials())
                            {
                                dialog.FacebookPages = dialog.FacebookMarketingChannel.GetAdminPages();
                                e.Result = "Channel";
                            }
                            else
                            {
                                dialog.FacebookPages = null;
                                e.Result = "Invalid Channel";
                            }
                            break;
                        case "campaign":
                            this.Campaigns = dialog.FacebookMarketingChannel.GetCampaigns(dialog.Objective);
                            // Ad sets belong to one campaign, so they are cleared whenever the
                            // campaign list is reloaded.
                            this.AdSets = null;
                            e.Result = "Campaign";
                            break;
                        case "adset":
                            // With no existing campaign selected, Result stays null and the
                            // completion handler does nothing for ad sets.
                            if (dialog.ExistingCampaign != null)
                            {
                                this.AdSets = dialog.FacebookMarketingChannel.GetAdSetsByCampaign(dialog.ExistingCampaign.CampaignID);
                                e.Result = "AdSet";
                            }
                            break;
                        case "events":
                            // Needs dialog.FacebookPage to be set; a null page throws here and the
                            // exception becomes the result.
                            this.Events = dialog.FacebookMarketingChannel.GetEvents(dialog.FacebookPage.PageID);
                            e.Result = "Events";
                            break;
                        case "offers":
                            this.Offers = dialog.FacebookMarketingChannel.GetOffers(dialog.FacebookPage.PageID, dialog.FacebookPage.PageToken);
                            e.Result = "Offers";
                            break;
                        case "page posts":
                            this.PagePosts = dialog.FacebookMarketingChannel.GetPagePosts(dialog.FacebookPage.PageID);
                            e.Result = "Page Posts";
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (System.Net.WebException webException)
            {
                // Only a response whose headers contain "invalid_token" maps to "Invalid Token".
                // If Response is null, the lifted comparison is false, so any other WebException
                // leaves Result null and shows nothing.
                if (webException.Response?.Headers?.ToString()?.IndexOf("invalid_token", StringComparison.Ordinal) >= 0)
                {
                    e.Result = "Invalid Token";
                }
            }
            catch (Exception ex)
            {
                // The exception is passed as the result rather than rethrown, so
                // RunWorkerCompleted's Error property stays null.
                e.Result = ex;
            }
        }

        private void _facebookBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Result != null)
                {
                    // The channel's stored PageName is matched case-insensitively against the
                    // loaded pages, and the first match becomes the selected page.
                    if (string.Equals(e.Result.ToString(), "Channel", StringComparison.InvariantCultureIgnoreCase))
                    {
                        string selectedPage = _appAdTemplate.FacebookMarketingChannel.PageName;
                        if (!String.IsNullOrWhiteSpace(selectedPage))
                        {
                            foreach (FacebookPage page in _appAdTemplate.FacebookPages)
                            {
                                if (string.Equals(page.PageName, selectedPage, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    _appAdTemplate.FacebookPage = page;
                                    break;
                                }
                            }
                        }
                    }

                    if (string.Equals(e.Result.ToString(), "Events", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The previous event ID is read before the list is replaced so that the
                        // same event can be reselected in the new list. With no prior event the ID
                        // is empty and matches only an item whose ID is empty.
                        string eventID = string.Empty;
                        if (_appAdTemplate.Event != null)
                            eventID = _appAdTemplate.Event.EventID;

                        _appAdTemplate.Events = this.Events;

                        if (_appAdTemplate.Events.Count > 0)
                        {
                            int i = 0;
                            // The position is counted over the combo box items. For example, if
                            // the previous ID belongs to the second item, i is 1 when it matches
                            // and SelectedIndex becomes 1.
                            foreach (Event item in EventComboBox.Items)
                            {
                                if (item.EventID == eventID)
                                {
                                    EventComboBox.SelectedIndex = i;
                                    break;
                                }
                                i++;
                            }
                        }
                    }

                    if (string.Equals(e.Result.ToString(), "Offers", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Same reselection pattern as for events, keyed by OfferID.
                        string offerID = string.Empty;
                        if (_appAdTemplate.Offer != null)
                            offerID = _appAdTemplate.Offer.OfferID;

                        _appAdTemplate.Offers = this.Offers;

                        if (_appAdTemplate.Offers.Count > 0)
                        {
                            int i = 0;
                            foreach (Offer item in OfferComboBox.Items)
                            {
                                if (item.OfferID == offerID)
                                {
                                    OfferComboBox.SelectedIndex = i;
                                    break;
                                }
                                i++;
                            }
                        }
                    }

                    if (string.Equals(e.Result.ToString(), "Page Posts", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Same reselection pattern, keyed by PagePostID.
                        string pagePostID = string.Empty;
                        if (_appAdTemplate.PagePost != null)
                            pagePostID = _appAdTemplate.PagePost.PagePostID;

                        _appAdTemplate.PagePosts = this.PagePosts;

                        if (_appAdTemplate.PagePosts.Count > 0)
                        {
                            int i = 0;
                            foreach (PagePost item in PagePostsComboBox.Items)
                            {
                                if (item.PagePostID == pagePostID)
                                {
                                    PagePostsComboBox.SelectedIndex = i;
                                    break;
                                }
                                i++;
                            }
                        }
                    }

                    if (string.Equals(e.Result.ToString(), "Invalid Channel", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Thrown only to be caught below and reported through HandleUIException
                        // with the "UI Policy" policy name.
                        throw FacebookUserException.FacebookMarketingChannelCredentialsAreInvalid();
                    }

                    if (string.Equals(e.Result.ToString(), "Invalid Token", StringComparison.InvariantCultureIgnoreCase))
                    {
                        throw FacebookUserException.SessionDoesNotMatchCurrentStoredSession();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Campaign and ad set reselection runs in finally, after any exception from the
                // try block has already been handled.
                if (e.Result != null)
                {
                    if (string.Equals(e.Result.ToString(), "Campaign", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // A one-shot flag. It is cleared after the attempt, so later campaign
                        // reloads do not force the selection again.
                        if (this._syncSelectedExistingCampaign)
                        {
                            int i = 0;
                            foreach (var campaign in this.Campaigns)
                            {
                                // i advances only while an existing campaign is set. If the
                                // existing campaign's ID matches the third campaign, i is 2 and
                                // index 2 is selected, which assumes the combo box lists campaigns
                                // in the same order.
                                if (_appAdTemplate.ExistingCampaign != null)
                                {
                                    if (campaign.CampaignID == _appAdTemplate.ExistingCampaign.CampaignID)
                                    {
                                        ExistingCampaignsComboBox.SelectedIndex = i;
                                        break;
                                    }

                                    i++;
                                }
                            }

                            this._syncSelectedExistingCampaign = false;
                        }
                    }
                    else if (string.Equals(e.Result.ToString(), "AdSet", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Same one-shot reselection as for campaigns, using the ad set flag and
                        // AdSetID.
                        if (this._syncSelectedExistingAdSet)
                        {
                            int i = 0;
                            foreach (var adSet in this.AdSets)
                            {
                                if (_appAdTemplate.ExistingAdSet != null)
                                {
                                    if (adSet.AdSetID == _appAdTemplate.ExistingAdSet.AdSetID)
                                    {
                                        ExistingAdSetsComboBox.SelectedIndex = i;
                                        break;
                                    }
                                    i++;
                                }
                            }
                            this._syncSelectedExistingAdSet = false;
                        }
                    }
                }

                // Runs on every completion, so the designer never stays busy and the wait text is
                // always cleared.
                IsBusy = false;
                CampaignWaitOverlay.Text = string.Empty;
            }
        }
    }
}
