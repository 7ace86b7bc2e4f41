/*
 * Builds and sends contact data to the remote platform through the API provider. It also lists a
 * database entity's usable fields, creates seed lists, and gathers template preview parameters. A
 * batch upload starts with GetBatchImportName. GetBatchImportDefinition then writes a JSON
 * definition beside the exported file and opens it for sending. UploadContactsTest uploads that
 * stream, waits on the import, stores the import id on the action instance and only then calls
 * CreateFileImportFilter, which throws without stored ids. CreateCampaignTrigger builds one
 * trigger object per CSV row, renders optional templates and can dump each step to disk through
 * TryLogPersonalizeContent.
 */
using Fluid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using PelneRex.Plugins;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts;
using PelneRex.Resonance.ChannelPlugins.Marigold.Csv;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Dynamic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Text;

namespace PelneRex.Resonance.ChannelPlugins.Marigold
{
    /// <summary>
    /// Provdes helper methods for the Marigold plugin.
    /// </summary>
    public static partial class MarigoldHelper
    {
        #region Data Fields

        /// <summary>
        /// Retrieves the data fields availavble for a Marigold database entity.
        /// </summary>
        /// <param name="provider">The API provider.</param>
        /// <param name="args">The encoded generic data.</param>
        /// <param name="includeReserveDataFields">Include reserve data fields like Email Address etc.</param>
        /// <returns>An array of data fields.</returns>
        public static DatabaseEntityFieldInfo[] GetDatabaseFields(this MarigoldApiProvider provider, string args, bool includeReserveDataFields = false)
        {
            // A blank or whitespace-only entity name is rejected before any API call is made.
            if (string.IsNullOrWhiteSpace(args))
            {
                throw new MarigoldUserException("A required database entity is missing. Please provide a valid one.");
            }
            var list = new List<DatabaseEntityFieldInfo>();
            // A null result from the provider yields an empty array rather than an exception.
            var fields = provider.GetDatabaseEntityFields(args);
            if (fields == null)
            {
                return list.ToArray();
            }
            var reservedFields = new List<string>();
            // Reserved and excluded names are only collected when they are to be filtered out.
            // With includeReserveDataFields true the list stays empty, so every field passes the
            // check below.
            if (includeReserveDataFields == false)
            {
                reservedFields.AddRange(GetReservedFieldNames());
                reservedFields.AddRange(GetExcludedDataFields());
            }
            foreach (var dataField in fields)
            {
                // Matching ignores case, so a field whose ColumnName is "EMAIL" is dropped when a
                // reserved entry is "email". Each field scans the whole reserved list.
                bool found = reservedFields.Where(rf => string.Equals(dataField.ColumnName, rf, StringComparison.InvariantCultureIgnoreCase)).Any();
                if (!found)
                {
                    // The field's ColumnName becomes InternalDataFieldName, and its DisplayName
                    // fills both ColumnName and Name. Callers reading ColumnName therefore get the
                    // display text, not the internal column.
                    list.Add(new DatabaseEntityFieldInfo
                    {
                        InternalDataFieldName = dataField.ColumnName,
                        ColumnName = dataField.DisplayName,
                        PropertyId = dataField.PropId,
                        Ordinal = dataField.DisplaySequence,
                        Name = dataField.DisplayName
                    });
                }
            }
            return list.ToArray();
        }
        #endregion

        #region Batch Import
        /// <summary>
        /// Gets the name of the batch import.
        /// </summary>
        /// <param name="channel">The channel.</param>
        /// <param name="isTest">if set to <c>true</c> [is test].</param>
        /// <param name="isWorkflowEnabled">if set to <c>true</c> [is workflow enabled].</param>
        /// <param name="isSeeds">if set to <c>true</c> [is seeds].</param>
        /// <param name="nameSuffix">The batch import name suffix.</param>
        /// <returns>A batch import name.</returns>
        public static string GetBatchImportName(this IChannelMarigold channel, bool isTest, bool isWorkflowEnabled = false, bool isSeeds = false, bool ensureUnique = false, string nameSuffix = "")
        {
            // Only one prefix is chosen, in the order seeds, workflow, test, default. isTest true
            // with isWorkflowEnabled true gives the QL prefix, and isSeeds overrides both.
            string importName = "NORTALIA Batch Import";
            if (isSeeds)
            {
                importName = "NORTALIA Seeds Batch Import";
            }
            else if (isWorkflowEnabled)
            {
                importName = "NORTALIA QL Batch Import";
            }
            else if (isTest)
            {
                importName = "NORTALIA TEST Batch Import";
            }
            // Without a suffix, the first 8 characters of the channel id are used, which requires
            // an id at least that long. A channel id "a1b2c3d4-..." with isTest gives "<test
            // prefix> - a1b2c3d4".
            nameSuffix = string.IsNullOrEmpty(nameSuffix) ? channel.GetChannelId().Substring(startIndex: 0, length: 8) : nameSuffix;
            string uniqueString = string.Empty;
            if (ensureUnique)
            {
                // The "N" format gives 32 hex digits with no hyphens, followed by an underscore,
                // e.g. "NORTALIA TEST Batch Import - 3f2a…e1_export".
                uniqueString = Guid.NewGuid().ToString("N") + '_';
            }
            // The unique part sits between the separator and the suffix, so two calls with
            // ensureUnique false and the same inputs return identical names.
            return importName + " - " + uniqueString + nameSuffix;
        }

