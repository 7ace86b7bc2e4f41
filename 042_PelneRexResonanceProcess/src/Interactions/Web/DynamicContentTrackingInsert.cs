/*
 * Generates the script block placed at the end of a published page's body. It collects the page's
 * decision-rule smart assets and turns each one into a decision entry. While doing so it fills a
 * DynamicContentLoadDetails to detect geolocation needs and distinct message lists. It then writes
 * the client script's init call with client ID, server address and those decisions.
 * RealtimeAPIAddress must be present in the settings, while RealtimeAPIKey is optional and adds
 * lookup attribute rendering.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public class DynamicContentTrackingInsert : WebPageCodeInsertBase
    {
        /// <summary>
        /// The configuration keys that GetEndBodyCodeInsert reads from configSettings.
        /// </summary>
        public override List<string> HTMLConfigurationSettings
        {
            get
            {
                return new List<String>() { "RealtimeAPIAddress", "RealtimeAPIKey" };
            }
        }

        public override Dictionary<Guid, String> GetHeaderScripts(IWebAdaptor webAdaptor, string previewScriptURL)
        {
            return WebPublishingHelper.GetStandardHeaderScript(previewScriptURL);
        }

        public override string GetEndBodyCodeInsert(IWebAdaptor webAdaptor, string pageTitle, Dictionary<string, object> configSettings, HTMLContent bodyContent, int? pagePublishedID, Guid clientID, string contentFolder, bool isDynamicContentTrackingEnabled, bool disableWebTracking)
        {
            try
            {
                List<FormattedDynamicContent> rules = new List<FormattedDynamicContent>();
                // Fills rules with each decision-rule asset found in the body content, each paired
                // with its format options.
                ContentContainerHelper.GetPageDecisionRuleDynamicContent(bodyContent, rules);

                // Uses the dictionary indexer, so a missing RealtimeAPIAddress key throws
                // KeyNotFoundException, which the catch below handles and rethrows.
                string realtimeAddress = (string)configSettings["RealtimeAPIAddress"];

                //Check if null and use 0 as default
                if (!pagePublishedID.HasValue)
                {
                    pagePublishedID = 0;
                }

                realtimeAddress = InteractionAPIService.GetAPIServiceAddress(realtimeAddress);
                // Becomes the init argument; enableLinkTracking is the inverse of
                // disableWebTracking.
                JObject scriptOptions = new JObject()
                {
                    { "clientId", clientID.ToString() },
                    { "serverUrl", realtimeAddress },
                    { "enableLinkTracking", !disableWebTracking }
                };

                StringBuilder retVal = new StringBuilder(128);

                retVal.AppendLine("<script type=\"text/javascript\">");
                // The ID is written as a quoted string, e.g. '42', or '0' when no ID was given.
                retVal.AppendLine("nortaliaWebClient.pageParameters.pagePublishId = '" + pagePublishedID.Value + "';");
                // Backslashes, single quotes, line breaks and '<' in the title are escaped because the
                // value sits in a single-quoted script string inside a script block.
                retVal.AppendLine("nortaliaWebClient.pageParameters.pageTitle = '" + pageTitle?.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\u2028", "\\u2028").Replace("\u2029", "\\u2029").Replace("<", "\\u003C") + "';");

                string lookupAttributeJs = string.Empty;
                if (pagePublishedID.HasValue)
                {
                    // Without an API key, lookupAttributeJs stays empty and no
                    // renderLookupAttributes call is written.
                    bool hasLookupAttrConfig = configSettings.ContainsKey("RealtimeAPIKey");
                    if (hasLookupAttrConfig)
                    {
                        string apiKey = (string)configSettings["RealtimeAPIKey"];
                        lookupAttributeJs = WebPage.GetPersonalizationConfigurationString(bodyContent, apiKey);
                    }
                }

                if (rules.Any())
                {
                    DynamicContentLoadDetails details = new DynamicContentLoadDetails();
                    var decisions = new JArray();
                    
                    foreach (FormattedDynamicContent ruleObj in rules)
                    {
                        IWebDynamicContent asset = ruleObj.SmartAsset;

                        // Only the first asset with a non-blank external path sets Address; later
                        // assets don't overwrite it.
                        if (String.IsNullOrWhiteSpace(details.Address) && !String.IsNullOrWhiteSpace(asset.ExternalPath))
                        {
                            details.Address = asset.ExternalPath;
                        }

                        // Once any rule needs geolocation, later assets skip this scan. Inside one
                        // asset, a web decision rule that needs geolocation skips the nested-rule
                        // check via continue.
                        if (asset is Offers.DynamicContent && !details.ContainsGeoLocation)
                        {
                            foreach (Offers.DynamicContentItem item in (asset as Offers.DynamicContent).ContentList)
                            {
                                if (item.Rule is WebDecisionRule)
                                {
                                    WebDecisionRule tempRule = item.Rule as WebDecisionRule;
                                    if (tempRule.ContainsGeolocationRule)
                                    {
                                        details.ContainsGeoLocation = true;
                                        continue;
                                    }
                                }
                                // Other decision rules are searched for nested web rules that need
                                // geolocation.
                                if (item.Rule is Decisions.IDecisionRule)
                                {
                                    Decisions.IDecisionRule rule = item.Rule as Decisions.IDecisionRule;
                                    if (rule != null && rule.GetRules<WebDecisionRule>().Where(webRule => webRule.ContainsGeolocationRule).Any())
                                    {
                                        details.ContainsGeoLocation = true;
                                    }
                                }
                            }
                        }
                        // One entry per asset, holding its publish ID and the div it renders into;
                        // the div name depends on the format options.
                        var decisionItem = new JObject()
                        {
                            { "PublishID", asset.PublishID.ToString() },
                            { "ElementID", asset.GetContentPublishedDivName(ruleObj.FormatOptions) }
                        };

                        if (ruleObj.FormatOptions != null)
                        {

                            // Pins the recommendation rank to one value by setting minimum equal
                            // to maximum, so rank 3 asks only for the third-ranked result. Null
                            // members are left out of the JSON.
                            var options = new SmartAssetResultOptions()
                            {
                                RecommendationRanks = new RecommendationRankRequest()
                                {
                                    MinimumRank = ruleObj.FormatOptions.RecommendationRank,
                                    MaximumRank = ruleObj.FormatOptions.RecommendationRank,
                                }
                            };
                            decisionItem.Add("ResultOptions", JObject.FromObject(options, new JsonSerializer { NullValueHandling = NullValueHandling.Ignore }));
                        }


                        decisions.Add(decisionItem);
                        
                        // Inbound message assets add one master div per distinct message list,
                        // tracked by the list's PublishID. A second asset from the same list adds
                        // nothing.
                        if (asset is Messages.InboundMessageAsset)
                        {
                            var message = (asset as Messages.InboundMessageAsset);
                            if (message.MessageList != null && !details.MessageLists.Contains(message.MessageList.PublishID))
                            {
                                details.MasterMessageDivs.Add(asset.GetContentPublishedDivName(ruleObj.FormatOptions));
                                details.MessageLists.Add(message.MessageList.PublishID);
                            }
                        }
                    }

                    if (details.ContainsGeoLocation)
                    {
                        // Added only when some rule needs geolocation; otherwise the option is
                        // absent rather than false.
                        scriptOptions.Add("requestGeolocation", true);
                    }

                    scriptOptions.Add("smartAssetDecisions", decisions);

                    if (details.MasterMessageDivs.Any())
                    {
                        // Appended before the init line, so the divs are set on the client before
                        // init runs.
                        retVal.AppendLine("nortaliaWebClient.decisionOptions.masterMessageDivs = " + new JArray(details.MasterMessageDivs).ToString() + ";");
                    }
                }

                string formCommand = string.Empty;
                // If any embedded object is a web form, init gets a second argument, a callback
                // that turns on form tracking.
                if (ContentContainerHelper.GetAllEmbeddedObjects(bodyContent).Any(c => c is WebFormContent))
                {
                    formCommand = ", () => nortaliaWebClient._setFormTracking()";
                }
                retVal.AppendLine($"nortaliaWebClient.init({scriptOptions.ToString(Formatting.Indented)}{formCommand});");

                if (!string.IsNullOrWhiteSpace(lookupAttributeJs))
                {
                    retVal.AppendLine($"nortaliaWebClient.renderLookupAttributes('{lookupAttributeJs}');");
                }

                retVal.AppendLine("</script>");

                return retVal.ToString();
            }
            catch (Exception ex)
            {
                // The exception is logged through HandleException, then rethrown with its original
                // stack so the caller still sees the failure.
                ex.HandleException();
                throw;
            }
        }
    }
}
