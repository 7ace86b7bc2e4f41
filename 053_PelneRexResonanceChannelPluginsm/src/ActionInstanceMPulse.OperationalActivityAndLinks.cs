/*
 * Builds the personalized SMS text for each mPulse send address during an operational activity,
 * then pushes contacts and an event to the channel through MPulseHelper. Data flows from the
 * trigger messages into formatted preview parameters, then into a text preview whose embedded
 * links are rewritten with query parameters, campaign attributes or a shortened URL. The finished
 * texts become a contact batch and a content lookup keyed by address, which feed the contact
 * upsert, the event upload and the send lookup record. GetPersonalizedLink separately stores a
 * link's parameterized address in _personalizeLink under a hash key.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using System.Data;
using System.Globalization;
using System.Text;
using System.Web;

namespace PelneRex.Resonance.ChannelPlugins.mPulse;
public partial class ActionInstanceMPulse : ActionInstanceChannelExecutionTemplatingBase
{
    /// <summary>
    /// Does nothing unless the action is an ActionChannelExecution whose template is an SMSTemplate
    /// and whose channel is a ChannelmPulse. Each send address of each send argument for this
    /// channel execution gets its own rendered text, so preview parameters and links are rebuilt
    /// once per address.
    /// </summary>
    protected override void ExecuteFufillment_OperationalActivity(OperationalTriggerMessages triggerMessages, ListenerChannelExecution channelExecutionArgs)
    {
        // Declared outside the try so the finally block can close and dispose it whatever path the
        // method takes.
        IDbConnection? connection = null;
        try
        {
            if ((base.ProcessAction as ActionChannelExecution)?.OfferTemplate is SMSTemplate offerTemplate
                && (base.ProcessAction as ActionChannelExecution)?.Channel is ChannelmPulse channel
                && (base.ProcessAction as ActionChannelExecution)?.OfferTemplate is SMSTemplate)
            {
                // One row per address, holding the phone under "mobilephone" and the rendered text
                // under the channel's content attribute; this batch is what gets upserted as
                // contacts.
                List<Dictionary<string, object>> cachedContacts = [];
                // Maps each address to a single-entry dictionary whose key is the empty string and
                // whose value is the rendered text; EventUpload consumes it.
                Dictionary<string, Dictionary<string, string>> contentLookup = [];
                using InteractionWorkflowDataContext context = new(this.ProcessInstance.OperationalDatabase.ConnectionString);
                var deploymentChannel = WorkflowHelper.GetChannelExecution(context.Context, base.ChannelExecutionID);
                var sendArguments = triggerMessages.GetSendArgumentsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID);

                // A relational connection is opened only outside document-database mode; otherwise
                // it stays null and AddToSendLookup receives null.
                if (!this.ProcessInstance.DatabaseObjects.IsDocumentDatabaseMode)
                {
                    connection = this.ProcessInstance.DatabaseObjects.DatabaseAccess.GetConnection();
                }

                foreach (var message in sendArguments)
                {

                    foreach (var item in message.SendAddresses)
                    {
                        //Start FillPreviewParameters
                        if (offerTemplate != null)
                        {
                            // The template's parameter list is fetched again for every address,
                            // and its values are overwritten from that address's message before
                            // the text is rendered.
                            var previewParameters = offerTemplate.MobileMessage.GetPreviewParameters();
                            foreach (var p in previewParameters)
                            {
                                // Matches on AttributeName and takes the first hit; when the
                                // message has no such parameter the template's own preview value
                                // is kept, unless the data type branch below replaces it.
                                var previewParameter = message.PreviewParameters.Where(t => t.AttributeName == p.AttributeName).FirstOrDefault();
                                if (previewParameter != null)
                                {
                                    p.PreviewValue = previewParameter.PreviewValue;
                                }

                                // A value that is already a DateTime is formatted with the
                                // template's SystemDateFormat. Any other value is handled by
                                // column type.
                                if (previewParameter?.PreviewValue is DateTime previewDateTimeValue)
                                {
                                    p.PreviewValue = previewDateTimeValue.ToString(offerTemplate.SystemDateFormat);
                                }
                                else
                                {
                                    switch (p.DataType)
                                    {
                                        case PelneRex.Resonance.DatabaseObjects.ColumnDataType.DateTime:
                                        case PelneRex.Resonance.DatabaseObjects.ColumnDataType.Date:
                                            // The continue moves on to the next parameter, not out
                                            // of the switch. When the value does not parse as a
                                            // date, the raw value copied above, if any, stays in
                                            // place.
                                            if (!DateTime.TryParse(previewParameter?.PreviewValue?.ToString(), out DateTime output))
                                            {
                                                continue;
                                            }

                                            p.PreviewValue = output.ToString(offerTemplate.SystemDateFormat);
                                            break;
                                        case PelneRex.Resonance.DatabaseObjects.ColumnDataType.Money:
                                            // When the value does not parse as a decimal, the raw
                                            // value copied above is likewise kept.
                                            if (!decimal.TryParse(previewParameter?.PreviewValue?.ToString(), out decimal money))
                                            {
                                                continue;
                                            }

                                            // Uses the "c" currency format of the current culture,
                                            // so the rendered amount depends on the culture of the
                                            // executing thread.
                                            p.PreviewValue = string.Format(CultureInfo.CurrentCulture, "{0:c}", money);
                                            break;
                                        default:
                                            p.PreviewValue = previewParameter?.PreviewValue?.ToString();
                                            break;
                                    }
                                }
                            }
                            // The rendered text still contains each embedded link in its raw form,
                            // the guid string built below, which is later found and replaced.
                            var link = offerTemplate.MobileMessage.GetTextPreview(previewParameters, offerTemplate.SystemDateFormat);

                            // Start Replace variable to URL
                            Process.Interactions.WebAnalytics.IWebAdaptor? shortener = null;
                            // A shortener chosen on the template takes priority. Otherwise the
                            // first web adaptor of the channel is used, and with none, links are
                            // only parameterized.
                            if (offerTemplate.IsUrlShortenerEnabled)
                            {
                                shortener = offerTemplate.SelectedURLShortener;
                            }
                            else
                            {
                                if (channel.WebAdaptors.Count > 0)
                                {
                                    shortener = channel.WebAdaptors.FirstOrDefault();
                                }
                            }

                            //Start generate Url and add parameter
                            foreach (var uri in offerTemplate.MobileMessage.EmbeddedLinks)
                            {
                                // UriBuilder is used only to read Query, Host and Scheme of the
                                // link. The output strings below are built from uri.Address
                                // directly.
                                var address = new UriBuilder(uri.Address);
                                // guidValue collects URL-encoded pairs for the sent link, and
                                // linkValue collects the same pairs unencoded, matching how they
                                // appear in the rendered text.
                                StringBuilder guidValue = new(128);
                                StringBuilder linkValue = new(128);

                                if (uri.URLAttributes.Any())
                                {
                                    //Start add parameter
                                    foreach (var linkURLAttribute in uri.URLAttributes)
                                    {
                                        // The value is looked up first in the per-address
                                        // parameters and then in a fresh copy from the template. A
                                        // name found in neither yields an empty value rather than
                                        // an error.
                                        var previewValueLink = previewParameters.Where(t => t.AttributeName == linkURLAttribute.ParameterName).FirstOrDefault();
                                        if (previewValueLink == null)
                                        {
                                            previewValueLink = offerTemplate.MobileMessage.GetPreviewParameters().Where(t => t.AttributeName == linkURLAttribute.ParameterName).FirstOrDefault();
                                        }

                                        var attrValue = (previewValueLink != null) ? previewValueLink.PreviewValue : string.Empty;
                                        string s = string.Empty;
                                        if (attrValue != null && previewValueLink != null)
                                        {
                                            if (attrValue is DateTime date)
                                            {
                                                s = date.ToString(offerTemplate.SystemDateFormat);
                                            }
                                            else
                                            {
                                                switch (previewValueLink.DataType)
                                                {
                                                    case PelneRex.Resonance.DatabaseObjects.ColumnDataType.DateTime:
                                                    case PelneRex.Resonance.DatabaseObjects.ColumnDataType.Date:
                                                        // An unparsable date leaves s empty, so the pair is
                                                        // still appended as name= with no value.
                                                        if (!DateTime.TryParse(previewValueLink.PreviewValue.ToString(), out DateTime dateValue))
                                                        {
                                                            break;
                                                        }

                                                        s = dateValue.ToString(offerTemplate.SystemDateFormat);
                                                        break;
                                                    case PelneRex.Resonance.DatabaseObjects.ColumnDataType.Money:
                                                        // Currency formatting is applied to the raw
                                                        // PreviewValue object. Unlike the money case above,
                                                        // nothing is parsed here.
                                                        s = string.Format(CultureInfo.CurrentCulture, "{0:c}", previewValueLink.PreviewValue);
                                                        break;
                                                    default:
                                                        s = attrValue.ToString() ?? string.Empty;
                                                        break;
                                                }
                                            }
                                        }

                                        // The first pair gets no separator only when the address
                                        // has no query and nothing has been appended yet. Every
                                        // later pair, and every pair after an existing query, is
                                        // prefixed with &.
                                        if (string.IsNullOrEmpty(address.Query) && linkValue.Length <= 0)
                                        {
                                            guidValue.AppendFormat("{0}={1}", linkURLAttribute.ParameterName, HttpUtility.UrlEncode(s));
                                            linkValue.AppendFormat("{0}={1}", linkURLAttribute.ParameterName, s);
                                        }
                                        else
                                        {
                                            guidValue.AppendFormat("&{0}={1}", linkURLAttribute.ParameterName, HttpUtility.UrlEncode(s));
                                            linkValue.AppendFormat("&{0}={1}", linkURLAttribute.ParameterName, s);
                                        }
                                    }
                                    //End add parameter
                                }

                                // For example, with <address> having no query and pairs a="b c"
                                // and d="e", guid is <address>?a=b c&d=e and mLink is
                                // <address>?a=b+c&d=e. If <address> already had a query, the &
                                // prefixed pairs are appended directly with no added ?.
                                var guid = $"{uri.Address}{(string.IsNullOrEmpty(address.Query) ? ((linkValue.Length > 0) ? "?" + linkValue.ToString() : string.Empty) : linkValue.ToString())}";
                                var mLink = $"{uri.Address}{(string.IsNullOrEmpty(address.Query) ? ((guidValue.Length > 0) ? "?" + guidValue.ToString() : string.Empty) : guidValue.ToString())}";

                                // With a shortener, mLink may gain campaign attributes and the
                                // link may be shortened. Without one, the raw link in the text is
                                // simply replaced by the encoded mLink.
                                if (shortener != null)
                                {
                                    //Start add parameter in shorner
                                    if (!offerTemplate.IsUrlShortenerEnabled && channel.WebAdaptors.Any())
                                    {
                                        foreach (var webAdaptor in channel.WebAdaptors)
                                        {
                                            // An adaptor with a WebSiteURL whose host or scheme
                                            // differs from the link is skipped. An adaptor without
                                            // a WebSiteURL matches any link.
                                            if (!string.IsNullOrWhiteSpace(webAdaptor.WebSiteURL))
                                            {
                                                var url = new UriBuilder(webAdaptor.WebSiteURL);
                                                if (url.Host != address.Host || url.Scheme != address.Scheme)
                                                {
                                                    continue;
                                                }
                                            }

                                            // Campaign attributes are computed only for the first
                                            // adaptor that matches, because the loop breaks after
                                            // it.
                                            var urlCampaignAttributes = webAdaptor.GetURLCampaignAttributes(this.ProcessInstance.OperationalDatabase.ConnectionString, deploymentChannel, channel, null, this.ProcessInstance.DatabaseObjects.ClientID, false);
                                            string suffix;
                                            // The suffix starts with ? only when the link has no
                                            // query and received no pairs; otherwise it continues
                                            // the existing query with &.
                                            if (string.IsNullOrEmpty(address.Query) && linkValue.Length <= 0)
                                            {
                                                suffix = "?";
                                            }
                                            else
                                            {
                                                suffix = "&";
                                            }

                                            foreach (var urlAttribute in urlCampaignAttributes)
                                            {
                                                // The first attribute follows the leading ? or &
                                                // directly, and later ones are joined with &. For
                                                // example, a constant s=sms and a parameter id with
                                                // value 7 give ?s=sms&id=7.
                                                if (suffix.Length > 1)
                                                {
                                                    suffix += '&';
                                                }

                                                // Constants contribute their fixed Value. Everything
                                                // else takes the preview value with a matching name,
                                                // falling back to the message's parameters, and
                                                // appends an empty value when neither has it.
                                                if (urlAttribute.Attribute is AttributeConstant attributeConstant && (urlAttribute.Attribute is not AttributeParameter))
                                                {
                                                    suffix += $"{urlAttribute.ParameterName}={attributeConstant.Value}";
                                                }
                                                else
                                                {
                                                    var previewValue = previewParameters.Where(t => t.AttributeName == urlAttribute.ParameterName).FirstOrDefault();
                                                    if (previewValue == null)
                                                    {
                                                        previewValue = message.PreviewParameters.Where(t => t.AttributeName == urlAttribute.ParameterName).FirstOrDefault();
                                                    }

                                                    suffix += $"{urlAttribute.ParameterName}={previewValue?.PreviewValue}";
                                                }
                                            }

                                            // Campaign attributes are appended to guid, the
                                            // unencoded form, so in this case mLink no longer
                                            // carries the URL-encoded pairs.
                                            if (urlCampaignAttributes.Any())
                                            {
                                                mLink = guid + suffix;
                                            }

                                            break;
                                        }
                                    }
                                    //End add parameter in shorner

                                    if (!string.IsNullOrWhiteSpace(shortener.WebSiteURL))
                                    {
                                        // When the shortener's site does not match the link's host
                                        // and scheme, the link is not shortened. The text gets
                                        // mLink, and the loop moves on to the next link.
                                        var url = new UriBuilder(shortener.WebSiteURL);
                                        if (url.Host != address.Host || url.Scheme != address.Scheme)
                                        {
                                            link = link.Replace(guid, mLink);
                                            continue;
                                        }
                                    }

                                    // Attributes come from the shortener itself, with no channel
                                    // argument, and are built into the long URL in the same way as
                                    // the adaptor suffix above.
                                    var shortenerCampaignAttributes = shortener.GetURLCampaignAttributes(this.ProcessInstance.OperationalDatabase.ConnectionString, deploymentChannel, null, null, this.ProcessInstance.DatabaseObjects.ClientID, false);

                                    string url_long = guid;
                                    string shortenerSuffix;
                                    if (string.IsNullOrEmpty(address.Query) && linkValue.Length <= 0)
                                    {
                                        shortenerSuffix = "?";
                                    }
                                    else
                                    {
                                        shortenerSuffix = "&";
                                    }

                                    foreach (var urlAttribute in shortenerCampaignAttributes)
                                    {
                                        if (shortenerSuffix.Length > 1)
                                        {
                                            shortenerSuffix += '&';
                                        }

                                        if (urlAttribute.Attribute is AttributeConstant attributeConstant && (urlAttribute.Attribute is not AttributeParameter))
                                        {
                                            shortenerSuffix += $"{urlAttribute.ParameterName}={attributeConstant.Value}";
                                        }
                                        else
                                        {
                                            var previewValue = previewParameters.Where(t => t.AttributeName == urlAttribute.ParameterName).FirstOrDefault();
                                            if (previewValue == null)
                                            {
                                                previewValue = message.PreviewParameters.Where(t => t.AttributeName == urlAttribute.ParameterName).FirstOrDefault();
                                            }

                                            shortenerSuffix += $"{urlAttribute.ParameterName}={previewValue?.PreviewValue}";
                                        }
                                    }

                                    // Without shortener campaign attributes, the unencoded guid is
                                    // what gets shortened.
                                    if (shortenerCampaignAttributes.Any())
                                    {
                                        url_long = guid + shortenerSuffix;
                                    }

                                    if (address.Scheme != Uri.UriSchemeHttp && address.Scheme != Uri.UriSchemeHttps)
                                    {
                                        url_long = "http://" + url_long;
                                    }

                                    // The shortened URL replaces every occurrence of the raw link
                                    // in this address's text.
                                    var urlShortener = shortener.ShortenURL(url_long, this.ProcessInstance.ConnectionStrings.OperationDatabase);
                                    link = link.Replace(guid, urlShortener);
                                }
                                else
                                {
                                    link = link.Replace(guid, mLink);
                                }
                            }
                            //End generate Url and add parameter
                            //End Replace variable to URL
                            //End FillPreviewParameters

                            cachedContacts.Add(new Dictionary<string, object>() { { "mobilephone", item }, { channel.ContentAttribute, link } });

                            // TryAdd keeps the first text when an address repeats, while
                            // cachedContacts still receives a row for each occurrence.
                            var detail1 = new Dictionary<string, string>() { { String.Empty, link } };
                            contentLookup.TryAdd(item, detail1);
                        }
                    }
                }

                // Contacts are upserted in one batch before the event upload.
                MemberListBatchArgs memberListArgs = new() { CachedContacts = cachedContacts };
                MPulseHelper.UpdateOrInsertContact(channel, memberListArgs, true, out var _errors);

                // Any upsert error aborts the send with the first error, unless the channel is set
                // to ignore HTTP 400 responses.
                if (_errors != null && _errors.Any() && !channel.IgnoreHttp400)
                {
                    throw new mPulsePelneRexException(_errors.FirstOrDefault());
                }

                // The upload sends the per-address texts collected in contentLookup.
                var resultOpt = MPulseHelper.EventUpload(channel, this, contentLookup);

                if (resultOpt.Result != null)
                {
                    var eventDefinitionId = resultOpt.Result?.Details.EventDetailResult.EventDefinitionId;
                    // Records the event definition, audience list and the scheduled and error
                    // counts against this channel execution, reusing the connection opened above
                    // when there is one.
                    MPulseHelper.AddToSendLookup(this.ProcessInstance.DatabaseObjects, eventDefinitionId, channel.AudienceListId, base.ChannelExecutionID, channel.ID, Convert.ToInt32(resultOpt.Result?.ScheduledMessages), Convert.ToInt32(resultOpt.Result?.Errors), connection: connection);
                }
            }
        }
        catch (Exception ex)
        {
            // The exception is passed to HandleException and then rethrown with its original
            // stack.
            ex.HandleException("Business Error");
            throw;
        }
        finally
        {
            // Failures while closing or disposing are swallowed, so an exception from the main
            // body is never replaced by one raised during cleanup.
            try
            {
                if (connection != null)
                {
                    connection.Close();
                }

                if (connection != null)
                {
                    connection.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Returns the hash of link.MatchAddress and stores the address to use under it in
    /// _personalizeLink. A later call with the same hash overwrites the stored address.
    /// </summary>
    protected override string GetPersonalizedLink(EmbeddedLink link, List<URLAttribute> urlAttributes)
    {
        try
        {
            var hashValue = link.MatchAddress.GenerateSha256Hash();
            // With no URL attributes, the original address is stored unchanged under the hash.
            if (urlAttributes.Count > 0)
            {
                var uri = new Uri(link.Address);
                var linkQueryStrings = new List<string>();
                if (!string.IsNullOrEmpty(uri.Query))
                {
                    // Keys are read from link.Address, but output is built on
                    // link.OriginalAddress. ParseQueryString can yield null keys, which the match
                    // below filters out.
                    linkQueryStrings = HttpUtility.ParseQueryString(uri.Query).AllKeys.ToList();
                }

                // Decides whether the next appended parameter starts with ? or &.
                bool isEmptyQueryString = linkQueryStrings.Count == 0;
                // Fragments are collected in order and concatenated at the end, starting with the
                // original address.
                var outputLinkAddress = new List<string> { link.OriginalAddress };

                foreach (var urlAttribute in urlAttributes)
                {
                    // An attribute whose name already appears in the query, compared
                    // case-insensitively in the current culture, is not appended again. Because
                    // the query is then known to be non-empty, later parameters use &.
                    var hasQueryStringName = linkQueryStrings.Where((string qk) => qk != null && string.Equals(qk, urlAttribute.ParameterName, StringComparison.CurrentCultureIgnoreCase)).Any();

                    if (hasQueryStringName)
                    {
                        isEmptyQueryString = false;
                        continue;
                    }

                    var queryStringJoinChar = isEmptyQueryString ? "?" : "&";
                    // Constants are written as literal values, and any other attribute is written
                    // as the column name produced by MPulseHelper.
                    if (urlAttribute.Attribute is AttributeConstant attributeConstant && (urlAttribute.Attribute is not AttributeParameter))
                    {
                        outputLinkAddress.Add($"{queryStringJoinChar}{urlAttribute.ParameterName}={attributeConstant.Value}");
                    }
                    else
                    {
                        var columnName = MPulseHelper.ReformatCustomFieldName(MPulseHelper.ReformatAttributeName(urlAttribute.Attribute));
                        outputLinkAddress.Add(queryStringJoinChar + urlAttribute.ParameterName + "=" + columnName);
                    }

                    // This is true only when Attribute is null, so only a null attribute leaves
                    // isEmptyQueryString unchanged. For example, with no query, a constant a=1
                    // followed by a parameter b yields OriginalAddress?a=1&b=<column>.
                    if ((urlAttribute.Attribute is not AttributeParameter p || p.IsDatabaseColumn) && urlAttribute.Attribute == null)
                    {
                        continue;
                    }

                    isEmptyQueryString = false;
                }

                StringBuilder newAddress = new(128);
                foreach (var address in outputLinkAddress)
                {
                    newAddress.Append(address);
                }

                // The assembled address replaces any earlier entry for the same hash.
                _personalizeLink[hashValue] = newAddress.ToString();
                return hashValue;
            }

            _personalizeLink[hashValue] = link.OriginalAddress;
            return hashValue;
        }
        catch (Exception ex)
        {
            ex.HandleException("Business Error");
            throw;
        }
    }

    /// <summary>
    /// Returns the link's original address, or null when the link itself is null.
    /// </summary>
    protected override string? GetLinkLookupValue(EmbeddedLink link)
    {
        return link?.OriginalAddress;
    }
}
