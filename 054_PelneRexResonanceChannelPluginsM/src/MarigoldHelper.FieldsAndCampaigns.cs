/*
 * Helpers for a channel plugin that exports contact data to an external email service. They map
 * local attributes to the service's data field names, build merge tags from those names, check a
 * channel's data field mappings, assemble campaign and seed-list requests, and turn the API
 * provider's raw replies into the plugin's info objects. Attribute names pass through
 * ReformatAttributeName, then GetMappedDataField and GetMappedAttribute, and then into the tag
 * builders, so changing the reformatting changes every lookup and every tag. The helpers keep no
 * state of their own. File deletion logs its errors and lookup-table discovery collects them,
 * while data map lookup and sender resolution throw user-facing exceptions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Utilities;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.ChannelPlugins.Marigold.Csv;

namespace PelneRex.Resonance.ChannelPlugins.Marigold
{
    public static partial class MarigoldHelper
    {
        #region Helpers

        /// <summary>
        /// True when the field's current attribute, reformatted the same way as
        /// ReformatAttributeName, equals one of reserveFieldNames ignoring case. A null field, a
        /// field with no current attribute or an empty name array gives false.
        /// </summary>
        public static bool ContainsReserveFieldName(this DatabaseEntityFieldInfo dataField, string[] reserveFieldNames)
        {
            // An empty name list can match nothing, so the method returns before any name is
            // reformatted.
            if (dataField?.CurrentAttribute == null || reserveFieldNames?.Length == 0)
            {
                return false;
            }

            return reserveFieldNames.Contains(ReformatAttributeName(dataField.CurrentAttribute), StringComparer.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// A name starting with "*" is used as a search pattern and every match is deleted, so
        /// "*_SEEDS.txt" removes all seed files in the directory. Any other name deletes only the
        /// file whose name equals it exactly, compared ordinally and so case-sensitively. A blank
        /// name does nothing.
        /// </summary>
        public static void DeleteFiles(string directory, string fileName)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(fileName))
                {
                    return;
                }

                var dirInfo = new DirectoryInfo(directory);
                // Without a leading "*" every file is enumerated and then filtered by exact name
                // below, so the name is never treated as a pattern.
                var fileInfos = fileName.StartsWith("*") ? dirInfo.EnumerateFiles(fileName) : dirInfo.EnumerateFiles();

                foreach (var fileInfo in fileInfos)
                {
                    if (fileName.StartsWith("*"))
                    {
                        fileInfo.Delete();
                    }
                    else if (fileName == fileInfo.Name)
                    {
                        fileInfo.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors, such as a missing directory, are traced under the helper's type name and
                // swallowed. Files deleted before the error stay deleted, and the caller cannot
                // tell how far the loop got.
                Trace.TraceError(typeof(MarigoldHelper).FullName + Environment.NewLine + ex);
            }
        }

        /// <summary>
        /// Deletes the one file (as DeleteFiles of a one-name list).
        /// </summary>
        public static void DeleteFiles(string fileName)
        {
            DeleteFiles(new[] { fileName });
        }

        /// <summary>
        /// Each path is tried on its own, so a failure on one is traced and the remaining paths are
        /// still tried. A null or empty list does nothing.
        /// </summary>
        public static void DeleteFiles(string[] fileNames)
        {
            if (fileNames?.Any() != true)
            {
                return;
            }

            foreach (var fileName in fileNames)
            {
                try
                {
                    // Paths that do not exist are skipped without a trace entry.
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }
                }
                catch (Exception ex)
                {
                    Trace.TraceError(typeof(MarigoldHelper).FullName + Environment.NewLine + ex);
                }
            }
        }

        /// <summary>
        /// Field names the plugin writes itself (the contact id and the execution id); a data
        /// field mapping must not use them.
        /// </summary>
        public static string[] GetReservedFieldNames()
        {
            return new[] { CommonNames.RPContactID, CommonNames.ChannelExecutionID };
        }

        /// <summary>
        /// True when a data field of the channel is mapped to an attribute whose reformatted name is
        /// reserved; reservedFieldNames lists those names once each.
        /// </summary>
        public static bool ContainsReserveFieldNames(this IChannelMarigold channel, out string[] reservedFieldNames)
        {
            // Each data field is tested with ContainsReserveFieldName against the reserved names,
            // and a match is reported by its reformatted attribute name.
            var reserved = GetReservedFieldNames();
            // A null channel or null DataFields gives an empty array and false instead of an
            // exception. Distinct folds several fields mapped to the same reserved name into one
            // entry.
            reservedFieldNames = (channel?.DataFields ?? new List<DatabaseEntityFieldInfo>())
                .Where(dataField => dataField.ContainsReserveFieldName(reserved))
                .Select(dataField => ReformatAttributeName(dataField.CurrentAttribute))
                .Distinct(StringComparer.InvariantCultureIgnoreCase)
                .ToArray();
            return reservedFieldNames.Length > 0;
        }

        /// <summary>
        /// A null attribute gives null. Otherwise the attribute's database column name goes through
        /// the string overload below.
        /// </summary>
        public static string ReformatAttributeName(IAttribute? attribute)
        {
            return attribute == null ? null : ReformatAttributeName(attribute.DatabaseColumnName);
        }

        /// <summary>
        /// Spaces become underscores before illegal characters are stripped, so "First Name"
        /// becomes "First_Name". Null stays null.
        /// </summary>
        public static string ReformatAttributeName(string? attributeName)
        {
            if (attributeName == null)
            {
                return null;
            }

            return QueryGeneratorHelper.RemoveIllegalCharacters(attributeName.Replace(' ', '_'));
        }

        public static bool IsEmailAddressValid(string? emailAddress)
        {
            return EmailHelper.IsEmailAddressValid(emailAddress);
        }

        /// <summary>
        /// The data field map of an attribute name: the map whose attribute name matches, ignoring
        /// case; for the standard email field name, the map of the standard email data field.
        /// Null when nothing matches.
        /// </summary>
        public static DataFieldMap? GetMappedDataField(string standardEmailFieldName, string? attributeName, DataFieldMap[]? dataFieldMappings)
        {
            // A null mapping array or an empty name gives null, which GetMappedAttribute turns
            // into the reformatted attribute name.
            if (dataFieldMappings == null || string.IsNullOrEmpty(attributeName))
            {
                return null;
            }

            // A map whose attribute name matches always wins. Only when none matches and the name
            // equals the standard email field name does it fall back to the map whose data field
            // name is that standard name. For example, attribute "Email" with standard name
            // "EMAIL" and no map for "Email" returns the map whose DataFieldName is "EMAIL".
            return dataFieldMappings.FirstOrDefault(map => string.Equals(map.AttributeName, attributeName, StringComparison.InvariantCultureIgnoreCase))
                ?? (string.Equals(attributeName, standardEmailFieldName, StringComparison.InvariantCultureIgnoreCase)
                    ? dataFieldMappings.FirstOrDefault(map => string.Equals(map.DataFieldName, standardEmailFieldName, StringComparison.InvariantCultureIgnoreCase))
                    : null);
        }

        /// <summary>
        /// The map of the attribute with this id, else the map of its reformatted column name.
        /// </summary>
        public static DataFieldMap? GetMappedDataField(string standardEmailFieldName, Guid attributeId, string? columnName, DataFieldMap[]? dataFieldMappings)
        {
            // The id match needs a non-null map id equal to a non-empty attributeId, so Guid.Empty
            // always falls through to the name lookup. The name passed on is the reformatted
            // column name, so a map stored as "First_Name" matches the column "First Name".
            return dataFieldMappings?.FirstOrDefault(map => map.AttributeId != null && map.AttributeId == attributeId && attributeId != Guid.Empty)
                ?? GetMappedDataField(standardEmailFieldName, ReformatAttributeName(columnName), dataFieldMappings);
        }

        public static DataFieldMap? GetMappedDataField(string standardEmailFieldName, IAttribute? attribute, DataFieldMap[]? dataFieldMappings)
        {
            // This overload passes attribute.ID as the id to match, not its AttributeStaticID.
            return attribute == null ? null : GetMappedDataField(standardEmailFieldName, attribute.ID, attribute.DatabaseColumnName, dataFieldMappings);
        }

        /// <summary>
        /// Sampler fields carry their own AttributeId, which GetTestRecords fills from
        /// AttributeStaticID for preview parameters. The address, contact id and execution id
        /// fields it creates set no AttributeId and are matched by column name.
        /// </summary>
        public static DataFieldMap? GetMappedDataField(string standardEmailFieldName, MarigoldOfferDataSamplerAttribute? field, DataFieldMap[]? dataFieldMappings)
        {
            return field == null ? null : GetMappedDataField(standardEmailFieldName, field.AttributeId, field.DatabaseColumnName, dataFieldMappings);
        }

        /// <summary>
        /// The external data field name an attribute is exported under; the attribute's own
        /// reformatted name when no mapping renames it.
        /// </summary>
        public static string GetMappedAttribute(string standardEmailFieldName, IAttribute? attribute, DataFieldMap[]? dataFieldMappings)
        {
            // For example, an attribute with column "First Name" and a map renaming it to "FNAME"
            // is exported as "FNAME"; with no map it is exported as "First_Name".
            return GetMappedDataField(standardEmailFieldName, attribute, dataFieldMappings)?.DataFieldName ?? ReformatAttributeName(attribute);
        }

        public static string GetMappedAttribute(string standardEmailFieldName, MarigoldOfferDataSamplerAttribute? field, DataFieldMap[]? dataFieldMappings)
        {
            // As in the attribute overload, but a null field gives null from both the lookup and
            // the fallback.
            return GetMappedDataField(standardEmailFieldName, field, dataFieldMappings)?.DataFieldName ?? ReformatAttributeName(field?.DatabaseColumnName);
        }

        /// <summary>
        /// The service's merge tag of a field, "{(name)}", or "{(name||format)}" with a format tag
        /// such as "d:yy-MM-dd" (see PersonalizedTemplateVariableTokenizer).
        /// </summary>
        public static string GetPersonalizeName(string name, string? formattingTag)
        {
            // Name "FNAME" with tag "d:yy-MM-dd" gives "{(FNAME||d:yy-MM-dd)}". A null or empty
            // tag gives "{(FNAME)}", but a whitespace tag is kept.
            return string.IsNullOrEmpty(formattingTag) ? "{(" + name + ")}" : "{(" + name + "||" + formattingTag + ")}";
        }

        /// <summary>
        /// The merge tag of an attribute: the standard email field for the contact key attribute,
        /// otherwise the data field the attribute is mapped to.
        /// </summary>
        public static string GetPersonalizeAttributeName(Guid? contactKeyAttributeStaticId, string standardEmailFieldName, IAttribute attribute, DataFieldMap[]? dataFieldMappings, string? formattingTag = null)
        {
            // The contact key attribute is matched by AttributeStaticID and always uses the
            // standard email field name, whatever mapping it has. A null contact key id never
            // matches, so every attribute then goes through GetMappedAttribute.
            var name = contactKeyAttributeStaticId != null && attribute?.AttributeStaticID == contactKeyAttributeStaticId
                ? standardEmailFieldName
                : GetMappedAttribute(standardEmailFieldName, attribute, dataFieldMappings);
            return GetPersonalizeName(name, formattingTag);
        }

        /// <summary>
        /// The templating form of a field used by triggered campaign content, "{{name}}" or
        /// "{{name | format}}" with a filter such as "format_date:'yyyy-MM-dd'".
        /// </summary>
        public static string GetPersonalizeTemplatingAttributeName(string name, string? templateFormat)
        {
            // A whitespace-only format counts as none here, unlike GetPersonalizeName. For
            // example, "FNAME" with "format_date:'yyyy-MM-dd'" gives "{{FNAME |
            // format_date:'yyyy-MM-dd'}}".
            return string.IsNullOrWhiteSpace(templateFormat) ? "{{" + name + "}}" : "{{" + name + " | " + templateFormat + "}}";
        }

        public static string GetPersonalizeTemplatingAttributeName(string standardEmailFieldName, IAttribute attribute, DataFieldMap[]? dataFieldMappings, string? templateFormat)
        {
            // There is no contact key case here: the name always comes from GetMappedAttribute.
            return GetPersonalizeTemplatingAttributeName(GetMappedAttribute(standardEmailFieldName, attribute, dataFieldMappings), templateFormat);
        }

        /// <summary>
        /// The campaign field that carries a rendered content template ("{(key)}"); the trigger
        /// fills it through "_campaignMetadata" under campaignFieldKey.
        /// </summary>
        public static string GetPersonalizeCampaignMeta(string templateName, out string campaignFieldKey)
        {
            // The key is the template name unchanged, so a template named "Header" gives the key
            // "Header" and the tag "{(Header)}".
            campaignFieldKey = templateName;
            return GetPersonalizeName(campaignFieldKey, null);
        }

        /// <summary>
        /// True when content holds at least one opt-out merge block ("{[...]}").
        /// </summary>
        public static bool MatchAnyOptOutMessage(string content)
        {
            // Null or empty content returns false without running the pattern, which comes from
            // CommonNames.
            return !string.IsNullOrEmpty(content) && Regex.IsMatch(content, CommonNames.OptOutMessageMergeBlockPattern);
        }

        /// <summary>
        /// The id and key of every object embedded directly in content (not inside other assets).
        /// </summary>
        public static IReadOnlyDictionary<Guid, int> GetTopLevelEmbeddedObjects(TextContentBase? content)
        {
            // The dictionary maps each linked object's ID to the key of the link. A null content
            // or a null link list gives an empty dictionary.
            var result = new Dictionary<Guid, int>();
            foreach (var embeddedObject in content?.EmbeddedObjects?.LinkedObjects ?? new List<EmbeddedObject>())
            {
                if (embeddedObject.LinkedObject != null)
                {
                    // TryAdd keeps the first key for an object, so an object linked twice reports
                    // only its first key. Links without an object are skipped.
                    result.TryAdd(embeddedObject.LinkedObject.ID, embeddedObject.Key);
                }
            }

            return result;
        }

        public static bool IsEmbeddedObjectContains(this ActionInstanceMarigold actionInstance, Guid embeddedObjectId, IReadOnlyDictionary<Guid, int> embeddedObjects)
        {
            // True only when the id is a key of the dictionary built by
            // GetTopLevelEmbeddedObjects; a null dictionary gives false.
            return embeddedObjects != null && embeddedObjects.ContainsKey(embeddedObjectId);
        }

        /// <summary>
        /// Names of the embedded HTML assets whose content holds its own html or body element,
        /// searched through nested assets; a nested name is given as "parent/child".
        /// </summary>
        public static List<string> GetHtmlAssetWithHtmlBody(List<EmbeddedObject> embeddedObjects, string parentName)
        {
            var names = new List<string>();
            foreach (var embeddedObject in embeddedObjects ?? new List<EmbeddedObject>())
            {
                if (embeddedObject.LinkedObject is HTMLContent htmlAsset)
                {
                    // Names build a path: an asset "Footer" inside "Main" is reported as
                    // "Main/Footer", and a top-level asset is reported by its own name.
                    var name = string.IsNullOrEmpty(parentName) ? htmlAsset.Name : parentName + "/" + htmlAsset.Name;
                    var content = htmlAsset.Content ?? string.Empty;
                    // The pattern needs "<", optional whitespace, "html" or "body", then
                    // whitespace or ">". So "<body>" and "< HTML lang" match, while "<bodyx" and
                    // "</body>" do not. Null content is searched as empty.
                    if (Regex.IsMatch(content, @"<\s*(html|body)[\s>]", RegexOptions.IgnoreCase))
                    {
                        names.Add(name);
                    }

                    // The search recurses into every HTML asset, matched or not, so a nested asset
                    // is found even when its parent has no such element. Linked objects that are
                    // not HTML content are neither reported nor searched.
                    names.AddRange(GetHtmlAssetWithHtmlBody(htmlAsset.GetAllEmbeddedObjects(), name));
                }
            }

            return names;
        }

        /// <summary>
        /// A random positive id for the field called name of a seed row that has no value for it
        /// (the seed data never carries a contact id).
        /// </summary>
        public static long GenerateRandomId(string name)
        {
            // NextInt64 excludes its upper bound, so the result lies from 1 to long.MaxValue - 1.
            // Random.Shared may be used from several threads. Nothing makes two calls return
            // distinct values.
            return Random.Shared.NextInt64(1, long.MaxValue);
        }

        /// <summary>
        /// The unsubscribe merge code appended to every content; empty when the service returns
        /// no merge symbol.
        /// </summary>
        public static string GetUnsubMergeCode(MarigoldApiProvider provider)
        {
            // Only a ChannelMarigold carries an opt-out message id. Any other channel type, or a
            // blank id, gives an empty code without calling the service.
            var optOutMessageId = (provider.Channel as ChannelMarigold)?.OptOutMessageId;
            return string.IsNullOrWhiteSpace(optOutMessageId)
                ? string.Empty
                : provider.GetUnsubMergeSymbol(optOutMessageId)?.MergeSymbolValue ?? string.Empty;
        }

        /// <summary>
        /// The web files of a hosted folder; args holds the folder id. An unreadable id or an empty
        /// reply gives an empty list.
        /// </summary>
        public static List<ObjectItemInfo> GetObjectWebFiles(this MarigoldApiProvider provider, string? args)
        {
            var webFiles = new List<ObjectItemInfo>();
            // The folder id arrives as text. Anything long.TryParse rejects, including null,
            // returns the empty list without an API call.
            if (!long.TryParse(args, out var folderId))
            {
                return webFiles;
            }

            var items = provider.GetObjectWebFiles(folderId);
            if (items == null)
            {
                return webFiles;
            }

            // Both Name and DisplayName take the item's display name.
            webFiles.AddRange(items.Select(item => new ObjectItemInfo
            {
                ObjectId = item.Id,
                ReferenceId = item.ReferenceId,
                ParentObjectId = item.ParentObjectId,
                DisplayName = item.DisplayName,
                EligibilityStatusId = item.EligibilityStatusId,
                Name = item.DisplayName
            }));

            return webFiles;
        }

        /// <summary>
        /// Puts the recipients of the seeds file ("*_SEEDS.txt") in workingPath on the seed list,
        /// one JSON record per row, keyed by the file's header names. No seeds file adds nothing.
        /// </summary>
        private static void AddRecipientsToSeedList(MarigoldApiProvider provider, string workingPath, long seedId, out long numberOfRecipientsAdded)
        {
            numberOfRecipientsAdded = 0;
            // Only the first .txt file whose name ends with the seeds suffix plus ".txt" is read,
            // and the suffix comparison is case-sensitive.
            var seedsFile = Directory.GetFiles(workingPath, "*.txt").FirstOrDefault(f => f.EndsWith(CommonNames.SeedsSuffix + ".txt"));
            if (seedsFile == null)
            {
                return;
            }

            var separator = provider.Channel.SelectedDataMap?.SeparatorChar;
            // A null or empty separator falls back to a tab. Otherwise only the first character of
            // the data map's separator is used.
            var delimiter = string.IsNullOrEmpty(separator) ? '\t' : separator[0];
            var lines = File.ReadLines(seedsFile).Where(line => !string.IsNullOrWhiteSpace(line)).ToList();
            // Blank lines are dropped first. A file holding only a header, or nothing, adds no
            // recipients and makes no call, and the count stays zero.
            if (lines.Count < 2)
            {
                return;
            }

            var headers = lines[0].Split(delimiter);
            var recipients = new Newtonsoft.Json.Linq.JArray();
            foreach (var line in lines.Skip(1))
            {
                var values = line.Split(delimiter);
                var recipient = new Newtonsoft.Json.Linq.JObject();
                // Columns are paired by position up to the shorter of header and row, so extra
                // values are dropped and missing ones are left out. Surrounding double quotes are
                // trimmed from names and values, so header "\"ID\"" and value "\"42\"" give
                // {"ID":"42"}.
                for (var i = 0; i < headers.Length && i < values.Length; i++)
                {
                    recipient[headers[i].Trim('"')] = values[i].Trim('"');
                }

                recipients.Add(recipient);
            }

            // All rows go to the service in one call as one JSON array string. The reported count
            // is the number of rows sent, not a number returned by the service.
            provider.AddRecipientsToSeedList(seedId, recipients.ToString());
            numberOfRecipientsAdded = recipients.Count;
        }

        /// <summary>
        /// One test record per send address of the queued trigger arguments: the address under
        /// addressAttributeName, the contact id, the execution id and each preview parameter value
        /// (typed from the exported attribute of the same static id). previewParameters collects
        /// the distinct preview parameters of all the arguments.
        /// </summary>
        public static List<List<MarigoldOfferDataSamplerAttribute>> GetTestRecords(
            List<SendArguments> sendArguments,
            string addressAttributeName,
            List<IAttribute>? exportedAttributes,
            int channelExecutionId,
            out List<PreviewParameter> previewParameters)
        {
            var records = new List<List<MarigoldOfferDataSamplerAttribute>>();
            previewParameters = new List<PreviewParameter>();
            foreach (var sendArgument in sendArguments ?? new List<SendArguments>())
            {
                // Preview parameters are de-duplicated by static id across all arguments, and the
                // first parameter seen for an attribute is kept.
                foreach (var parameter in sendArgument.PreviewParameters.Where(p => p.Attribute != null))
                {
                    if (!previewParameters.Any(p => p.Attribute!.AttributeStaticID == parameter.Attribute.AttributeStaticID))
                    {
                        previewParameters.Add(parameter);
                    }
                }

                // Each send address gives its own record, so an argument with two addresses yields
                // two records that share the record id and the parameter values.
                foreach (var address in sendArgument.SendAddresses)
                {
                    // Every record starts with the same three fields in fixed order: the address
                    // as a string, the contact id as a big integer and the execution id as an
                    // integer.
                    var record = new List<MarigoldOfferDataSamplerAttribute>
                    {
                        new() { DatabaseColumnName = addressAttributeName, DataType = ColumnDataType.String, Value = address },
                        new() { DatabaseColumnName = CommonNames.RPContactID, DataType = ColumnDataType.BigInteger, Value = sendArgument.RecordID },
                        new() { DatabaseColumnName = CommonNames.ChannelExecutionID, DataType = ColumnDataType.Integer, Value = channelExecutionId }
                    };

                    foreach (var parameter in sendArgument.PreviewParameters.Where(p => p.Attribute != null))
                    {
                        // The exported attribute with the same static id supplies the column name
                        // and data type when there is one; otherwise the parameter's own attribute
                        // is used.
                        var attribute = exportedAttributes?.FirstOrDefault(a => a.AttributeStaticID == parameter.Attribute.AttributeStaticID) ?? parameter.Attribute;
                        // A parameter whose reformatted name equals the address field name is
                        // skipped, so the address appears only once in a record.
                        if (string.Equals(ReformatAttributeName(attribute), addressAttributeName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            continue;
                        }

                        record.Add(new MarigoldOfferDataSamplerAttribute
                        {
                            AttributeId = attribute.AttributeStaticID,
                            DatabaseColumnName = attribute.DatabaseColumnName,
                            DataType = attribute.DataType,
                            Value = parameter.PreviewValue
                        });
                    }

                    records.Add(record);
                }
            }

            return records;
        }

        /// <summary>
        /// The body of an email campaign request, built from the campaign parameters and the
        /// channel's data map (customer and entity). Values that are not set are left out.
        /// </summary>
        public static Newtonsoft.Json.Linq.JObject CreateCampaignObject(MarigoldApiProvider provider, CampaignParameters parameters, bool includeContent = true)
        {
            var dataMap = provider.Channel.SelectedDataMap;
            // Keys are the service's request field names. The "Z" in send_datetime is literal
            // text, so the stored value is formatted as it is, with no time zone conversion.
            var campaign = new Newtonsoft.Json.Linq.JObject
            {
                ["cust_id"] = dataMap?.CustomerId,
                ["entity_id"] = dataMap?.EntityId,
                ["name"] = parameters.CampaignName,
                ["from_name"] = parameters.FromName,
                ["from_address"] = parameters.SenderAddress,
                ["reply_to_address"] = parameters.ReplyToAddress,
                ["bcc_address_list"] = parameters.BccAddressList,
                ["filter_id"] = parameters.AudienceFilterId,
                ["email_prop_id"] = parameters.SendableFieldId,
                ["code_page"] = parameters.CampaignCodePage,
                ["time_zone"] = parameters.DefaultCampaignTimeZone,
                ["seed_list_id"] = parameters.SeedListId,
                ["send_datetime"] = parameters.SendDateTime?.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'"),
                ["is_triggered"] = parameters.IsTriggeredCampaign
            };

            // With includeContent false, the subject and both bodies are left out entirely, so an
            // update changes settings only.
            if (includeContent)
            {
                campaign["subject"] = parameters.Subject;
                campaign["html_body"] = parameters.HtmlContent;
                campaign["text_body"] = parameters.TextContent;
            }

            // Properties holding JSON null are removed, so unset parameters and a missing data map
            // send no key at all rather than an explicit null. The properties are copied to a list
            // first so they can be removed while looping.
            foreach (var property in campaign.Properties().Where(p => p.Value.Type == Newtonsoft.Json.Linq.JTokenType.Null).ToList())
            {
                property.Remove();
            }

            return campaign;
        }

        public static Campaign? CreateEmailCampaign(MarigoldApiProvider provider, CampaignParameters parameters)
        {
            // Creation always sends content: this calls CreateCampaignObject with its default
            // includeContent of true.
            return provider.CreateEmailCampaign(CreateCampaignObject(provider, parameters).ToString());
        }

        /// <summary>
        /// Updates an existing campaign: its settings only, or its settings and content (subject
        /// and bodies) when includeContent is set.
        /// </summary>
        public static Campaign? UpdateEmailCampaign(MarigoldApiProvider provider, CampaignParameters parameters, long campaignId, bool includeContent)
        {
            return provider.UpdateEmailCampaign(CreateCampaignObject(provider, parameters, includeContent).ToString(), campaignId);
        }

        public static string[] GetExcludedDataFields()
        {
            // The setting is a comma-separated list. Empty entries are dropped but names are not
            // trimmed, so "A, B" yields "A" and " B".
            return AppSettingsConfig.Plugins.Marigold.ExcludedDataFields.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Adds one issue when no data field is mapped to the sendable attribute, compared by ID.
        /// Nothing is checked when the attribute is null or the channel has no data fields.
        /// </summary>
        public static void ValidateContactKeyMapping(this IChannelMarigold channel, IAttribute sendableAttribute, List<string> issues)
        {
            if (sendableAttribute == null || channel.DataFields?.Any() != true)
            {
                return;
            }

            var hasColumnForAttribute = false;
            foreach (var dataField in channel.DataFields)
            {
                if (dataField.CurrentAttribute != null && dataField.CurrentAttribute.ID == sendableAttribute.ID)
                {
                    hasColumnForAttribute = true;
                    break;
                }
            }

            if (!hasColumnForAttribute)
            {
                // The issue names the attribute by its reformatted name, the same form used for
                // data field names.
                issues.Add((string)PluginValidationIssue.AttributeColumnRequiresMappingEquivalentForDatabaseEntityField(ReformatAttributeName(sendableAttribute)));
            }
        }

        public static void ValidateDuplicateDataFieldMapping(this IChannelMarigold channel, List<string> issues)
        {
            if (channel.DataFields?.Any() != true)
            {
                return;
            }

            // Mapped fields are grouped by attribute ID and ordered from the most used down.
            // Fields mapped to A, A, A, B, B, C give issues for A and then B; C appears once and
            // gives none.
            var attributes = channel.DataFields
                .Where(a => a.CurrentAttribute != null)
                .GroupBy(g => g.CurrentAttribute.ID)
                .Select(g => new { g, count = g.Count() })
                .OrderByDescending(a => a.count)
                .Select(a => new { Name = ReformatAttributeName(a.g.First().CurrentAttribute), Count = a.count });

            issues.AddRange(
            attributes.Where(attr => attr.Count > 1)
                      .Select(attr => PluginValidationIssue.AttributeCannotBeUsedMoreThanOnce(attr.Name))
                      .Select(x => (string)x));
        }

        /// <summary>
        /// True when some data field holds an attribute with the same static id or, when both are
        /// column attributes, a column with the same name ignoring case. So two attribute objects
        /// over one column count as the same mapping.
        /// </summary>
        public static bool IsAttributeMapped(this IChannelMarigold channel, IAttribute attribute)
        {
            if (channel.DataFields?.Any() != true)
            {
                return false;
            }

            foreach (var dataField in channel.DataFields)
            {
                if (dataField.CurrentAttribute != null)
                {
                    // Detect if the sendable attribute is already mapped to a DE field
                    if (dataField.CurrentAttribute.AttributeStaticID == attribute.AttributeStaticID)
                    {
                        return true;
                    }

                    // Detect if the sendable column is already mapped to a DE field
                    if (dataField.CurrentAttribute is AttributeColumn attributeColumn &&
                        attribute is AttributeColumn column &&
                        string.Equals(attributeColumn.Column.ColumnName, column.Column.ColumnName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The same test as IsAttributeMapped, but for one data field against the exported
        /// attributes, and with columns compared by column ID instead of by name. A channel without
        /// data fields, or a field without an attribute, is never counted as used.
        /// </summary>
        public static bool IsAttributeUsed(this IChannelMarigold channel, DatabaseEntityFieldInfo dataField, List<IAttribute> exportedAttributes)
        {
            if (channel.DataFields?.Any() != true)
            {
                return false;
            }

            if (dataField.CurrentAttribute == null)
            {
                return false;
            }

            foreach (var attribute in exportedAttributes)
            {
                // Detect if the sendable attribute is already mapped to a DE field
                if (dataField.CurrentAttribute.AttributeStaticID == attribute.AttributeStaticID)
                {
                    return true;
                }

                // Detect if the sendable column is already mapped to a DE field
                if (dataField.CurrentAttribute is AttributeColumn attributeColumn &&
                    attribute is AttributeColumn column &&
                    attributeColumn.Column.ID == column.Column.ID)
                {
                    return true;
                }
            }

            return false;
        }

        public static bool IsCredentialsProvided(this IChannelMarigold channel)
        {
            // All three values must be non-empty; a value of only whitespace still counts as
            // provided.
            return !string.IsNullOrEmpty(channel.ServiceUrl) && !string.IsNullOrEmpty(channel.Username) && !string.IsNullOrEmpty(channel.Password);
        }

        #endregion

        #region Marigold Api Helpers

        public static List<DatabaseEntityInfo> GetDatabaseEntities(this MarigoldApiProvider provider)
        {
            var databaseEntities = new List<DatabaseEntityInfo>();
            var databaseEntityNames = provider.GetDatabaseEntityNames();

            // A null reply gives an empty list; the same pattern holds in the other list wrappers
            // below.
            if (databaseEntityNames == null)
            {
                return databaseEntities;
            }

            // Name is set to the view name, so pickers list views rather than tables.
            databaseEntities.AddRange(databaseEntityNames.Select(databaseEntityName => new DatabaseEntityInfo
            {
                EntityId = databaseEntityName.EntityId,
                ViewId = databaseEntityName.ViewId,
                ViewName = databaseEntityName.ViewName,
                Name = databaseEntityName.ViewName,
                TableName = databaseEntityName.TableName
            }));

            return databaseEntities;
        }

        public static List<DatabaseEntityInfo> GetDatabaseLookupTables(this MarigoldApiProvider provider, string entityTableName, out string[] errorMessages)
        {
            // errorMessages stays null when the entity list is null. Otherwise it is an array,
            // empty when no lookup failed.
            errorMessages = null;
            var lookupTables = new List<DatabaseEntityInfo>();
            var databaseEntityNames = provider.GetDatabaseEntityNames();

            if (databaseEntityNames == null)
            {
                return lookupTables;
            }

            var errorMessageList = new List<string>();
            foreach (var databaseEntityName in databaseEntityNames)
            {
                try
                {
                    // Each entity's schema is fetched with entityTableName and the argument 50.
                    var databaseEntitySchema = provider.GetDatabaseEntitySchema(databaseEntityName.TableName, entityTableName, 50);
                    // An entity is skipped only when its schema returns an empty property
                    // collection. A null schema or a null collection still adds it.
                    if (databaseEntitySchema?.PropertyInfoCollection?.Any() == false)
                    {
                        continue;
                    }

                    lookupTables.Add(new DatabaseEntityInfo
                    {
                        EntityId = databaseEntityName.EntityId,
                        ViewId = databaseEntityName.ViewId,
                        ViewName = databaseEntityName.ViewName,
                        Name = databaseEntityName.ViewName,
                        TableName = databaseEntityName.TableName
                    });
                }
                catch (Exception ex)
                {
                    // Failures are gathered as distinct messages and the loop goes on to the next
                    // entity. A message is added while the list holds five or fewer, so up to six
                    // can be returned.
                    if (!errorMessageList.Contains(ex.Message) && errorMessageList.Count <= 5)
                    {
                        errorMessageList.Add(ex.Message);
                    }
                }
            }

            errorMessages = errorMessageList.ToArray();
            return lookupTables;
        }

        public static List<PropertyMapInfo> GetPropertyMaps(this MarigoldApiProvider provider)
        {
            var propertyMaps = new List<PropertyMapInfo>();
            var apiPropertyMapNames = provider.GetPropertyMapNames();

            if (apiPropertyMapNames == null)
            {
                return propertyMaps;
            }

            propertyMaps.AddRange(apiPropertyMapNames.Select(propertyMapName => new PropertyMapInfo
            {
                PropertyMapId = propertyMapName.Id,
                ViewName = propertyMapName.DisplayName,
                Name = propertyMapName.DisplayName
            }));

            return propertyMaps;
        }

        public static DataMapInfo GetDataMap(this MarigoldApiProvider provider, string args)
        {
            // A property map id that does not parse as a long throws a user error, unlike the list
            // helpers, which return empty results.
            if (!long.TryParse(args, out var propertyMapId))
            {
                throw MarigoldUserException.PropertyMapIsNotProvided();
            }

            var dataMap = provider.GetDataMap(propertyMapId);

            // A null reply gives null rather than an empty DataMapInfo.
            return dataMap == null
                ? null
                : new DataMapInfo
                {
                    CustomerId = dataMap.CustomerId,
                    EntityId = dataMap.EntityId,
                    SeparatorChar = dataMap.Settings?.Separator ?? "\\t"
                };
        }

        public static List<SenderProfile> GetSenderProfiles(this MarigoldApiProvider provider)
        {
            var senderProfiles = new List<SenderProfile>();
            var fromAddresses = provider.GetFromAddresses();

            if (fromAddresses == null)
            {
                return senderProfiles;
            }

            // The display name is the profile name in parentheses followed by the address, with
            // "NULL" standing in for any missing part.
            senderProfiles.AddRange(fromAddresses.Select(fromAddress => new SenderProfile
            {
                ProfileId = fromAddress.Id,
                ProfileName = fromAddress.SenderProfileName,
                Name = "(" + (fromAddress?.SenderProfileName ?? "NULL")
                        + ") " + (fromAddress?.Address ?? "NULL"),
                ProfileAddress = fromAddress.Address
            }));

            return senderProfiles;
        }

        /// <summary>
        /// Addresses are compared after trimming and ignoring case. A non-blank offer address with
        /// no matching profile throws rather than falling back. The result is null when the offer
        /// address is blank and there is no channel default.
        /// </summary>
        public static long? ResolveSenderProfileId(IReadOnlyList<SenderProfile> senderProfiles, string offerSenderAddress, SenderProfile channelDefault)
        {
            // Explicit SenderFrom on the offer wins over the channel default and must match
            // a sender profile.  Fall back to the channel default only when the offer has no
            // SenderFrom at all.
            if (!string.IsNullOrWhiteSpace(offerSenderAddress))
            {
                var matchSenderProfile = senderProfiles?.FirstOrDefault(profile =>
                    string.Equals(profile?.ProfileAddress?.Trim(), offerSenderAddress.Trim(), StringComparison.OrdinalIgnoreCase));
                if (matchSenderProfile == null)
                {
                    throw MarigoldPelneRexException.SenderEmailDoesNotMatchAnySenderProfile(offerSenderAddress);
                }
                return matchSenderProfile.ProfileId;
            }

            return channelDefault?.ProfileId;
        }

        public static void ApplySenderProfile(Newtonsoft.Json.Linq.JObject fromHeader, IReadOnlyList<SenderProfile> senderProfiles, string offerSenderAddress, SenderProfile channelDefault)
        {
            // A mismatching offer address throws here, before the header is touched.
            var resolvedProfileId = ResolveSenderProfileId(senderProfiles, offerSenderAddress, channelDefault);
            if (resolvedProfileId != null)
            {
                // fromAddressId is set only when a profile id resolves; otherwise the header keeps
                // whatever it had.
                fromHeader["fromAddressId"] = resolvedProfileId.Value;
            }
        }

        /// <summary>
        /// Blank entries are dropped and the rest are trimmed and compared ignoring case, so " Team
        /// " and "team" count as one address and the first form seen is returned. No addresses give
        /// null. Two or more distinct addresses throw, listed in sorted order.
        /// </summary>
        public static string ResolveDynamicSenderAddress(IReadOnlyCollection<string> exportedSenderAddresses)
        {
            var distinctSenderAddresses = (exportedSenderAddresses ?? Array.Empty<string>())
                .Where(senderAddress => !string.IsNullOrWhiteSpace(senderAddress))
                .Select(senderAddress => senderAddress.Trim())
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();

            if (distinctSenderAddresses.Count > 1)
            {
                throw MarigoldPelneRexException.DynamicSenderEmailResolvesToMoreThanOneAddress(string.Join(", ", distinctSenderAddresses.OrderBy(senderAddress => senderAddress)));
            }

            return distinctSenderAddresses.FirstOrDefault();
        }

        public static List<AutoReplyHandlerInfo> GetAutoReplyHandlerInfos(this MarigoldApiProvider provider)
        {
            var autoReplyHandlersInfo = new List<AutoReplyHandlerInfo>();
            var autoReplyHandlers = provider.GetAutoReplyHandlers();

            if (autoReplyHandlers == null)
            {
                return autoReplyHandlersInfo;
            }

            // Name and DisplayName both take the handler's display name, and RefId becomes
            // ReferenceId.
            autoReplyHandlersInfo.AddRange(autoReplyHandlers.Select(autoReplyHandler => new AutoReplyHandlerInfo
            {
                ObjectId = autoReplyHandler.ObjectId,
                ParentObjectId = autoReplyHandler.ParentObjectId,
                Name = autoReplyHandler.DisplayName,
                DisplayName = autoReplyHandler.DisplayName,
                ReferenceId = autoReplyHandler.RefId,
                EligibilityStatusId = autoReplyHandler.EligibilityStatusId
            }));

            return autoReplyHandlersInfo;
        }

        public static List<ForwardHandlerInfo> GetForwardHandlerInfos(this MarigoldApiProvider provider)
        {
            var forwardHandlersInfo = new List<ForwardHandlerInfo>();
            var forwardingHandlers = provider.GetForwardingHandlers();

            if (forwardingHandlers == null)
            {
                return forwardHandlersInfo;
            }

            // Converted field for field as the auto-reply handlers above: the display name fills
            // both names and RefId becomes ReferenceId.
            forwardHandlersInfo.AddRange(forwardingHandlers.Select(forwardHandler => new ForwardHandlerInfo
            {
                ObjectId = forwardHandler.ObjectId,
                ParentObjectId = forwardHandler.ParentObjectId,
                Name = forwardHandler.DisplayName,
                DisplayName = forwardHandler.DisplayName,
                ReferenceId = forwardHandler.RefId,
                EligibilityStatusId = forwardHandler.EligibilityStatusId
            }));

            return forwardHandlersInfo;
        }

        public static List<BatchImportFolderInfo> GetImportBatchFolders(this MarigoldApiProvider provider)
        {
            var importBatchFoldersInfo = new List<BatchImportFolderInfo>();
            var folders = provider.GetBatchImportFolders();

            if (folders == null)
            {
                return importBatchFoldersInfo;
            }

            importBatchFoldersInfo.AddRange(folders.Select(ToBatchImportFolderInfo));

            return importBatchFoldersInfo;
        }

        /// <summary>
        /// Converts one folder, with Name repeating DisplayName as in the other converters.
        /// </summary>
        internal static BatchImportFolderInfo ToBatchImportFolderInfo(BatchImportFolder folder)
        {
            return new BatchImportFolderInfo
            {
                FolderId = folder.FolderId,
                ParentObjectId = folder.ParentObjectId,
                DisplayName = folder.DisplayName,
                Name = folder.DisplayName
            };
        }

        #endregion
    }
}