        /// <summary>
        /// Gets the batch import definition stream.
        /// </summary>
        /// <param name="channel">The channel.</param>
        /// <param name="folderId">The folder id.</param>
        /// <param name="importName">The import name.</param>
        /// <param name="sourceFile">The path to the file.</param>
        /// <param name="fileLength">The length of the file.</param>
        /// <returns>
        /// A stream for use as a send stream.
        /// </returns>
        [Localizable(false)]
        private static System.IO.Stream GetBatchImportDefinition(
            IChannelMarigold channel,
            long folderId,
            string importName,
            string sourceFile,
            out long fileLength,
            string batchImportTypeId = "FILE",
            string batchImportEncoding = "UTF8")
        {
            // The out parameter is assigned up front as the language requires, then overwritten
            // with the real length once the file is inspected.
            fileLength = 0;

            // FileInfo.Length below throws FileNotFoundException if the exported file does not
            // exist, before any JSON file is created.
            var sourceFileInfo = new System.IO.FileInfo(sourceFile);
            var sourceFileName = sourceFileInfo.Name;
            // The JSON definition is written beside the source file. A source name containing
            // ".txt" has it replaced by ".json"; any other name gets ".json" appended.
            var jsonFileName = sourceFileName.Contains(".txt") ? sourceFileName.Replace(".txt", ".json") : sourceFileName + ".json";
            // Swapping the name inside the full path keeps the JSON file in the source file's
            // folder, e.g. "C:\exp\run.txt" becomes "C:\exp\run.json".
            var jsonFilePath = sourceFile.Replace(sourceFileName, jsonFileName);

            int batchImportCsvFileSize = 0;

            // The reported length is the size of the raw source file, not of the JSON definition
            // that is returned.
            fileLength = sourceFileInfo.Length;

            // Each priority maps to a fixed number that is written as "task_priority". Normal
            // gives 700, and any enum value not listed leaves it at 0.
            switch (channel.DataImportPriority)
            {
                case DataImportPriority.Low:
                    batchImportCsvFileSize = 300;
                    break;
                case DataImportPriority.Normal:
                    batchImportCsvFileSize = 700;
                    break;
                case DataImportPriority.High:
                    batchImportCsvFileSize = 800;
                    break;
                case DataImportPriority.Urgent:
                    batchImportCsvFileSize = 1000;
                    break;
            }

            // CreateText overwrites an existing JSON file of the same name, and disposing both
            // writers closes the file before it is reopened below.
            using (var sw = System.IO.File.CreateText(jsonFilePath))
            using (var jsonWriter = new JsonTextWriter(sw))
            {
                jsonWriter.WriteStartObject();
                jsonWriter.WritePropertyName("cust_id");
                // The customer id and property map id come from the channel's current selections,
                // which must be set before a definition can be written.
                jsonWriter.WriteValue(channel.SelectedDataMap.CustomerId);
                jsonWriter.WritePropertyName("prop_map_id");
                jsonWriter.WriteValue(channel.SelectedPropertyMapInfo.PropertyMapId);
                jsonWriter.WritePropertyName("import_file");
                jsonWriter.WriteValue(sourceFileName);
                jsonWriter.WritePropertyName("file");
                // The whole source file is read into memory and embedded as Base64, which grows it
                // by about a third: a 3 MB export becomes a 4 MB string inside the JSON.
                byte[] fileText = System.IO.File.ReadAllBytes(sourceFile);
                jsonWriter.WriteValue(Convert.ToBase64String(fileText));
                jsonWriter.WritePropertyName("type_id");
                jsonWriter.WriteValue(batchImportTypeId);
                jsonWriter.WritePropertyName("encoding");
                jsonWriter.WriteValue(batchImportEncoding);
                jsonWriter.WritePropertyName("task_priority");
                // Despite its variable name, this value is the priority number chosen in the
                // switch above.
                jsonWriter.WriteValue(batchImportCsvFileSize);
                jsonWriter.WritePropertyName("Obj");
                jsonWriter.WriteStartObject();
                jsonWriter.WritePropertyName("display_name");
                jsonWriter.WriteValue(importName);
                jsonWriter.WritePropertyName("parent_obj_id");
                jsonWriter.WriteValue(folderId);
                jsonWriter.WriteEndObject();
                jsonWriter.WriteEndObject();
                sw.Flush();
            }

            // The JSON file is reopened for the caller, who owns the stream and must dispose it.
            // UploadContactsTest does so with a using declaration.
            return System.IO.File.Open(jsonFilePath, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
        }

        /// <summary>
        /// Uploads the test contacts.
        /// </summary>
        /// <param name="actionInstance">The action instance.</param>
        /// <param name="isTest">if this is for a test</param>
        /// <param name="exportedFile">The exported file.</param>
        /// <returns>The batch import report.</returns>
        public static BatchImportReport UploadContactsTest(this ActionInstanceMarigold actionInstance, bool isTest, bool isOpsWorkflowEnabled, bool ensureUniqueBatchImportName, string exportedFile, out long? audienceFilterId, string batchImportTypeId = "FILE", string batchImportEncoding = "UTF8")
        {
            // The filter id stays null if anything below throws before the filter is created.
            audienceFilterId = null;

            var fileInfo = new System.IO.FileInfo(exportedFile);
            // Only the text before the first dot becomes the name suffix: "contacts.part1.txt"
            // gives "contacts". Empty entries are removed, so a leading dot is skipped, and a name
            // made only of dots leaves no entry for First.
            var fileNameArray = fileInfo.Name.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            var fileName = fileNameArray.First();
            // The cast assumes the action's process action is a channel execution whose channel
            // implements IChannelMarigold. Anything else throws InvalidCastException.
            var channel = (IChannelMarigold)((ActionChannelExecution)actionInstance.ProcessAction).Channel;
            // The workflow flag passed in is used as the import name's workflow flag, so it can
            // override the test prefix.
            var importName = GetBatchImportName(channel, isTest, isOpsWorkflowEnabled, ensureUnique: ensureUniqueBatchImportName, nameSuffix: fileName);

            // The folder id is resolved from the channel's selected batch-import folder. The same
            // folder later parents a multipart filter.
            using var importDefinitionStream = GetBatchImportDefinition(
                channel,
                actionInstance.ApiProviderInstance.GetFolderId(channel.SelectedBatchImportFolderInfo),
                importName,
                exportedFile,
                out long fileLength,
                batchImportTypeId: batchImportTypeId,
                batchImportEncoding: batchImportEncoding);
            // The definition stream is sent as is. The using declaration above closes it when the
            // method returns.
            var report = actionInstance.ApiProviderInstance.UploadContacts(importDefinitionStream, 0, false);

            // A null report means no import id exists to monitor or filter on, so the method stops
            // with an exception.
            if (report == null)
            {
                throw MarigoldPelneRexException.BatchImportResultNotFound();
            }

            // Monitoring reuses fileLength as an out variable, so the value set by
            // GetBatchImportDefinition is replaced here. The elapsed time is not used further.
            MonitorBatchImport(actionInstance, new List<long> { report.ImportId }, out fileLength, out var elapsed);
            // ImportIds must hold the new id before CreateFileImportFilter runs, because that
            // method throws on a null or empty list.
            actionInstance.ImportIds = new List<long> { report.ImportId };
            // The filter id becomes the out value only after the upload, the monitoring and the
            // filter creation have all succeeded.
            audienceFilterId = actionInstance.CreateFileImportFilter();
            return report;
        }

        /// <summary>
        /// Create and return Filter ID for a successful Marigold Batch Import (s)
        /// </summary>
        /// <param name="actionInstance">The action instance</param>
        /// <returns>The filter id.</returns>
        public static long CreateFileImportFilter(this ActionInstanceMarigold actionInstance)
        {
            long filterId;

            // Both a null and an empty id list are rejected, so the branches below always have at
            // least one id.
            if (actionInstance.ImportIds == null || !actionInstance.ImportIds.Any())
            {
                throw new MarigoldPelneRexException("Import filter requires at least one valid import id");
            }

            // This cast targets the concrete ChannelMarigold type, which is narrower than the
            // interface cast used in UploadContactsTest.
            var channel = (ChannelMarigold)((ActionChannelExecution)actionInstance.ProcessAction).Channel;

            // With exactly one import, no filter is created: an existing audience filter is looked
            // up by the action's BatchImportName and its id is returned.
            if (actionInstance.ImportIds.Count == 1)
            {
                // The lookup uses the stored batch import name rather than the import id, so
                // BatchImportName must match the name the filter was saved under.
                var importFilter = actionInstance.ApiProviderInstance.GetAudienceFilter(actionInstance.BatchImportName);
                if (importFilter == null)
                {
                    throw new MarigoldPelneRexException($"Batch Import filter '{actionInstance.BatchImportName}' not found ");
                }
                filterId = importFilter.FilterId;
                actionInstance.LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.FilterCreatedWithArgs, filterId), true);
                return filterId;
            }

