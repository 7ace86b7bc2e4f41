/*
 * Turns dynamic asset placeholders in an email's subject, HTML and text into remote content
 * objects or personalize templates, and builds the JSON request bodies those API calls need. The
 * marketing path tokenizes all three bodies and merges the discovered parts. For each asset it
 * creates child content blocks and then a dynamic content block through ApiProviderInstance, and
 * swaps the asset ID for a "{[name|id]}" token. The operational path tokenizes each body
 * separately, registers every part as a template named after its Guid, and replaces the Guid with
 * campaign meta text. Most methods log failures through LoggerHelper and rethrow, but
 * GetContentFormat returns null instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts;
using PelneRex.Resonance.ChannelPlugins.Marigold.Content;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using IAttribute = PelneRex.Resonance.Attribute.IAttribute;

namespace PelneRex.Resonance.ChannelPlugins.Marigold;

using Shared = PelneRex.Plugins.Globalization.Shared;

public partial class ActionInstanceMarigold : ActionInstanceChannelExecutionBase
{
    /// <summary>
    /// The three strings are overwritten twice: first by the tokenizer's rewritten output, then by
    /// the token replacements. Callers therefore receive both changes through the ref parameters.
    /// </summary>
    [Localizable(false)]
    private void RenderMarketingDynamicContent(ChannelMarigold channel, ref string subject, ref string html, ref string text)
    {
        try
        {
            // With no assets, only this log line is skipped. Tokenizing still rewrites the bodies,
            // and the loop below simply never runs.
            if (_dynamicAssets.Any())
            {
                LogCurrentActivity(Shared.DynamicAssetContentWasFoundCreatingDynamicContentBlock);
            }

            var discoveredHtmlParts = MarketingDynamicAssetTokenizer.TokenizeContent(html, false, out html);
            var discoveredTextParts = MarketingDynamicAssetTokenizer.TokenizeContent(text, false, out text);
            var discoveredSubjectParts = MarketingDynamicAssetTokenizer.TokenizeContent(subject, false, out subject);

            // CombineContentParts keeps the first value for each Guid, so HTML parts win over text
            // parts, and text parts win over subject parts, when the same Guid appears in several
            // bodies.
            var discoveredContentParts = new Dictionary<Guid, string>();
            CombineContentParts(discoveredContentParts, discoveredHtmlParts);
            CombineContentParts(discoveredContentParts, discoveredTextParts);
            CombineContentParts(discoveredContentParts, discoveredSubjectParts);
            var index = 0;
            // The keys are copied into an array so the loop can index by position, with index
            // always below _dynamicAssets.Count.
            var keys = _dynamicAssets.Keys.ToArray();

            while (index < _dynamicAssets.Count)
            {
                var key = keys[index];
                var dynamicAssetInfo = _dynamicAssets[key];
                // The template built for this asset is passed on, and CreateDynamicBlockContent
                // then needs it to carry a "contParts" array and an "obj" node.
                var contentBlockContainsNestedContent = CreateMarketingDynamicAssetTemplate(discoveredContentParts, dynamicAssetInfo.Content, dynamicAssetInfo.IsTextContent, channel);
                var dynamicBlockContent = CreateDynamicBlockContent(channel, contentBlockContainsNestedContent);
                // A missing block aborts the whole render. The exception names the asset, or its
                // dictionary key when the content has no name.
                if (dynamicBlockContent is null)
                {
                    throw MarigoldPelneRexException.FailedToCreateDynamicBlockContentForDynamicAsset(dynamicAssetInfo.Content?.Name ?? key);
                }

                LogCurrentActivity(string.Format(Shared.DynamicContentBlockCreated, dynamicBlockContent["cont_id"]));

                // For a response with cont_name "Promo" and cont_id 42, the token becomes
                // "{[Promo|42]}".
                string token = string.Concat("{[", dynamicBlockContent["cont_name"], '|', dynamicBlockContent["cont_id"], "]}");
                // The placeholder searched for is the asset content's ID text, and string.Replace
                // swaps every ordinal occurrence of it.
                var assetId = dynamicAssetInfo.Content.ID.ToString();

                // NOTE: always first replace in the "subject" and then update the "html" and "text" placeholders at once, 
                // since dynamicAssetInfo might be the same for all instances above.
                if (!string.IsNullOrWhiteSpace(subject) && dynamicAssetInfo.IsTextContent)
                {
                    // Subject and text are only rewritten for text-content assets, so an HTML
                    // asset's ID stays as it is in those two bodies.
                    subject = subject.Replace(assetId, token);
                }

                if (!string.IsNullOrWhiteSpace(html))
                {
                    html = html.Replace(assetId, token);
                }

                if (!string.IsNullOrWhiteSpace(text) && dynamicAssetInfo.IsTextContent)
                {
                    text = text.Replace(assetId, token);
                }

                index++;
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Adds only the source entries whose keys are not yet present. A null target or null source
    /// makes this a no-op. Example: a target {A:"x"} merged with a source {A:"y", B:"z"} becomes
    /// {A:"x", B:"z"}.
    /// </summary>
    private static void CombineContentParts(IDictionary<Guid, string> discoveredContentParts, Dictionary<Guid, string> sources)
    {
        if (discoveredContentParts is null || sources is null)
        {
            return;
        }

        // The filter is evaluated lazily, but the target is checked against the source's keys, and
        // the source dictionary itself is never modified while it is being enumerated.
        foreach (var source in sources.Where(source => !discoveredContentParts.ContainsKey(source.Key)))
        {
            discoveredContentParts.Add(source.Key, source.Value);
        }
    }

    /// <summary>
    /// Creates each child content block first, then the dynamic block that refers to them, so the
    /// order of API calls matters. A missing "contParts" key makes the foreach throw, and the
    /// dynamic block request also requires an "obj" node.
    /// </summary>
    [Localizable(false)]
    private JObject CreateDynamicBlockContent(ChannelMarigold channel, JObject dynamicBlockContent)
    {
        try
        {
            foreach (var contPart in dynamicBlockContent["contParts"])
            {
                var childContent = contPart["childContent"];
                if (childContent is not null)
                {
                    // Child requests get the channel's selected customer and entity IDs,
                    // overwriting whatever values the template carried.
                    childContent["cust_id"] = channel.SelectedDataMap.CustomerId;
                    childContent["entity_id"] = channel.SelectedDataMap.EntityId;
                    var displayName = string.Empty;

                    if (childContent["obj"] is not null)
                    {
                        // The content folder takes precedence, and the batch import folder is used
                        // only when no content folder is selected.
                        childContent["obj"]["parent_obj_id"] = ApiProviderInstance.GetFolderId(channel.SelectedContentFolderInfo ?? channel.SelectedBatchImportFolderInfo);
                        displayName = childContent["obj"]["display_name"]?.ToString();
                    }

                    // The API returns the response as a string. A null, empty or whitespace
                    // response counts as a failure and is reported with the child's display name.
                    var contentBlock = ApiProviderInstance.CreateContentBlock(childContent.ToString());

                    if (string.IsNullOrWhiteSpace(contentBlock))
                    {
                        throw MarigoldPelneRexException.FailedToCreateContentBlock(displayName);
                    }

                    var contentBlockResponse = JObject.Parse(contentBlock);
                    LogCurrentActivity(string.Format(Shared.ContentBlockCreated, contentBlockResponse["cont_id"]));
                    // The created block's response, with its obj node removed, replaces the child
                    // request in place. The dynamic block request sent later therefore carries the
                    // server's cont_id.
                    contentBlockResponse.Remove("obj");
                    contPart["childContent"] = contentBlockResponse;
                }
            }

            dynamicBlockContent["cust_id"] = channel.SelectedDataMap.CustomerId;
            dynamicBlockContent["entity_id"] = channel.SelectedDataMap.EntityId;
            var viewId = channel.SelectedDatabaseEntity.ViewId;

            // When the selected entity has no view ID, the first database entity whose EntityId
            // matches the data map supplies one. If none matches, an exception is thrown that
            // names the block and the entity.
            if (channel.SelectedDatabaseEntity.ViewId is null)
            {
                var database = ApiProviderInstance.GetDatabaseEntityNames().Where(db => db.EntityId == channel.SelectedDataMap.EntityId).FirstOrDefault();
                if (database is null)
                {
                    throw MarigoldPelneRexException.FailedToCreateDynamicContentBlock0DatabaseEntityCouldNotBeFound(dynamicBlockContent["obj"]["display_name"], channel.SelectedDataMap.EntityId);
                }

                viewId = database.ViewId;
            }

            dynamicBlockContent["view_id"] = viewId;
            // This uses the same folder preference as the child blocks: the content folder first,
            // then the batch import folder.
            dynamicBlockContent["obj"]["parent_obj_id"] = ApiProviderInstance.GetFolderId(channel.SelectedContentFolderInfo is null ? channel.SelectedBatchImportFolderInfo : channel.SelectedContentFolderInfo);

            var dynamicBlock = ApiProviderInstance.CreateDynamicContentBlock(dynamicBlockContent.ToString());
            if (string.IsNullOrWhiteSpace(dynamicBlock))
            {
                throw MarigoldPelneRexException.FailedToCreateDynamicContentBlock(dynamicBlockContent["obj"]["display_name"]);
            }

            return JObject.Parse(dynamicBlock);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Example: ("F", 7) produces {"display_name":"F","parent_obj_id":7}.
    /// </summary>
    internal static JObject BuildFilterObject(string displayName, long folderId)
        => new()
        {
            ["display_name"] = displayName,
            ["parent_obj_id"] = folderId
        };

    /// <summary>
    /// Builds a MULTIPART filter that ANDs two FORMULA filters. The first requires the propID
    /// property to equal "Y", and the second requires the channelExecutionIdFieldMap property to
    /// equal this ChannelExecutionID. Each property ID is sent both as integer_val and as
    /// string_val, and the filter is placed in the batch import folder.
    /// </summary>
    [Localizable(false)]
    private JObject CreateFilter(ChannelMarigold channel, long propID, long channelExecutionIdFieldMap)
    {
        try
        {
            var customerId = channel.SelectedDataMap.CustomerId;
            var entityId = channel.SelectedDataMap.EntityId;

            var body = new JObject
            {
                ["cust_id"] = customerId,
                ["entity_id"] = entityId,
                ["type"] = "MULTIPART",
                ["status_id"] = "NEW"
            };

            var filterParam = new JObject
            {
                ["param_id"] = 1,
                ["param_name"] = "operator",
                ["string_val"] = "AND"
            };

            // filterParams
            body.Add("filterParams", new JArray { filterParam });

            // filterParts
            var filterParts = new JArray(
                new JObject
                {
                    ["seq"] = 1,
                    ["childFilter"] = new JObject
                    {
                        ["cust_id"] = customerId,
                        ["entity_id"] = entityId,
                        ["type"] = "FORMULA",
                        ["status_id"] = "NEW",
                        ["filterParams"] = new JArray(
                            new JObject { ["param_id"] = 1, ["param_name"] = "prop_id", ["integer_val"] = propID, ["string_val"] = propID.ToString() },
                            new JObject { ["param_id"] = 2, ["param_name"] = "operator", ["string_val"] = "=" },
                            new JObject { ["param_id"] = 3, ["param_name"] = "value_1", ["string_val"] = "Y" })
                    }
                },
                new JObject
                {
                    ["seq"] = 2,
                    ["childFilter"] = new JObject
                    {
                        ["cust_id"] = customerId,
                        ["entity_id"] = entityId,
                        ["type"] = "FORMULA",
                        ["status_id"] = "NEW",
                        ["filterParams"] = new JArray(
                            new JObject { ["param_id"] = 1, ["param_name"] = "prop_id", ["integer_val"] = channelExecutionIdFieldMap, ["string_val"] = channelExecutionIdFieldMap.ToString() },
                            new JObject { ["param_id"] = 2, ["param_name"] = "operator", ["string_val"] = "=" },
                            new JObject { ["param_id"] = 3, ["param_name"] = "value_1", ["string_val"] = ChannelExecutionID.ToString() })
                    }
                }
            );
            body.Add("filterParts", filterParts);

            // obj
            body.Add("obj", BuildFilterObject(MarigoldHelper.CreateMarigoldObjectName(ChannelExecutionID, "NORTALIA_FILTER"), ApiProviderInstance.GetFolderId(channel.SelectedBatchImportFolderInfo)));

            var filter = ApiProviderInstance.CreateFilter(body.ToString());
            // The display name is read from the request body only so that failure messages can
            // name the filter.
            var objDisplayName = string.Empty;

            if (body["obj"] is not null)
            {
                objDisplayName = body["obj"]["display_name"]?.ToString();
            }

            if (string.IsNullOrWhiteSpace(filter))
            {
                throw MarigoldPelneRexException.FailedToCreateFilterWithArgs(objDisplayName);
            }

            // A response that is not JSON makes JObject.Parse throw, and the catch below logs and
            // rethrows it. A parsed response without filter_id is also treated as a failure.
            var res = JObject.Parse(filter);

            if (res?["filter_id"] is null)
            {
                throw MarigoldPelneRexException.FailedToCreateFilterWithArgs(objDisplayName);
            }

            LogCurrentActivity(string.Format(Shared.FilterCreatedWithArgs, res["filter_id"]));

            return JObject.Parse(filter);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Builds a PARAGRAPH content request holding one body. Text parts get type TEXT with usage
    /// EMAIL, and all other parts get type HTML with usage ALL_EMAIL_STYLE_USAGE_MASK. The cust_id,
    /// entity_id and parent_obj_id fields are set to 0 here.
    /// </summary>
    [Localizable(false)]
    private static JObject CreateContentPart(string name, string content, bool isTextContent)
    {
        try
        {
            var body = new JObject
            {
                ["body"] = content
            };

            if (isTextContent)
            {
                body["usage_mask"] = "EMAIL";
                body["type_id"] = "TEXT";
            }
            else
            {
                body["type_id"] = "HTML";
                body["usage_mask"] = "ALL_EMAIL_STYLE_USAGE_MASK";
            }

            var formattedName = QueryGeneratorHelper.RemoveIllegalCharactersExSpace(name);
            // A fresh Guid keeps display names unique across calls, e.g.
            // "NORTALIA_CONTENT_Offer_3f2a…_text" for a text part named "Offer".
            var idSegment = Guid.NewGuid().ToString("N");
            var textSuffix = isTextContent ? "_text" : string.Empty;
            var objDisplayName = $"NORTALIA_CONTENT_{formattedName}_{idSegment}{textSuffix}";

            return new JObject
            {
                ["cust_id"] = 0,
                ["entity_id"] = 0,
                ["type_id"] = "PARAGRAPH",
                ["contBodies"] = new JArray(body),
                ["contModelProps"] = new JArray(),
                ["contParts"] = new JArray(),
                ["obj"] = new JObject
                {
                    ["display_name"] = objDisplayName,
                    ["parent_obj_id"] = 0
                }
            };
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// The ref parameters are ordered html, text, subject, which differs from the marketing
    /// method's subject, html, text order. A single args object is reused: TemplateGroupId is
    /// shared, while ContentParts and KnownTemplateVariables are overwritten for each body. A body
    /// with no parts still receives its tokenized output but is not rendered.
    /// </summary>
    [Localizable(false)]
    private void RenderOperationalDynamicContent(OperationalDynamicContentArgs args, ref string html, ref string text, ref string subject)
    {
        try
        {
            // Parse HTML Content
            var discoveredHtmlParts = MarketingDynamicAssetTokenizer.TokenizeContent(html, true, out html);
            var rendererArgs = new RendererOperationalContentArgs { TemplateGroupId = args.TemplateGroupId };

            if (discoveredHtmlParts.Any())
            {
                rendererArgs.ContentParts = discoveredHtmlParts;
                rendererArgs.KnownTemplateVariables = args.HtmlKnownTemplateVariables;
                RenderOperationalContent(rendererArgs, ref html);
            }

            // Parse Text Content
            var discoveredTextParts = MarketingDynamicAssetTokenizer.TokenizeContent(text, true, out text);
            if (discoveredTextParts.Any())
            {
                rendererArgs.ContentParts = discoveredTextParts;
                rendererArgs.KnownTemplateVariables = args.TextKnownTemplateVariables;
                RenderOperationalContent(rendererArgs, ref text);
            }

            // Parse Subject
            var discoveredSubjectParts = MarketingDynamicAssetTokenizer.TokenizeContent(subject, true, out subject);
            // Returning early only skips rendering the subject, because nothing follows it in the
            // method.
            if (!discoveredSubjectParts.Any())
            {
                return;
            }

            rendererArgs.ContentParts = discoveredSubjectParts;
            rendererArgs.KnownTemplateVariables = args.SubjectKnownTemplateVariables;
            RenderOperationalContent(rendererArgs, ref subject);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// For each part, the template name is the first five hex digits of its Guid. For example,
    /// 3f2a9c01-… becomes "3f2a9.tpl". The template is registered on this instance, and the Guid in
    /// content is then replaced by the campaign meta text for the same five-character segment.
    /// </summary>
    private void RenderOperationalContent(RendererOperationalContentArgs args, ref string content)
    {
        var personalizeTemplateNameTransformer = new PersonalizedTemplateVariableTransformer();

        foreach ((Guid currentItemMatchId, var currentItemMatchValue) in args.ContentParts)
        {
            // The default hyphenated Guid text is the string that gets searched for and replaced
            // in content.
            var originalCurrentTemplateName = $"{currentItemMatchId}";
            var idSegment = currentItemMatchId.ToString("N")[..5];
            var newContentTemplateName = $"{idSegment}.tpl";
            var newTemplateContent = currentItemMatchValue;

            var conditionalExpressionContent = new StringBuilder(128);

            // NOTE: Replace known template variables
            if (args.KnownTemplateVariables?.Any() ?? false)
            {
                // Known variables are applied in sequence, and each transform receives the
                // previous result. For variables [v1, v2], the result is Transform(v2.Value,
                // Transform(v1.Value, part)).
                newTemplateContent = args.KnownTemplateVariables.Aggregate(newTemplateContent, (current, templateVariable) => personalizeTemplateNameTransformer.Transform(templateVariable.Value, current));
            }

            conditionalExpressionContent.Append(newTemplateContent);
            var contentTemplate = PersonalizeContentTemplate.Create(newContentTemplateName, conditionalExpressionContent.ToString());

            MarigoldHelper.AddPersonalizeContentTemplates(this, [contentTemplate]);

            var newCampaignMeta = MarigoldHelper.GetPersonalizeCampaignMeta(idSegment, out _);

            // Null or empty content is left untouched, but the template has already been
            // registered by this point.
            if (!string.IsNullOrEmpty(content))
            {
                content = content.Replace(originalCurrentTemplateName, newCampaignMeta);
            }
        }
    }

    /// <summary>
    /// Removes CRLF and LF line breaks and backslash-escapes double and single quotes. Example: a
    /// value reading He said "hi" followed by CRLF becomes He said \"hi\". A lone CR is kept. Null,
    /// empty and whitespace-only values are returned unchanged.
    /// </summary>
    private static string TrimOrEscapeDynamicContentValue(string val)
    {
        if (string.IsNullOrWhiteSpace(val))
        {
            return val;
        }

        // CRLF pairs are removed before single LFs, although either order leaves no LF behind.
        if (val.Contains("\r\n"))
        {
            val = val.Replace("\r\n", string.Empty);
        }

        if (val.Contains('\n'))
        {
            val = val.Replace("\n", string.Empty);
        }

        if (val.Contains('\"'))
        {
            val = val.Replace("\"", "\\\"");
        }

        if (val.Contains('\''))
        {
            val = val.Replace("'", "\\'");
        }

        return val;
    }

    /// <summary>
    /// Searches the subject, then the HTML, then the text, and the first non-null format wins. Any
    /// exception, including one caused by a null template, is logged and produces null instead of
    /// being rethrown.
    /// </summary>
    private static IContentFormat GetContentFormat(IAttribute attribute, EmailTemplate template)
    {
        try
        {
            IContentFormat? format = null;
            if (template.Subject?.GetAllEmbeddedObjects().Any() == true)
            {
                format = GetFormat(template.Subject, attribute);
            }

            if (format is null && template.HTMLContent?.GetAllEmbeddedObjects().Any() == true)
            {
                format = GetFormat(template.HTMLContent, attribute);
            }

            if (format is null && template.TextContent?.GetAllEmbeddedObjects().Any() == true)
            {
                format = GetFormat(template.TextContent, attribute);
            }

            return format;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            return null;
        }
    }

    /// <summary>
    /// Walks the tree depth-first. In text content, each embedded object either matches the
    /// attribute by ID or is searched recursively through its linked object. Dynamic content is
    /// searched through each item's content. Any other object type, or a null argument, yields
    /// null.
    /// </summary>
    private static IContentFormat? GetFormat(INotifyPropertyChanged? currentObject, IAttribute? attribute)
    {
        if (currentObject is null || attribute is null)
        {
            return null;
        }

        if (currentObject is ITextContent content)
        {
            if (!content.GetAllEmbeddedObjects().Any())
            {
                return null;
            }

            IContentFormat? format = null;
            foreach (var emObj in content.GetAllEmbeddedObjects())
            {
                // If the matching attribute's ContentFormat is null, the loop continues with the
                // next embedded object rather than stopping.
                format = emObj.LinkedObject is IAttribute && emObj.LinkedObject.ID == attribute.ID
                    ? emObj.ContentFormat
                    : GetFormat(emObj.LinkedObject, attribute);
                if (format is not null)
                {
                    break;
                }
            }

            return format;
        }

        if (currentObject is DynamicContent dynamicContent)
        {
            foreach (var dynamicContentItem in dynamicContent.ContentList)
            {
                // The first item whose content yields a format ends the search, so earlier items
                // in ContentList take precedence.
                var format = GetFormat(dynamicContentItem.Content, attribute);
                if (format is not null)
                {
                    return format;
                }
            }
        }

        return null;
    }
}
