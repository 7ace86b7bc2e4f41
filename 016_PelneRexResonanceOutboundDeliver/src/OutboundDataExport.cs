/*
 * Turns each exported row into mail-merge output and cuts the asset blocks out of it. A row can
 * come from a JSON line, a value array or a seed, and each becomes a list of ContentData named
 * after the template's attribute columns. GetAssets renders every personalization template against
 * that row. ParseAssetContents then pulls out the dynamic and table asset blocks and puts numbered
 * placeholders in their place. The asset texts go back to the caller to be appended to the row.
 * The placeholder-bearing content must come out the same for every row: the first render writes it
 * to FilePathContent, and any later render that differs throws. Failures are logged and rethrown,
 * or wrapped in an OutboundDeliveryPelneRexException.
 */
using Fluid;
using Newtonsoft.Json;
using PelneRex.Plugins;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.OutboundDelivery.MailMerge;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.OutboundDelivery
{
    /// <summary>
    /// Keeps the exported content and its flag on the instance, so the check that the content stays
    /// the same holds across every call made on one object.
    /// </summary>
    public class OutboundDataExport : DataExport
    {
        /// <summary>
        /// Begin and end markers of an asset block in rendered content. Blocks may nest, and any
        /// "]]&gt;" closes the block opened most recently.
        /// </summary>
        public const string DynamicAssetBeginTag = "<![DYNAMIC_ASSET_CONTENT[";
        public const string TableAssetBeginTag = "<![TABLE_ASSET_CONTENT[";        
        public const string AssetEndTag = "]]>";
        /// <summary>
        /// These replace the "&lt;%%" and "%%&gt;" markers, both in the extracted assets and in the
        /// shared content. The channel tags given to ContentData are a separate pair.
        /// </summary>
        private readonly string _startTag;
        private readonly string _endTag;
        /// <summary>
        /// Handed to every ContentData the row builders create.
        /// </summary>
        private readonly IEnumerable<string> _tableAssetsAttributeNames;
        private readonly OutboundDeliveryOffer _offerTemplate;
        private readonly ActionInstanceOutboundDelivery _execution;
        private readonly MailMergeParameters _mailMergeParams;
        /// <summary>
        /// Target of the single WriteAllText in GetAssets, so it needs a value before the first row
        /// is rendered.
        /// </summary>
        public string FilePathContent { get; set; }
        public string FilePathSource { get; set; }
        /// <summary>
        /// IsContentExported and OutboundDeliveryContent together record the first rendered
        /// content, and later renders are compared against it.
        /// </summary>
        public bool IsContentExported { get; set; }
        public string OutboundDeliveryContent { get; set; }

        /// <summary>
        /// Fills the base export settings. It starts with no filters, no sample definitions and no
        /// join overrides, and temp tables are not persisted.
        /// </summary>
        public OutboundDataExport(
            ExportTemplate template,
            string relativeExportPath,
            string fileName,
            string[] assetHeader,
            string startTag,
            string endTag,
            IEnumerable<string> tableAssetsAttributeNames,
            OutboundDeliveryOffer offerTemplate,
            ActionInstanceOutboundDelivery execution,
            MailMergeParameters mailMergeParameters)
        {
            FileName = fileName;
            RelativeFilePath = relativeExportPath;
            // Joined with '/', so "exports" and "a.csv" give "exports/a.csv".
            OutputFilePath = relativeExportPath + '/' + fileName;
            Template = template;
            Filters = [];
            SamplingRule = default;
            SampleDefinitions = new ObservableCollection<SampleDefinition>();
            SampleLabelField = "SampleName";
            JoinOverrides = new List<SamplerJoinOverride>();
            IsPersistTempTableEnabled = false;
            // When set, these headers fix how many asset columns a row gets and name them in the
            // JSON path.
            AppendHeaders = assetHeader;
            _startTag = startTag;
            _endTag = endTag;
            _tableAssetsAttributeNames = tableAssetsAttributeNames;
            _offerTemplate = offerTemplate;
            _execution = execution;
            _mailMergeParams = mailMergeParameters;
        }

        /// <summary>
        /// Reads one JSON object as a row, renders its assets, and adds one property per
        /// AppendHeaders entry. A JSON literal null comes back unchanged.
        /// </summary>
        public override string AddExternalJsonData(string preformattedLine)
        {
            try
            {                
                List<IAttribute> currentAttributeList = GetAttributes();
                
                object[] values = new object[currentAttributeList.Count];
                Dictionary<string, object> jsonArrayData = JsonConvert.DeserializeObject<Dictionary<string, object>>(preformattedLine);

                if (jsonArrayData == null)
                    return preformattedLine;

                // Values are matched to attributes by position, so the counts must be equal.
                if (currentAttributeList.Count != jsonArrayData.Count)
                    throw OutboundDeliveryPelneRexException.WithMessage("Attribute list and JSON data count doesn't match");

                int index = 0;
                // Takes the values in the dictionary's enumeration order and assumes it follows
                // the order of the template attributes.
                foreach (KeyValuePair<string, object> field in jsonArrayData)
                {
                    values[index] = field.Value;
                    index++;
                }

                DataSourceRow row = new(ToContentDataList(currentAttributeList, values));
                // Runs even when AppendHeaders is null, so the shared content is still written or
                // checked before the line comes back unchanged.
                object[] assetContents = GetAssets(_mailMergeParams, row);

                if (AppendHeaders == null)
                    return preformattedLine;

                index = 0;
                foreach (string header in AppendHeaders)
                {
                    // Dictionary.Add throws if the JSON already has a property with a header's
                    // name.
                    jsonArrayData.Add(header, assetContents[index]);
                    index++;
                }

                preformattedLine = JsonConvert.SerializeObject(jsonArrayData);
                return preformattedLine;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Appends the rendered asset values after the row's own values. With no headers and no
        /// assets, the result is a copy of the values.
        /// </summary>
        public override object[] AddExternalData(object[] values)
        {
            try
            {
                var currentAttributeList = GetAttributes();

                DataSourceRow row = new(ToContentDataList(currentAttributeList, values));
                object[] assetContents = GetAssets(_mailMergeParams, row);

                object[] combinedData = CombineData(values, assetContents);

                return combinedData;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Unlike the other two paths, this returns only the assets, not the row values with them.
        /// The personalized inserts go out through contentInserts.
        /// </summary>
        public override object[] AddExternalSeedData(Seed seed, out Dictionary<string, string> contentInserts)
        {
            try
            {
                var currentAttributeList = GetAttributes();

                // Personalized inserts come from the offer template for this seed and the current
                // attribute list.
                contentInserts = _offerTemplate.ProcessPersonalizeContentInsert(seed, currentAttributeList, _execution);
                DataSourceRow row = new(ToContentDataList(seed));

                object[] assets = GetAssets(_mailMergeParams, row);

                return assets;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the text view of a row that the template engine receives. An empty or null list
        /// gives an empty dictionary.
        /// </summary>
        private static Dictionary<string, object> ToDictionary(IReadOnlyCollection<ContentData> data)
        {
            try
            {
                Dictionary<string, object> row = [];

                if(data == null || !data.Any())
                    return row;
                
                
                foreach (ContentData field in data)
                {
                    // When two fields share a name, only the first value is kept.
                    if (!row.ContainsKey(field.FieldName))
                        row.Add(field.FieldName, field.FieldValueAsText);
                }

                return row;
            }
            catch (Exception ex)
            {
                throw OutboundDeliveryPelneRexException.FailedToConvertRowToAMailMergeSRowFormat(ex);
            }
        }

        /// <summary>
        /// Pairs each attribute with values[index]. If values is shorter than the list, the index
        /// error is wrapped as a row-conversion failure.
        /// </summary>
        private List<ContentData> ToContentDataList(List<IAttribute> attributeList, object[] values)
        {
            try
            {
                List<ContentData> fieldData = [];
                int index = 0;
                foreach (IAttribute attribute in attributeList)
                {
                    string fieldName = attribute.DatabaseColumnName;

                    // The type lookup below uses this replaced name. A column with spaces then
                    // matches only a template attribute whose name has no spaces, and otherwise
                    // stays String.
                    if (Template.ReplaceSpacesInHeader)
                        fieldName = fieldName?.Replace(' ', '_');

                    ColumnDataType fieldType = ColumnDataType.String;
                    if (Template.Attributes.Any(rec => rec.Attribute.DatabaseColumnName == fieldName))
                    {
                        var exportAttribute = Template.Attributes.FirstOrDefault(rec => rec.Attribute.DatabaseColumnName == fieldName);

                        if(exportAttribute != null)
                            fieldType = exportAttribute.Attribute.DataType;
                    }

                    // Each field also gets the table asset names and the channel's own start and
                    // end tags.
                    ContentData data = new(fieldName,
                        fieldType,
                        values[index],
                        _tableAssetsAttributeNames,
                        _mailMergeParams.Channel.StartTag,
                        _mailMergeParams.Channel.EndTag);

                    fieldData.Add(data);

                    index++;
                }

                return fieldData;
            }
            catch(Exception ex)
            {
                throw OutboundDeliveryPelneRexException.FailedToConvertRowToAMailMergeSRowFormat(ex);
            }
        }

        /// <summary>
        /// Walks every template attribute rather than the seed, so the row always has one field per
        /// template attribute.
        /// </summary>
        private List<ContentData> ToContentDataList(Seed seed)
        {
            try
            {
                List<ContentData> fieldData = [];
                foreach (var attribute in Template.Attributes)
                {
                    ColumnDataType fieldType = ColumnDataType.String;
                    string fieldName = attribute.Attribute.DatabaseColumnName;

                    if (Template.ReplaceSpacesInHeader)
                        fieldName = fieldName?.Replace(' ', '_');

                    ContentData data;
                    // An attribute the seed lacks becomes a String field with a null value, so
                    // templates still see the name.
                    if (seed.ContainsAttribute(attribute.Attribute))
                    {
                        object value = seed.GetValue(attribute.Attribute);

                        if (attribute.Attribute != null)
                            fieldType = attribute.Attribute.DataType;

                        data = new(fieldName,
                            fieldType,
                            value,
                            _tableAssetsAttributeNames,
                            _mailMergeParams.Channel.StartTag,
                            _mailMergeParams.Channel.EndTag);
                    }
                    else
                    {
                        data = new(fieldName,
                            fieldType,
                            null,
                            _tableAssetsAttributeNames,
                            _mailMergeParams.Channel.StartTag,
                            _mailMergeParams.Channel.EndTag);
                    }

                    fieldData.Add(data);
                }

                return fieldData;
            }
            catch(Exception ex)
            {
                throw OutboundDeliveryPelneRexException.FailedToConvertRowToAMailMergeSRowFormat(ex);
            }
        }

        /// <summary>
        /// Places values first and assets after them: 3 values and 2 assets give 5 slots, with
        /// assets at indexes 3 and 4. Null assets give a copy of values.
        /// </summary>
        private static object[] CombineData(object[] values, object[] assets)
        {
            try
            {
                int combinedDataLength = values.Length;
                if (assets != null)
                    combinedDataLength +=  assets.Length; 
                
                var combinedData = new object[combinedDataLength];

                for (int i = 0; i < values.Length; i++)
                {
                    combinedData[i] = values[i];
                }

                if (assets != null)
                {
                    for (int i = values.Length; i < combinedDataLength; i++)
                    {
                        combinedData[i] = assets[i - values.Length];
                    }
                }

                return combinedData;
            }
            catch (Exception ex)
            {
                throw OutboundDeliveryPelneRexException.FailedToCombineRowAndAssetData(ex);
            }
        }        

        /// <summary>
        /// Sets the formatting functions whose TargetContentType equals the template tag. With no
        /// match, the row is left as it is.
        /// </summary>
        private static void ReformatRowValues(DataSourceRow row, string contentType, IEnumerable<CustomFormattingFunc> formattingFunctions)
        {
            if (row == null || formattingFunctions == null)
                return;

            var formattingFunctionOfThisContent = formattingFunctions.Where(f => f.TargetContentType == contentType).ToList();

            if (formattingFunctionOfThisContent.Any())
                row.SetReformattingFunctions(formattingFunctionOfThisContent.ToList());
        }

        /// <summary>
        /// Renders each template, collects the asset texts into result slots, and checks that the
        /// remaining content matches across rows.
        /// </summary>
        private object[] GetAssets(MailMergeParameters mailMergeParams, DataSourceRow row)
        {
            try
            {
                object[] results = null;

                // With headers the array has one slot per header. Without them it stays null until
                // a template yields assets, and then takes that template's asset count.
                if (AppendHeaders != null)
                    results = new object[AppendHeaders.Length];

                if (mailMergeParams.Templates == null)
                    throw new OutboundDeliveryPelneRexException("Personalization templates not found");

                // Passed by ref, so the placeholders are numbered 1, 2 and so on across all
                // templates of this row. Each call starts again at 1.
                int rootAssetContentCounter = 1;

                foreach (var template in mailMergeParams.Templates)
                {
                    // Formatting functions are set only while the row reports none, so the first
                    // template tag that has functions decides them for the row.
                    if (!row.IsSetFormattingFunctions)
                    {
                        ReformatRowValues(row, template.Tag, mailMergeParams.FormattingFunctions);
                    }
                    
                    // Renders the template source with the row's fields as text, keyed by field
                    // name.
                    string parsedContent = ContentTemplatingHelper.Parse(template.Source, ToDictionary(row.CachedFields?.OfType<ContentData>().ToList()), null);
                    string cleanedContent = Utils.DecodeNonAsciiCharacters(parsedContent);

                    // An empty render after decoding fails the row and names the template tag.
                    if (string.IsNullOrEmpty(cleanedContent))
                        throw OutboundDeliveryPelneRexException.MailMergeOutputForContentIsEmpty(template.Tag);

                    // Returns asset id to asset text. cleanedContent is replaced by the content
                    // with placeholders in place of the blocks.
                    var assetContents = ParseAssetContents(cleanedContent, ref rootAssetContentCounter, out cleanedContent);

                    if (assetContents != null && assetContents.Any())
                    {
                        // The slot counter restarts for each template, so the assets of a later
                        // template fill the same slots from 0. More assets than header slots
                        // raises an index error.
                        int counter = 0;
                        if (results == null)
                        {
                            results = new object[assetContents.Count];
                        }

                        foreach (var asset in assetContents)
                        {
                            // The asset text gets the same marker replacement as the shared
                            // content.
                            string tmp = asset.Value.Replace("<%%", _startTag).Replace("%%>", _endTag);

                            results[counter] = tmp;                            

                            counter++;
                        }
                    }

                    cleanedContent = cleanedContent.Replace("<%%", _startTag).Replace("%%>", _endTag);

                    // Only the first render stores the content and writes it to FilePathContent.
                    // After that, any template on any row whose content differs throws. If
                    // IsContentExported was set while the content is still empty, the comparison
                    // runs and fails.
                    if (!IsContentExported && string.IsNullOrEmpty(OutboundDeliveryContent))
                    {
                        OutboundDeliveryContent = cleanedContent;
                        _execution.ProcessInstance.OutputWriter.WriteAllText(FilePathContent, cleanedContent);
                        IsContentExported = true;
                    }
                    else if(OutboundDeliveryContent != cleanedContent)
                    {
                        throw OutboundDeliveryPelneRexException.TemplateContentDoesnTMatchThePreviousValue();
                    }
                }

                return results;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Scans for asset blocks and swaps each for an id, innermost first. For "Hi
        /// &lt;![DYNAMIC_ASSET_CONTENT[ X ]]&gt;" the tag is found at 3 with offset 25, and
        /// "]]&gt;" is found at 31. The 31 characters from 3 are replaced by the id, and the result
        /// maps the id to "X" while the output gets rootAssetContent_N in its place.
        /// </summary>
        private Dictionary<string, string> ParseAssetContents(string content, ref int rootAssetId, out string finalOutput)
        {
            try
            {
                finalOutput = content;
                Dictionary<string, string> finalContents = [];
                Stack<AssetPosition> assetTags = new();
                char[] convertedContent = content.ToCharArray();
                string copyOfContent = content;
                Dictionary<string, string> tempContents = [];
                int length = 0;

                if (convertedContent.Length > 0)
                {
                    do
                    {
                        // Only "<![" triggers the tag read. Other text, including a "]]>" seen
                        // while no block is open, is passed over.
                        if (length + 2 < convertedContent.Length && convertedContent[length] == '<' && convertedContent[length + 1] == '!' && convertedContent[length + 2] == '['
                            )
                        {
                            StringBuilder text = new(128);
                            // Reads as many characters as the dynamic begin tag is long. The table
                            // begin tag is shorter, so what was read is cut back to it when it
                            // starts with it. Near the end of the content fewer characters may be
                            // read, and then the dynamic tag cannot match.
                            for (int i = 0; i < DynamicAssetBeginTag.Length; i++)
                            {
                                if (i + length < convertedContent.Length)
                                    text.Append(convertedContent[i + length]);
                            }
                            if (text.ToString().StartsWith(TableAssetBeginTag, StringComparison.Ordinal))
                                text.Length = TableAssetBeginTag.Length;

                            AssetPosition tag = new();
                            string result = text.ToString().Trim();
                            // Records where the block starts and how long its tag is, for cutting
                            // it out when its "]]>" comes.
                            if (DynamicAssetBeginTag.Equals(result) || TableAssetBeginTag.Equals(result))
                            {
                                tag.AssetType = DynamicAssetBeginTag.Equals(result) ? "DynamicAsset" : "TableAsset";
                                tag.Position = length;
                                tag.ContentOffset = result.Length;
                                assetTags.Push(tag);
                                // Skips past the begin tag. The extra +1 at the bottom of the loop
                                // lands just after the tag.
                                length += text.Length - 1;
                            }
                        }
                        else if (assetTags.Count > 0 && length + 2 < convertedContent.Length && convertedContent[length] == ']' && convertedContent[length + 1] == ']' &&
                                 convertedContent[length + 2] == '>')
                        {
                            // The stack pairs this end with the most recent open tag, so inner
                            // blocks close before outer ones.
                            AssetPosition asset = assetTags.Pop();
                            int start = asset.Position;
                            StringBuilder assetRawContent = new(256);
                            // Keeps the begin tag, the inner text trimmed of whitespace, and "]]>"
                            // as the asset's raw text.
                            assetRawContent.Append(copyOfContent.Substring(start, asset.ContentOffset));

                            int startOfTheContent = start + asset.ContentOffset;
                            assetRawContent.Append(copyOfContent.Substring(startOfTheContent, length - (startOfTheContent)).Trim().Trim('\r', '\n'));
                            assetRawContent.Append(copyOfContent.Substring(length, AssetEndTag.Length));

                            string assetRawContentString = assetRawContent.ToString();
                            // The id comes from the asset type and the SHA-512 of the raw text, so
                            // identical blocks share one id, and only the first is stored.
                            string assetId = _mailMergeParams.ReformatAttributeNameWithTag(asset.AssetType + '_' + CalculateMailMergeOutputHash(assetRawContentString).ToUpper());

                            if (!tempContents.ContainsKey(assetId))
                                tempContents.Add(assetId, assetRawContentString);

                            // Replaces the whole block, tags included, with its id. An outer block
                            // that closes later therefore holds the inner id rather than its text.
                            copyOfContent = copyOfContent.Remove(start, (length - start + AssetEndTag.Length));
                            copyOfContent = copyOfContent.Insert(start, assetId);
                            // After the +1 below, scanning restarts at the inserted id. The char
                            // array is rebuilt because the content has changed length.
                            length = start - 1;

                            convertedContent = copyOfContent.ToCharArray();
                        }

                        length += 1;

                    } while (length < convertedContent.Length);
                }

                // Top-level ids are the ones still present in the content. Ids of nested blocks
                // were removed along with their outer block.
                finalOutput = copyOfContent;
                List<string> assets = tempContents.Keys.ToList();
                List<string> nestedAssets = [];
                foreach (string key in assets)
                {
                    if (copyOfContent.Contains(key))
                        nestedAssets.Add(key);
                }

                foreach (string key in nestedAssets)
                {
                    assets.Remove(key);
                    string content_ = tempContents[key];
                    tempContents.Remove(key);
                    foreach (string assetId in tempContents.Keys.ToList())
                    {
                        if (tempContents[assetId].Contains(key))
                            tempContents[assetId] = content_;
                    }

                    // Expands the ids nested inside this top-level asset and strips the tags.
                    // ReConstructAssets removes the ids it expands from tempContents, and that
                    // removal holds for the later top-level assets too.
                    string constructedContent = ReConstructAssets(content_, tempContents);

                    // Swaps the hash id in the output for a numbered placeholder. The returned
                    // dictionary keeps the hash id as key and the expanded text as value.
                    string assetTag = _mailMergeParams.ReformatAttributeNameWithTag($"rootAssetContent_{rootAssetId++}");
                    finalOutput = finalOutput.Replace(key, assetTag);
                    finalContents.Add(key, constructedContent);
                }

                return finalContents;
            }
            catch (Exception ex)
            {
                throw OutboundDeliveryPelneRexException.FailedToParseAssetContentOnAGivenRow(ex);
            }
        }

        /// <summary>
        /// Recursively replaces each asset id found in content with that asset's expanded text,
        /// then removes every begin and end tag.
        /// </summary>
        private string ReConstructAssets(string content, Dictionary<string, string> assets)
        {
            try
            {
                List<string> assetsToPurge = assets.Keys.ToList();
                List<string> nestedAssets = [];
                foreach (string key in assetsToPurge)
                {
                    if (content.Contains(key))
                        nestedAssets.Add(key);
                }

                // Each id is removed from the dictionary before its recursive expansion, so deeper
                // levels no longer look for it.
                foreach (string key in nestedAssets)
                {
                    assetsToPurge.Remove(key);
                    string content_ = assets[key];
                    assets.Remove(key);
                    foreach (string assetId in assets.Keys.ToList())
                    {
                        if (assets[assetId].Contains(key))
                            assets[assetId] = content_;
                    }

                    content = content.Replace(key, ReConstructAssets(content_, assets));
                }

                // Replace removes tags everywhere, including tags left inside expanded nested
                // assets, so only the plain inner text remains.
                content = content.Trim().Replace(DynamicAssetBeginTag, string.Empty);
                content = content.Trim().Replace(TableAssetBeginTag, string.Empty);
                content = content.Trim().Replace(AssetEndTag, string.Empty);

                return content;
            }
            catch (Exception ex)
            {
                throw OutboundDeliveryPelneRexException.FailedToReConstructAssetContentOnAGivenRow(ex);
            }
        }

        /// <summary>
        /// Lists the template's attributes in template order, and the positional value matching
        /// depends on that order. A null template or attribute list gives an empty list.
        /// </summary>
        private List<IAttribute> GetAttributes()
        {
            List<IAttribute> attributeList = [];

            if (Template?.Attributes != null)
            {
                foreach (var attribute in Template.Attributes)
                {
                    attributeList.Add(attribute.Attribute);
                }
            }

            return attributeList;
        }

        /// <summary>
        /// Hashes the asset's raw text with SHA-512 for its id, and wraps any failure in a
        /// hash-calculation exception.
        /// </summary>
        private static string CalculateMailMergeOutputHash(string input)
        {
            try
            {
                return CryptoExtensions.GenerateSha512Hash(input);
            }
            catch (Exception ex)
            {
                throw OutboundDeliveryPelneRexException.FailedToCalculateMailMergeContentHashcode(ex);
            }
        }
    }
}
