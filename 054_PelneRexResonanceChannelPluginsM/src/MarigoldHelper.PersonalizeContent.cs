/*
 * Decides which exported attributes a Marigold email send must keep, stores and reloads
 * personalization content templates in the client operations database, and tests whether an
 * attribute belongs to dynamic table content or dynamic content. Both template methods use one
 * storage shape: a record filtered by channel ID and string template group ID, whose Content is a
 * `<c>` element wrapping JSON with a single Content property. IsTableAssetAttribute relies on
 * RetrieveDynamicTableContentAttributes, and IsDynamicContentAttribute on
 * GetDynamicContentAttributes, both matching names case-insensitively after ReformatAttributeName.
 * The three methods with try blocks log through LoggerHelper.HandleException and rethrow.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.Json;
using System.Xml.Linq;
using System.Xml.XPath;


namespace PelneRex.Resonance.ChannelPlugins.Marigold
{
    public static partial class MarigoldHelper
    {
        /// <summary>
        /// Trims the exported list to what the template uses. Removal candidates are attributes
        /// from the content part the mode excludes, plus exported attributes with neither
        /// DatabaseTable nor DatabaseID; any candidate the template also needs is kept. Example: in
        /// HTMLOnly mode, if the text part uses X and the HTML part does not, X is removed; if the
        /// HTML part or the subject also uses X, X stays.
        /// </summary>
        public static List<IAttribute> GetAttributesRequiredForFieldMapping(EmailTemplate template, List<IAttribute> exportedAttributes, IAttribute? contactKeyAttribute, IAttribute? rpContactIdAttribute)
        {
            try
            {
                List<IAttribute> attributesToRemove = new List<IAttribute>(); ;
                List<IAttribute> attributesRequired = new List<IAttribute>();
                // A null or empty list is handed straight back, so a null input returns null
                // despite the non-nullable return type.
                if (exportedAttributes == null || !exportedAttributes.Any())
                {
                    return exportedAttributes!;
                }
                // Sender name and address attributes count as required only when dynamic sender
                // details are switched on.
                if (template.UseDynamicSenderDetails)
                {
                    if (template.SenderNameAttribute != null)
                    {
                        attributesRequired.Add(template.SenderNameAttribute);
                    }

                    if (template.SenderAddressAttribute != null)
                    {
                        attributesRequired.Add(template.SenderAddressAttribute);
                    }
                }

                // The subject's parameters are always required; the HTML and text parts are
                // required only when the content mode sends them.
                if (template.Subject != null)
                {
                    attributesRequired.AddRange(template.Subject.GetPreviewParameters().Select(attr => attr.Attribute));
                }
                if (template.HTMLContent != null)
                {
                    if (template.ContentMode == MultiPartMode.MultiPart || template.ContentMode == MultiPartMode.HTMLOnly)
                    {
                        attributesRequired.AddRange(template.HTMLContent.GetPreviewParameters().Select(attr => attr.Attribute));
                    }
                }
                if (template.TextContent != null)
                {

                    if (template.ContentMode == MultiPartMode.MultiPart || template.ContentMode == MultiPartMode.TextOnly)
                    {
                        attributesRequired.AddRange(template.TextContent.GetPreviewParameters().Select(attr => attr.Attribute));
                    }

                }
                // These are the opposite cases: the part the mode leaves out supplies removal
                // candidates.
                if (template.TextContent != null && template.ContentMode == MultiPartMode.HTMLOnly)
                {
                    attributesToRemove.AddRange(template.TextContent.GetPreviewParameters().Select(attr => attr.Attribute));
                }
                if (template.HTMLContent != null && template.ContentMode == MultiPartMode.TextOnly)
                {
                    attributesToRemove.AddRange(template.HTMLContent.GetPreviewParameters().Select(attr => attr.Attribute));
                }
                attributesToRemove.AddRange(exportedAttributes.Where(attr => attr.DatabaseTable == null && attr.DatabaseID == null));


                // Each required attribute cancels only the first candidate with the same column
                // name, ignoring case, so a column queued twice but required once still ends up
                // removed.
                foreach (var attr in attributesRequired)
                {
                    var attrName = attr.DatabaseColumnName;
                    // When contactKeyAttribute or rpContactIdAttribute is null, the ?. yields null
                    // and Equals returns false, so nothing is skipped for that key.
                    if (attrName.Equals(contactKeyAttribute?.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        continue;
                    }
                    if (attrName.Equals(rpContactIdAttribute?.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        continue;
                    }
                    var queuedAttribute = attributesToRemove.FirstOrDefault(rec => rec.DatabaseColumnName.Equals(attrName, StringComparison.InvariantCultureIgnoreCase));
                    if (queuedAttribute != null)
                    {
                        attributesToRemove.Remove(queuedAttribute);
                    }
                }

                // When no candidates remain, the caller's own list instance is returned; otherwise
                // a new list comes back, so callers should not rely on identity.
                if (!attributesToRemove.Any())
                {
                    return exportedAttributes;
                }

                // Working on a copy leaves the caller's exportedAttributes unchanged.
                var exportedAttributesResult = exportedAttributes.ToList();

                // For each candidate, only the first exported attribute with a matching column
                // name is removed. The contact key and RP contact ID columns are never removed,
                // even when they have no table or database ID.
                foreach (var attr in attributesToRemove)
                {
                    var attributeName = attr.DatabaseColumnName;
                    if (attributeName.Equals(contactKeyAttribute?.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        continue;
                    }

                    if (attributeName.Equals(rpContactIdAttribute?.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        continue;
                    }

                    var matchingAttribute = exportedAttributesResult.FirstOrDefault(rec => rec.DatabaseColumnName.Equals(attributeName, StringComparison.InvariantCultureIgnoreCase));

                    if (matchingAttribute != null)
                    {
                        exportedAttributesResult.Remove(matchingAttribute);
                    }
                }

                return exportedAttributesResult;

            }
            catch (Exception ex)
            {
                // The exception is logged under "Business Error" and rethrown with `throw;`, which
                // keeps its original stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Loads the templates stored for this channel and template group, works out which
        /// sourceTemplates are new by Id, and stores the new ones. With forceSave on, the returned
        /// list holds the new templates followed by the stored ones. forceGenerate false returns
        /// only the stored templates, and forceSave false returns only the new ones unsaved.
        /// </summary>
        public static List<PersonalizeContentTemplate> AddPersonalizeContentTemplates(this ActionInstanceMarigold actionInstanceMarigold, PersonalizeContentTemplate[] sourceTemplates, bool forceGenerate = true, bool forceSave = true)
        {
            try
            {

                var action = (ActionChannelExecution)actionInstanceMarigold.ProcessAction;
                using (var clientDb = ContextHelper.GetClientOpsContext(actionInstanceMarigold.ProcessInstance.ConnectionStrings.OperationDatabase))
                {

                    // Records hold the group ID as a string, so it is converted before querying.
                    var templateGroupId = actionInstanceMarigold.ContentTemplateGroupId.ToString()!;
                    // Both Any and the foreach below enumerate templateRecords.
                    var templateRecords = clientDb.PersonalizeContentTemplateRecords.Where(p => p.ChannelID == action.Channel.ID && p.ContentTemplateGroupID == templateGroupId);
                    var savedPersonalizeContentTemplates = new List<PersonalizeContentTemplate>();
                    if (templateRecords.Any())
                    {
                        foreach (var templateRecord in templateRecords)
                        {
                            // The element's text is JSON such as {"Content": ...}.
                            // DeserializeAnonymousType reads that property, and a missing object
                            // gives a null content passed to Create.
                            var templateValue = XElement.Parse(templateRecord.Content).Value;
                            var serializer = new { Content = string.Empty };
                            var parsedContent = JsonConvert.DeserializeAnonymousType(templateValue, serializer);
                            var personalizeContentTemplate = PersonalizeContentTemplate.Create(templateRecord.ContentTemplateGroupID, templateRecord.ContentTemplateID, templateRecord.ContentType, parsedContent?.Content);
                            savedPersonalizeContentTemplates.Add(personalizeContentTemplate);
                        }
                    }

                    // Every source template whose Id matches a stored template is removed from
                    // this copy, leaving only new ones. Example: stored {A, B} and source {B, C}
                    // leave {C}. A duplicated source Id loses only one copy per stored match, so
                    // the other copy counts as new.
                    var sourceTemplatesTemp = new List<PersonalizeContentTemplate>(sourceTemplates);
                    // The query runs lazily during the removal loop, but it enumerates the stored
                    // list, which that loop does not modify.
                    var unchangedTemplate = savedPersonalizeContentTemplates.Select(template =>
                    {
                        return sourceTemplatesTemp.Where(t => t.Id == template.Id).FirstOrDefault();

                    }).Where(sourceTemplate => sourceTemplate != null);

                    foreach (var template in unchangedTemplate)
                    {
                        sourceTemplatesTemp.Remove(template!);
                    }

                    var result = new List<PersonalizeContentTemplate>();

                    // With forceGenerate off, nothing is written even when new templates exist.
                    if (!forceGenerate || (savedPersonalizeContentTemplates.Any() && !sourceTemplatesTemp.Any()))
                    {
                        return savedPersonalizeContentTemplates;
                    }

                    // Stored templates move to result, and the same list is reused to hold the new
                    // templates.
                    result.AddRange(savedPersonalizeContentTemplates);

                    savedPersonalizeContentTemplates.Clear();

                    // Reached with an empty set of new templates only when nothing was stored
                    // either, so an empty list is returned.
                    if (!sourceTemplatesTemp.Any())
                    {
                        return savedPersonalizeContentTemplates;
                    }

                    savedPersonalizeContentTemplates.AddRange(sourceTemplatesTemp);

                    // Without forceSave, only the new templates are returned, not the stored ones,
                    // and nothing is written.
                    if (!forceSave)
                    {
                        return savedPersonalizeContentTemplates;
                    }

                    foreach (var template in savedPersonalizeContentTemplates)
                    {
                        // Produces the same {"Content": ...} shape the read path expects. The
                        // default System.Text.Json encoder escapes characters such as < and &,
                        // which keeps the `<c>` wrapper parseable by XElement.Parse.
                        var templateValue = System.Text.Json.JsonSerializer.Serialize(new { Content = template.Source });

                        // Each new row gets a fresh Guid, the local creation time, and the
                        // template's Tag as its ContentType.
                        var dbItem = new PersonalizeContentTemplateRecord
                        {
                            ID = Guid.NewGuid(),
                            ContentTemplateGroupID = templateGroupId,
                            ContentTemplateID = template.Id.ToString()!,
                            ChannelExecutionID = actionInstanceMarigold.ChannelExecutionID,
                            ChannelID = action.Channel.ID,
                            ContentType = template.Tag,
                            Content = "<c>" + templateValue + "</c>",
                            DateCreated = DateTime.Now
                        };

                        clientDb.PersonalizeContentTemplateRecords.Add(dbItem);
                    }


                    // A single SubmitChanges commits all inserts together; a failure reaches the
                    // catch block and is rethrown.
                    clientDb.SubmitChanges();


                    // The stored templates are appended after the new ones. In the earlier example
                    // the result is [C, A, B].
                    if (result.Any())
                    {
                        savedPersonalizeContentTemplates.AddRange(result);

                    }

                    return savedPersonalizeContentTemplates;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reads back every stored template for the action's channel and group, using the same XML
        /// and JSON unwrapping as AddPersonalizeContentTemplates. An empty list is returned when no
        /// rows match.
        /// </summary>
        public static List<PersonalizeContentTemplate> GetPersonalizeContentTemplates(this ActionInstanceMarigold actionInstanceMarigold)
        {
            try
            {
                var action = (ActionChannelExecution)actionInstanceMarigold.ProcessAction;
                var result = new List<PersonalizeContentTemplate>();
                var contentTemplateGroupId = actionInstanceMarigold.ContentTemplateGroupId?.ToString();
                // When the action has no group ID, the most recent queue listener group ID is used
                // instead. If there is none, the query compares against a null or empty value.
                if (string.IsNullOrEmpty(contentTemplateGroupId))
                {
                    var contentTemplateGroupIds = actionInstanceMarigold.GetQueueListenerExecutionContentTemplateGroupIds();
                    if (contentTemplateGroupIds.Any())
                    {
                        contentTemplateGroupId = contentTemplateGroupIds.Last().ToString();
                    }
                }
                using (var clientDb = ContextHelper.GetClientOpsContext(actionInstanceMarigold.ProcessInstance.ConnectionStrings.OperationDatabase))
                {
                    var templateRecords = clientDb.PersonalizeContentTemplateRecords.Where(p => p.ChannelID == action.Channel.ID && p.ContentTemplateGroupID == contentTemplateGroupId);
                    if (!templateRecords.Any())
                    {
                        return result;
                    }
                    foreach (var templateRecord in templateRecords)
                    {
                        var templateValue = XElement.Parse(templateRecord.Content).Value;
                        var serializer = new { Content = string.Empty };
                        var parsedContent = JsonConvert.DeserializeAnonymousType(templateValue, serializer);
                        var personalizeContentTemplate = PersonalizeContentTemplate.Create(templateRecord.ContentTemplateGroupID, templateRecord.ContentTemplateID, templateRecord.ContentType, parsedContent?.Content);
                        result.Add(personalizeContentTemplate);
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns true when the attribute's reformatted name matches, ignoring case, an attribute
        /// used inside any dynamic table in allEmbeddedObjects.
        /// </summary>
        public static Boolean IsTableAssetAttribute(this IAttribute attribute, List<ISerializor>? allEmbeddedObjects)
        {
            var attributeName = ReformatAttributeName(attribute);
            if (allEmbeddedObjects == null || !allEmbeddedObjects.Any())
            {
                return false;
            }
            // exportedAttributes is passed as null because only the attributes used inside the
            // tables are needed here; tableAssets is discarded.
            RetrieveDynamicTableContentAttributes(allEmbeddedObjects, null, out _, out IAttribute[] tableAssetsAttributes);
            if (tableAssetsAttributes == null)
            {
                return false;
            }

            return tableAssetsAttributes.Where(x => x != null && string.Equals(ReformatAttributeName(x), attributeName, StringComparison.InvariantCultureIgnoreCase)).Any();
        }

        /// <summary>
        /// Both outputs start empty. tableAssets gets exported attributes whose reformatted name
        /// equals a table's AttributeXMLName and that are AttributeXML instances.
        /// tableAssetsAttributes gets attributes used inside the tables, either from custom HTML
        /// format strings or from the current repeater record.
        /// </summary>
        public static void RetrieveDynamicTableContentAttributes(List<ISerializor>? allEmbeddedObjects, List<IAttribute>? exportedAttributes, out AttributeXML[] tableAssets, out IAttribute[] tableAssetsAttributes)
        {
            tableAssets = Array.Empty<AttributeXML>();
            tableAssetsAttributes = Array.Empty<IAttribute>();

            var tableAssetsList = new List<IAttribute>();
            if (allEmbeddedObjects == null || !allEmbeddedObjects.Any())
            {
                tableAssetsAttributes = tableAssetsList.ToArray();
                return;
            }
            // Tables are removed from the copy as each one is reached, so while one table is
            // processed, the tables after it are still in the copy.
            var allEmbeddedObjectsCopy = new List<ISerializor>(allEmbeddedObjects);
            var dynamicTableObjects = allEmbeddedObjects.OfType<DynamicTableContent>();
            var tableAttributes = new List<IAttribute>();
            foreach (var tableObject in dynamicTableObjects)
            {
                allEmbeddedObjectsCopy.Remove(tableObject);
                if (exportedAttributes != null)
                {
                    var tableAttribute = exportedAttributes.Where(x => x != null && string.Equals(ReformatAttributeName(x), tableObject.AttributeXMLName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    if (tableAttribute != null)
                    {
                        tableAttributes.Add(tableAttribute);
                    }
                }
                // CustomHTML tables list their attributes through format strings and skip the
                // repeater lookup below.
                if (tableObject.DisplayMode == RepeaterDisplayMode.CustomHTML)
                {
                    foreach (var content in tableObject.GetHTMLTableContentFormatStrings())
                    {
                        tableAssetsList.Add(content.Attribute);
                    }
                    continue;
                }
                // Otherwise each remaining embedded object's ID is looked up in the current
                // repeater record, and only results that are IAttribute are kept.
                var repeaterRecord = tableObject.GetCurrentContent();
                if (repeaterRecord != null)
                {
                    foreach (var field in allEmbeddedObjectsCopy)
                    {
                        if (repeaterRecord.GetEmbeddedObject(field.ID) is IAttribute attr)
                        {
                            tableAssetsList.Add(attr);
                        }
                    }
                }
            }
            tableAssets = tableAttributes.OfType<AttributeXML>().ToArray();
            tableAssetsAttributes = tableAssetsList.ToArray();
        }

        /// <summary>
        /// An item adds its content's switch attribute when the content is not filter-based and the
        /// item has attribute values, or model bands in ModelProject mode. The `continue`
        /// statements skip to the next item, so such items never add their own flag. Other items
        /// add their attribute flag when it is non-null. Three qualifying items therefore add the
        /// same AttributeSwitch three times.
        /// </summary>
        public static IAttribute[] GetDynamicContentAttributes(List<DynamicContent> dynamicContents)
        {
            var dynamicContentAttributes = new List<IAttribute>();
            foreach (var dynamicContent in dynamicContents)
            {
                foreach (var contentItem in dynamicContent.ContentList)
                {
                    if (!dynamicContent.IsFilterBasedDynamicContent &&
                        ((dynamicContent.ContentSelectionMode != DynamicContentMode.ModelProject && contentItem.AttributeValues.Count > 0) ||
                        (dynamicContent.ContentSelectionMode == DynamicContentMode.ModelProject && contentItem.ModelBands.Count > 0)))
                    {
                        switch (dynamicContent.ContentSelectionMode)
                        {
                            case DynamicContentMode.Attribute:
                                dynamicContentAttributes.Add(dynamicContent.AttributeSwitch);
                                continue;
                            case DynamicContentMode.ModelProject:
                                // ModelProject mode uses a fresh attribute that carries only the
                                // model switch's name.
                                dynamicContentAttributes.Add(new AttributeModelProject() { Name = dynamicContent.ModelSwitch.Name });
                                continue;
                            case DynamicContentMode.DataflowTemplate:
                                // DataflowTemplate mode adds a string column attribute named
                                // "OutputName" rather than an attribute from the content.
                                dynamicContentAttributes.Add(new AttributeColumn(new PelneRex.Resonance.DatabaseObjects.DatabaseColumn() { ColumnName = "OutputName", DataType = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String }));
                                continue;
                            default:
                                continue;
                        }
                    }
                    var attributeFlag = contentItem.GetAttributeFlag();
                    if (attributeFlag != null)
                    {
                        dynamicContentAttributes.Add(attributeFlag);
                    }
                }
            }
            return dynamicContentAttributes.ToArray();
        }

        /// <summary>
        /// Returns true as soon as a reformatted dynamic-content attribute name matches the source
        /// attribute's name, ignoring case. Null or empty dynamicContents gives false.
        /// </summary>
        public static bool IsDynamicContentAttribute(this IAttribute sourceAttribute, List<DynamicContent> dynamicContents)
        {
            var attributeName = ReformatAttributeName(sourceAttribute);
            if (dynamicContents == null || !dynamicContents.Any())
            {
                return false;
            }
            foreach (var dynamicAttr in GetDynamicContentAttributes(dynamicContents))
            {
                var dynamicAttrName = ReformatAttributeName(dynamicAttr);
                attributeName = ReformatAttributeName(attributeName);
                if (string.Equals(dynamicAttrName, attributeName, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