            // create a multipart filter combining the batch imports
            var fileImportFilters = new JArray();
            // The name gets a time-and-GUID suffix, so repeated runs of the same execution do not
            // reuse a display name.
            var uniqueFilterName = CreateMarigoldObjectName(actionInstance.ChannelExecutionID, "NORTALIA_FILE_IMPORT_FILTER");
            // The outer filter is a MULTIPART filter whose single "operator" parameter is "OR". A
            // contact matches if it came from any of the listed imports.
            var targetFilterJson = new JObject
            {
                ["cust_id"] = channel.SelectedDataMap.CustomerId,
                ["entity_id"] = channel.SelectedDataMap.EntityId,
                ["type"] = "MULTIPART",
                ["status_id"] = "NEW",
                ["filterParams"] = new JArray
                {
                    new JObject
                    {
                        ["param_id"] = 1,
                        ["param_name"] = "operator",
                        ["string_val"] = "OR"
                    }
                },
                ["filterParts"] = fileImportFilters,
                ["obj"] = new JObject()
                {
                    ["display_name"] = uniqueFilterName,
                    ["parent_obj_id"] = actionInstance.ApiProviderInstance.GetFolderId(channel.SelectedBatchImportFolderInfo)
                }
            };

            // Each import id gets its own FILE_IMPORT child. Ids {11, 12} produce two filterParts
            // entries whose "import_id" parameters are 11 and 12, combined by OR.
            foreach (var importId in actionInstance.ImportIds)
            {
                var fileImportFilter = new JObject
                {
                    ["cust_id"] = channel.SelectedDataMap.CustomerId,
                    ["entity_id"] = channel.SelectedDataMap.EntityId,
                    ["type"] = "FILE_IMPORT",
                    ["status_id"] = "NEW",
                    ["filterParams"] = new JArray
                    {
                        new JObject
                        {
                            ["param_id"] = 1,
                            ["param_name"] = "import_id",
                            ["integer_val"] = importId
                        }
                    },
                };
                // Each child is wrapped under a "childFilter" key before being added to the parts
                // array.
                fileImportFilters.Add(new JObject { ["childFilter"] = fileImportFilter });
            }

            // call API
            var objectJson = targetFilterJson.ToString();
            // The API returns raw text. A null, empty or whitespace response is treated as a
            // failed creation.
            var result = actionInstance.ApiProviderInstance.CreateFilter(objectJson);
            //check result
            if (string.IsNullOrWhiteSpace(result))
            {
                throw MarigoldPelneRexException.FailedToCreateFilterWithArgs(uniqueFilterName);
            }

            // JObject.Parse throws a JsonReaderException if the response is not a JSON object, so
            // only a missing "filter_id" reaches the explicit check.
            var json = JObject.Parse(result);
            if (json?["filter_id"] == null)
            {
                throw MarigoldPelneRexException.FailedToCreateFilterWithArgs(uniqueFilterName);
            }

            // Value<long> converts the token, so a numeric or numeric-string "filter_id" such as
            // "987" yields 987.
            filterId = json["filter_id"].Value<long>();
            actionInstance.LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.FilterCreatedWithArgs, filterId), true);

            return filterId;
        }

        public static string CreateMarigoldObjectName(int channelExecutionId, string prefix)
        {
            // Local time to the second plus 8 GUID characters, e.g.
            // "NORTALIA_FILE_IMPORT_FILTER_42_20250101120000_1a2b3c4d", keeps names from colliding
            // within one execution.
            return $"{prefix}_{channelExecutionId}_{DateTime.Now:yyyyMMddHHmmss}_{Guid.NewGuid().ToString().Substring(0, 8)}";
        }
        #endregion

        #region Interactions
        /// <summary>
        /// Creates the campaign trigger.
        /// </summary>
        /// <param name="channel">The channel.</param>
        /// <param name="templates">Personalization templates</param>
        /// <param name="fileGenerator">The CSV file generator.</param>
        /// <param name="rows">The CSV rows.</param>
        /// <returns>An array of trigger objects.</returns>
        [Localizable(false)]
        public static JObject[] CreateCampaignTrigger(this IChannelMarigold channel, List<PersonalizeContentTemplate> templates, CsvFileGenerator fileGenerator, CsvDataRow[] rows)
        {
            var campaignTriggers = new List<JObject>();
            // A missing generator, null headers or null rows, and empty headers or rows each
            // return an empty array rather than throwing.
            if (fileGenerator == null)
            {
                return campaignTriggers.ToArray();
            }

            string[] headers = fileGenerator.Headers;
            if (headers == null || rows == null)
            {
                return campaignTriggers.ToArray();
            }

            if (!headers.Any() || !rows.Any())
            {
                return campaignTriggers.ToArray();
            }

            // The mapping from CSV headers to original field names is read once and reused for
            // every row.
            var dataFieldNames = fileGenerator.DataFieldNames;
            foreach (var row in rows)
            {
                // The header list and the data bag are created per row, so each trigger lists only
                // the fields that row actually supplied.
                var columnHeaders = new List<string>();
                // The templating bag keeps every header, including empty values, so templates can
                // test for blanks that are left out of the recipient data.
                var templatingData = new Dictionary<string, object>();
                var parameters = new JArray();

                // Create parameter
                var parameterItems = new JObject();
                var recipientInfo = new JObject();
                var recipientFieldNames = new List<string>();
                foreach (string header in headers)
                {
                    // TryAdd keeps the first value for a repeated header name, where the recipient
                    // data below keeps the last.
                    templatingData.TryAdd(header, row.GetDataFieldValueAsObject(header));

                    // Empty string values are skipped for the recipient record only. For example,
                    // with headers Email and First and First empty, only the Email field is sent.
                    var value = row.GetDataFieldValue(header);
                    if (string.IsNullOrEmpty(value))
                    {
                        continue;
                    }

                    // A header mapped to "EMAIL_ADDR" is stored under that name. An unmapped
                    // header keeps its own name as the column key.
                    var recipientFieldName = ResolveRecipientFieldName(header, dataFieldNames);
                    recipientInfo[recipientFieldName] = value;
                    recipientFieldNames.Add(recipientFieldName);
                }

                // Extended properties are added only for keys no header already used, so CSV
                // values take precedence in templates.
                foreach (var extendedProperty in row.ExtendedProperties.Where(extendedProperty => !templatingData.ContainsKey(extendedProperty.Key)))
                {
                    templatingData.Add(extendedProperty.Key, extendedProperty.Value);
                }

                // columnHeaders starts empty for each row, so this copies exactly the recipient
                // fields that had a value into "_applyToFields".
                if (!columnHeaders.Any())
                {
                    columnHeaders.AddRange(recipientFieldNames);
                }

                // The data block holds a one-element array, so each trigger carries a single
                // recipient record keyed by the entity's table name.
                parameters.Add(recipientInfo);

                // Create trigger
                parameterItems["_data"] = new JObject()
                {
                    [channel.SelectedDatabaseEntity.TableName] = parameters
                };

                // The import options target the same table, update existing records, and insert
                // nulls only for the fields listed in "_applyToFields".
                parameterItems["_importOptions"] = new JArray
                {
                    new JObject
                    {
                        ["_table"] = channel.SelectedDatabaseEntity.TableName,
                        ["_doNotUpdateExisting"] = false,
                        ["_fieldOptions"] = new JArray
                        {
                            new JObject
                            {
                                ["_applyToFields"] = new JArray(columnHeaders),
                                ["_insertNull"] = true,
                                ["_preservedata"] = false
                            }
                        }
                    }
                };

                // The response payload flag is set to false for every trigger.
                parameterItems["_responsePayload"] = false;

                // Override campaign metadata if the personalization feature is enabled
                if (templates?.Any() != true)
                {
                    campaignTriggers.Add(parameterItems);
                }
                else
                {
                    // _campaignMetadata with personalized content
                    parameterItems["_campaignMetadata"] = new JObject();
                    foreach (var template in templates)
                    {
                        // trim the tag and the ending .tpl to seek the field map name that was used to store the content
                        var personalizeFieldMapName = template.Tag.Replace(".tpl", string.Empty);
                        // This first log call passes empty content, so its file name has no
                        // content suffix.
                        TryLogPersonalizeContent(personalizeFieldMapName, string.Empty, template.Source, templatingData, parameterItems.ToString());

                        // process the content
                        var content = ContentTemplatingHelper.Parse(template.Source, templatingData);

                        // get the original field key that was used to store in Marigold's platform
                        GetPersonalizeCampaignMeta(personalizeFieldMapName, out string campaignFieldKey);

                        // replace the original template source by the processed content on the same container
                        parameterItems["_campaignMetadata"][campaignFieldKey] = content;

                        // After rendering, a non-empty result writes a second file with the
                        // "_with_content" suffix. An empty rendering reuses the first file name
                        // and overwrites it.
                        TryLogPersonalizeContent(personalizeFieldMapName, content, template.Source, templatingData, parameterItems.ToString());
                    }

                    // Every template writes into the same "_campaignMetadata" object, so two
                    // templates that resolve to the same key leave only the later rendered
                    // content.
                    campaignTriggers.Add(parameterItems);
                }
            }

            return campaignTriggers.ToArray();
        }

        /// <summary>
        /// Resolves the Marigold target-entity column name for a CSV header. When a mapping to
        /// the original data field name is present, that name is returned; otherwise the header
        /// itself is returned.
        /// </summary>
        internal static string ResolveRecipientFieldName(string header, IReadOnlyDictionary<string, string> dataFieldNames)
        {
            // A mapping whose value is null, empty or whitespace is ignored, and the header is
            // returned unchanged. A null dictionary also returns the header.
            if (dataFieldNames != null && dataFieldNames.TryGetValue(header, out var original) && !string.IsNullOrWhiteSpace(original))
            {
                return original;
            }
            return header;
        }

        private static void TryLogPersonalizeContent(string name, string content, string template, Dictionary<string, object> parameters, string campaignTriggerJson)
        {
            try
            {
                // Dumping is opt-in: only the exact process-level value "1" enables it, and any
                // other value returns at once.
                if (Environment.GetEnvironmentVariable("NORTALIA_MARIGOLD_LPC_ENABLED", EnvironmentVariableTarget.Process) != "1")
                {
                    return;
                }

                // The dump lists the template, the rendered content when present, every templating
                // parameter as key=value, and the trigger JSON, in that order.
                var info = new StringBuilder(128);
                info.AppendFormat("TEMPLATE: {0}", template).AppendLine();

                var suffix = string.Empty;
                if (!string.IsNullOrWhiteSpace(content))
                {
                    suffix = "_with_content";
                    info.AppendFormat("CONTENT: {0}", content).AppendLine();
                }

                info.AppendLine("PARAMETERS:");
                foreach (var kvp in parameters)
                {
                    info.AppendFormat("{0}={1}", kvp.Key, kvp.Value).AppendLine();
                }

                info.AppendFormat("TRIGGER:{0}", campaignTriggerJson);

                // Nothing is written unless the target folder variable is set and the folder
                // already exists. The folder is never created here.
                var lpcFolder = Environment.GetEnvironmentVariable("NORTALIA_MARIGOLD_LPC_PATH", EnvironmentVariableTarget.Process);
                if (string.IsNullOrWhiteSpace(lpcFolder) || !System.IO.Directory.Exists(lpcFolder))
                {
                    return;
                }

                // Files are named per template, so the same template rendered for later rows
                // overwrites the files from earlier rows. Any exception in this method is
                // swallowed, so dumping never stops trigger creation.
                System.IO.File.WriteAllText(System.IO.Path.Combine(lpcFolder, name + suffix + ".txt"), info.ToString());
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Seeds

        /// <summary>
        /// creates seeds
        /// </summary>
        /// <param name="provider">The API provider.</param>
        /// <param name="clientId">The client id.</param>
        /// <param name="channelExecutionId">The channel execution id.</param>
        /// <param name="isTest">if this is for a test</param>
        /// <param name="seedListId">The seed list id.</param>
        /// <param name="seedName">The seed list name.</param>
        [Localizable(false)]
        private static void CreateSeeds(this MarigoldApiProvider provider, Guid clientId, int channelExecutionId, out long? seedListId, out string seedName, bool isTest = false)
        {
            // Both outputs are cleared first, so a null return from seed creation leaves
            // seedListId null for the caller to check.
            seedListId = null;
            seedName = null;
            try
            {
                // The name combines an optional TEST_ marker, the execution id, the first 10
                // uppercase hex digits of the client id and the channel id. Execution 42 in test
                // mode gives "<seed prefix>_TEST_42_<10 hex>_<channel id>".
                seedName = $"NORTALIA_SEEDS_CID_{(isTest ? "TEST_" : String.Empty)}{channelExecutionId}_{clientId.ToString("N").ToUpper().Substring(startIndex: 0, length: 10)}_{provider.Channel.GetChannelId()}";

                // check if seed already exists
                var seedItem = provider.GetObjectItemName(seedName).FirstOrDefault();
                // An existing object with the same name is reused by its reference id, so repeated
                // calls for one execution and client create no duplicate seed lists.
                if (seedItem != null)
                {
                    seedListId = seedItem.ReferenceId;
                    return;
                }
                else
                {
                    // A new seed list is created for the channel's selected table with status
                    // READY and the single tag "Interaction".
                    var json = new JObject
                    {
                        ["name"] = seedName,
                        ["table"] = provider.Channel.SelectedDatabaseEntity.TableName,
                        ["status"] = "READY",
                        ["tags"] = new JArray("Interaction"),
                    };

                    var campaignSeed = provider.CreateSeedLists(json.ToString());
                    // A null creation result returns quietly with seedListId null, while seedName
                    // stays set to the name that was tried.
                    if (campaignSeed == null)
                    {
                        return;
                    }

                    // The id of the newly created list becomes the out value.
                    seedListId = campaignSeed.Id;
                }
            }
            catch (RetryableHttpClientPelneRexException ex)
            {
                // Only retryable HTTP failures are logged here before being rethrown through
                // ReThrowError. Other exceptions propagate unlogged.
                LoggerHelper.HandleException(ex, "Business Error");
                throw ReThrowError(ex);
            }
        }

        /// <summary>
        /// Get List of Target Previewparameters for Field Mapping
        /// </summary>
        /// <param name="template">The email template.</param>
        /// <returns>The preview parameters.</returns>
        public static List<PreviewParameter> GetPreviewParametersForFieldMapping(EmailTemplate template)
        {
            try
            {
                // Parameters from the subject, HTML body and text body accumulate into this one
                // list through CombinePreviewParameters.
                List<PreviewParameter> parameters = new();

                // The subject contributes whenever it is present, regardless of the content mode.
                if (template.Subject != null)
                {
                    Resonance.Process.Interactions.Offers.HTMLContent.CombinePreviewParameters(parameters, template.Subject.GetPreviewParameters());
                }

                if (template.HTMLContent != null)
                {
                   // The HTML body counts only in MultiPart or HTMLOnly mode, so a TextOnly
                   // template ignores its HTML content even when it has some.
                   if (template.ContentMode == MultiPartMode.MultiPart || template.ContentMode == MultiPartMode.HTMLOnly)
                    {
                        Resonance.Process.Interactions.Offers.HTMLContent.CombinePreviewParameters(parameters, template.HTMLContent.GetPreviewParameters());
                    }
                }

                if (template.TextContent != null)
                {
                    // The text body counts only in MultiPart or TextOnly mode, mirroring the HTML
                    // rule.
                    if (template.ContentMode == MultiPartMode.MultiPart || template.ContentMode == MultiPartMode.TextOnly)
                    {
                        Resonance.Process.Interactions.Offers.HTMLContent.CombinePreviewParameters(parameters, template.TextContent.GetPreviewParameters());
                    }
                }

                return parameters;
            }
            catch (Exception ex)
            {
                // Any failure, including a null template, is logged and rethrown with its original
                // stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion
    }
}
