/*
 * Syncs a channel's suppression list with the opt-out and opt-in keywords recorded for each phone
 * number, and also supplies file, naming, value-formatting and email-check helpers.
 * UpdateGlobalSuppression first reduces the user numbers to distinct values. For each number it
 * reads the suppression activity rows, from either the document database or the relational table,
 * and finds the latest activity for each sending number. A user is marked unsubscribed or
 * subscribed only when every sending number agrees. Those two in-memory tables then drive the
 * writes: StateImportData imports and document pulls in document mode, and batched INSERT and
 * DELETE statements in relational mode. DownloadDayFile relies on GetBulkExportDirectory to build
 * and create the per-channel folder before it writes the decompressed file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Planning;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.Interactions.Channels.Twilio;

public static partial class TwilioHelper
{
    /// <summary>
    /// Each userPhoneNumbersInfo entry holds the phone number at index 0; in document mode index 1
    /// is parsed with Convert.ToInt32 and passed to StateImportData.Add. A user's state changes
    /// only when the latest activity for every entry in twilioPhoneNumbers agrees. If
    /// twilioPhoneNumbers is empty, both counters stay 0, which equals Count, so the unsubscribed
    /// branch is always chosen and the outcome depends only on whether any stop-keyword row exists.
    /// </summary>
    public static void UpdateGlobalSuppression(
        this ChannelTwilio channel,
        DatabaseAdapterObjects databaseObjects,
        List<ChannelExecution> activeFulfillmentActivities,
        List<string[]> userPhoneNumbersInfo,
        List<string> twilioPhoneNumbers,
        string suppressionTable,
        ConnectionStrings connectionStrings)
    {
        var queryHelper = databaseObjects.QueryGenerator;
        var databaseAccess = databaseObjects.DatabaseAccess;
        System.Data.DataTable unsubscribedPhoneNumberList;
        System.Data.DataTable subscribedPhoneNumberList;


        // Both result tables share one schema, so in the subscribed table DateUnsubscribed holds
        // the date of the opt-in keyword and UnsubscribedMethod holds that keyword. The relational
        // branch later reads these columns by position: 0 is the number, 1 the date, 2 the method.
        unsubscribedPhoneNumberList = new System.Data.DataTable();
        unsubscribedPhoneNumberList.Columns.Add("TelephoneNumber", typeof(string));
        unsubscribedPhoneNumberList.Columns.Add("DateUnsubscribed", typeof(DateTime));
        unsubscribedPhoneNumberList.Columns.Add("UnsubscribedMethod", typeof(string));

        subscribedPhoneNumberList = new System.Data.DataTable();
        subscribedPhoneNumberList.Columns.Add("TelephoneNumber", typeof(string));
        subscribedPhoneNumberList.Columns.Add("DateUnsubscribed", typeof(DateTime));
        subscribedPhoneNumberList.Columns.Add("UnsubscribedMethod", typeof(string));
        
        // Only the number at index 0 is kept, and Distinct makes each number be queried once. The
        // full userPhoneNumbersInfo is still scanned later, so every entry that carries a flagged
        // number is processed.
        var usersPhoneNumberList = new List<string>();
        foreach (var item in userPhoneNumbersInfo)
            usersPhoneNumberList.Add(item[0]);
        usersPhoneNumberList = usersPhoneNumberList.Distinct().ToList();

        if (databaseObjects.IsDocumentDatabaseMode)
        {
            foreach (var telephoneNum in usersPhoneNumberList)
            {
                // The counters are reset for each user number. They count how many sending numbers
                // have a stop keyword or a start keyword as their latest activity.
                int unsubscribedCounter = 0, subscribedCounter = 0;
                var documentDefinition = GetTwilioSMSSuppressionDocumentDefinition();
                var ddFilters = new DocumentDatabaseDecision()
                {
                    DocumentDefinition = documentDefinition
                };
                // Restricts the read to documents whose PhoneNumber equals the current user
                // number.
                ddFilters.AddDecisionItem("PhoneNumber", null, telephoneNum);
                var queryObject = databaseObjects
                    .DocumentDatabaseFactory
                    .GetDatabaseConnector()
                    .GetNewExecutionContext(documentDefinition);

                queryObject.AddFilterRule(ddFilters);

                var readerOptions = new DataReaderOptions();
                readerOptions.Attributes.Add(new AttributeParameter { Name = "PhoneNumber" });
                readerOptions.Attributes.Add(new AttributeParameter { Name = "ActivityDate" });
                readerOptions.Attributes.Add(new AttributeParameter { Name = "Activity" });
                readerOptions.Attributes.Add(new AttributeParameter { Name = "TwilioNumber" });

                // Only the four attributes named in readerOptions are requested, and they are
                // copied into a local table with the same column names so both modes can share the
                // selection logic that follows.
                var dataReaderObject = queryObject.GetReader(connectionStrings.OperationDatabase, readerOptions);
                var suppressionData = new System.Data.DataTable();
                suppressionData.Columns.Add("PhoneNumber", typeof(string));
                suppressionData.Columns.Add("ActivityDate", typeof(DateTime));
                suppressionData.Columns.Add("Activity", typeof(string));
                suppressionData.Columns.Add("TwilioNumber", typeof(string));
                while (dataReaderObject.ReadNext(out var results))
                {
                    foreach (var result in results)
                    {
                        // Each result is a list of name/value entries flattened into a dictionary.
                        // A repeated attribute name makes Dictionary.Add throw, and a result
                        // missing any of the four names throws on the lookups below.
                        Dictionary<string, object?> rsMap = new();
                        foreach (var entry in result)
                        {
                            rsMap.Add(entry.AttributeName, entry.Value);
                        }
                        var dr = suppressionData.NewRow();
                        // Concatenating with an empty string turns a null into text. ActivityDate
                        // has no such guard, so a null date fails at ToString and a non-date text
                        // fails in Convert.ToDateTime.
                        dr["PhoneNumber"] = rsMap["PhoneNumber"]+"";     //rsMap["PhoneNumber"].ToString() cause excpetion if value is null.
                        dr["ActivityDate"] = Convert.ToDateTime(rsMap["ActivityDate"].ToString());
                        dr["Activity"] = rsMap["Activity"]+"";
                        dr["TwilioNumber"] = rsMap["TwilioNumber"] + "";
                        suppressionData.Rows.Add(dr);
                    }
                }
                // For each sending number, the row with the greatest ActivityDate is chosen by
                // sorting ascending and taking the last. Example: sender A has STOP at 10:00 and
                // START at 11:00, so START is latest and subscribedCounter rises by one. A sender
                // with no rows, or whose latest keyword is in neither list, adds to neither
                // counter and so blocks both outcomes for this user.
                foreach (var twilioPhoneNumber in twilioPhoneNumbers)
                {
                    var mySelectorRow = suppressionData.AsEnumerable().Where(myRow => myRow.Field<string>("TwilioNumber") == twilioPhoneNumber).OrderBy(myRow => myRow.Field<DateTime>("ActivityDate")).LastOrDefault();
                    if (mySelectorRow?["Activity"] != null)
                    {
                        // Uppercasing makes the keyword match case-insensitive, but matching is
                        // exact, so a value such as "STOP NOW" counts for neither list.
                        var activity = (mySelectorRow["Activity"] + string.Empty).ToUpper();
                        if (activity == "STOP" || activity == "STOPALL" || activity == "UNSUBSCRIBE" || activity == "CANCEL" || activity == "END" || activity == "REVOKE" || activity == "OPTOUT" || activity == "QUIT")
                            unsubscribedCounter++;
                        else if (activity == "START" || activity == "YES" || activity == "UNSTOP")
                            subscribedCounter++;
                    }
                }

                // Example with senders A and B: the user is unsubscribed only when both latest
                // activities are stop keywords. If A is STOP and B is START, the counters are 1
                // and 1 and neither branch runs.
                if (unsubscribedCounter == twilioPhoneNumbers.Count)
                {
                    // The recorded date and keyword come from the last stop-keyword row in table
                    // order across all senders. Here that order is the order the reader returned
                    // the rows in.
                    var lastRow = suppressionData.AsEnumerable().Where(myRow => myRow.Field<string>("Activity")?.ToUpper() == "STOP" || myRow.Field<string>("Activity")?.ToUpper() == "STOPALL" || myRow.Field<string>("Activity")?.ToUpper() == "UNSUBSCRIBE" || myRow.Field<string>("Activity")?.ToUpper() == "CANCEL" || myRow.Field<string>("Activity")?.ToUpper() == "END" || myRow.Field<string>("Activity")?.ToUpper() == "REVOKE" || myRow.Field<string>("Activity")?.ToUpper() == "OPTOUT" || myRow.Field<string>("Activity")?.ToUpper() == "QUIT").LastOrDefault();
                    if (lastRow != null)
                    {
                        var dr = unsubscribedPhoneNumberList.NewRow();
                        dr["TelephoneNumber"] = telephoneNum;
                        dr["DateUnsubscribed"] = Convert.ToDateTime(lastRow["ActivityDate"].ToString());
                        dr["UnsubscribedMethod"] = lastRow["Activity"]+"";
                        unsubscribedPhoneNumberList.Rows.Add(dr);
                    }
                }
                else if (subscribedCounter == twilioPhoneNumbers.Count)
                {
                    // Same selection as the stop case, using the three opt-in keywords.
                    var lastRow = suppressionData.AsEnumerable().Where(myRow => myRow.Field<string>("Activity")?.ToUpper() == "START" || myRow.Field<string>("Activity")?.ToUpper() == "YES" || myRow.Field<string>("Activity")?.ToUpper() == "UNSTOP").LastOrDefault();
                    if (lastRow != null)
                    {
                        var dr = subscribedPhoneNumberList.NewRow();
                        dr["TelephoneNumber"] = telephoneNum;
                        dr["DateUnsubscribed"] = Convert.ToDateTime(lastRow["ActivityDate"].ToString());
                        dr["UnsubscribedMethod"] = lastRow["Activity"]+"";
                        subscribedPhoneNumberList.Rows.Add(dr);
                    }
                }
                // Keywords to check/cross check Stop - STOP*, UNSUBSCRIBE*, CANCEL*, END*, REVOKE,* OPTOUT*, QUIT*,START - START, YES, UNSTOP
            }

            // Each unsubscribed number is matched back to every userPhoneNumbersInfo entry with
            // that number, ignoring case. A new StateImportData is built and imported for each
            // matching entry, so three matching entries cause three separate imports.
            if (unsubscribedPhoneNumberList.Rows.Count > 0)
            {
                foreach (DataRow unsubscribedPhoneNumber in unsubscribedPhoneNumberList.Rows)
                {
                    foreach (var phoneData in userPhoneNumbersInfo)
                    {
                        if (string.Equals(phoneData[0], unsubscribedPhoneNumber[0].ToString(), StringComparison.InvariantCultureIgnoreCase))
                        {
                            var stateImportData = new StateImportData(databaseObjects, connectionStrings.OperationDatabase,
                                activeFulfillmentActivities,
                                true, channel, string.Empty, suppressionTable,
                                false);
                            // synchronize user suppression
                            stateImportData.Add(phoneData[0], "Stop", Convert.ToInt32(phoneData[1]), DateTime.Now,
                                string.Empty,
                                true, "User Request", null);
                            // The key "Unsubscribed" is mapped to the same reason text passed to
                            // Add.
                            var mappings = new Dictionary<string, string>
                            {
                                { "Unsubscribed", "User Request" }
                            };
                            stateImportData.Import(mappings, false);
                        }
                    }
                }
            }

            if (subscribedPhoneNumberList.Rows.Count > 0)
            {
                // Each opted-in number is matched back to its userPhoneNumbersInfo entries in the
                // same way as the opt-out path.
                foreach (DataRow subscribedPhoneNumber in subscribedPhoneNumberList.Rows)
                {
                    foreach (var phoneData in userPhoneNumbersInfo)
                    {
                        if (string.Equals(phoneData[0], subscribedPhoneNumber[0].ToString(), StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The channel's contact key must be an AttributeParameter with a
                            // DocumentDefinitionID. Otherwise the resubscribe is skipped for this
                            // entry without any error.
                            var twilioPhoneNumberAttr = channel.ContactKey as AttributeParameter;

                            // Get the mapped NoSQL database definition for this contact key.
                            var documentDatabaseDefinitions = CollectionPersistence.GetObjectCollection<DocumentDatabaseDefinitions>(connectionStrings.OperationDatabase, false);
                            if (twilioPhoneNumberAttr != null && twilioPhoneNumberAttr.DocumentDefinitionID.HasValue)
                            {
                                var documentDatabase = documentDatabaseDefinitions.GetObject(twilioPhoneNumberAttr.DocumentDefinitionID.Value);
                                // A definition ID that does not resolve throws, which ends the
                                // whole method, including any remaining entries.
                                if (documentDatabase == null)
                                {
                                    throw ClientJobsException.ChannelContactKeyReferencesMissingNoSQLDatabaseDefinition();
                                }
                                // When the definition lives in another database, the
                                // databaseObjects parameter is replaced with adapter objects for
                                // that database. The replacement stays in effect for later
                                // iterations of these loops.
                                if (documentDatabase.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                                {
                                    databaseObjects = DatabaseAdapterFactory.CreateDatabaseObjects(
                                        connectionStrings,
                                        0,
                                        documentDatabase.DatabaseID);
                                }

                                if (databaseObjects != null)
                                {
                                    var queryObject = databaseObjects
                                        .DocumentDatabaseFactory
                                        .GetDatabaseConnector()
                                        .GetNewExecutionContext(documentDatabase);

                                    // ddDecision targets the suppression document identified by
                                    // the channel's suppression name, using the catalog's fixed
                                    // suppression document and element identifiers.
                                    string suppressionName = channel.SuppressionTableName(connectionStrings.OperationDatabase);
                                    DocumentDatabaseDecision ddDecision = new()
                                    {
                                        DocumentDefinition = documentDatabase,
                                        ObjectID = DocumentDatabaseCatalogHelper.Doc_Suppression_ID,
                                        ObjectPathName = DocumentDatabaseCatalogHelper.Doc_Suppression_Name
                                    };
                                    ddDecision.AddDecisionItem(DocumentDatabaseCatalogHelper.Elem_Suppression_Name_Name, DocumentDatabaseCatalogHelper.Elem_Suppression_Name_ID, suppressionName);

                                    // The filter matches the contact-key attribute, with its
                                    // DocumentPath as the parameter name and its attribute ID when
                                    // one is set.
                                    var ddFilters = new DocumentDatabaseDecision()
                                    {
                                        DocumentDefinition = documentDatabase,
                                    };
                                    var attributes = new DecisionAttributeString
                                    {
                                        Name = twilioPhoneNumberAttr.Name,
                                        ParameterNameOverride = twilioPhoneNumberAttr.DocumentPath
                                    };
                                    if (twilioPhoneNumberAttr.DocumentAttributeID.HasValue)
                                    {
                                        attributes.ParameterID = twilioPhoneNumberAttr.DocumentAttributeID.Value;
                                    }
                                    ddFilters.DecisionItems.Add(attributes);

                                    // usersPhoneNumberList holds distinct values, so at most one
                                    // value is added, the exact number of the current entry.
                                    foreach (var userPhoneNumber in usersPhoneNumberList.Where(n => n == phoneData[0]))
                                    {
                                        attributes.Values.Add(new DecisionStringValue
                                        {
                                            Value = userPhoneNumber
                                        });
                                    }

                                    queryObject.AddFilterRule(ddFilters);
                                    // The pull runs with the filter from the previous step, so it
                                    // applies only to this user's number.
                                    queryObject.PullDocument(DocumentDatabaseCatalogHelper.Doc_Suppression_Name, ddDecision);
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // Relational mode: the same per-number classification, read from a SQL table.
            foreach (var telephoneNum in usersPhoneNumberList)
            {
                int unsubscribedCounter = 0, subscribedCounter = 0;
                // Identifiers are quoted through the query generator, single quotes in the number
                // are doubled, and ORDER BY ActivityDate returns the rows in chronological order.
                var Select = string.Concat("SELECT * FROM ", queryHelper.GetDatabaseObjectIndentifier(queryHelper.WriteSchema), ".", queryHelper.GetDatabaseObjectIndentifier("TwilioSMS_Suppression"), " WHERE ", queryHelper.GetDatabaseObjectIndentifier("PhoneNumber"), " = '", telephoneNum?.Replace("'", "''"), "'", " ORDER BY ", queryHelper.GetDatabaseObjectIndentifier("ActivityDate"));
                var suppressionData = databaseAccess.GetDatatable(Select); // fetch data of Suppression Table
                foreach (var twilioPhoneNumber in twilioPhoneNumbers)
                {
                    // Same latest-per-sender selection as in document mode.
                    var mySelectorRow = suppressionData.AsEnumerable().Where(myRow => myRow.Field<string>("TwilioNumber") == twilioPhoneNumber).OrderBy(myRow => myRow.Field<DateTime>("ActivityDate")).LastOrDefault();
                    if (mySelectorRow?["Activity"] != null)
                    {
                        // A DBNull Activity passes the null check above and becomes empty text, so
                        // it counts for neither list.
                        var activity = mySelectorRow["Activity"].ToString().ToUpper();
                        if (activity == "STOP" || activity == "STOPALL" || activity == "UNSUBSCRIBE" || activity == "CANCEL" || activity == "END" || activity == "REVOKE" || activity == "OPTOUT" || activity == "QUIT")
                            unsubscribedCounter++;
                        else if (activity == "START" || activity == "YES" || activity == "UNSTOP")
                            subscribedCounter++;
                    }
                }

                if (unsubscribedCounter == twilioPhoneNumbers.Count)
                {
                    // The rows arrive sorted by date, so the last match is the most recent stop
                    // keyword across all senders.
                    var lastRow = suppressionData.AsEnumerable().Where(myRow => myRow.Field<string>("Activity")?.ToUpper() == "STOP" || myRow.Field<string>("Activity")?.ToUpper() == "STOPALL" || myRow.Field<string>("Activity")?.ToUpper() == "UNSUBSCRIBE" || myRow.Field<string>("Activity")?.ToUpper() == "CANCEL" || myRow.Field<string>("Activity")?.ToUpper() == "END" || myRow.Field<string>("Activity")?.ToUpper() == "REVOKE" || myRow.Field<string>("Activity")?.ToUpper() == "OPTOUT" || myRow.Field<string>("Activity")?.ToUpper() == "QUIT").LastOrDefault();
                    if (lastRow != null)
                    {
                        var dr = unsubscribedPhoneNumberList.NewRow();
                        dr["TelephoneNumber"] = telephoneNum;
                        dr["DateUnsubscribed"] = Convert.ToDateTime(lastRow["ActivityDate"].ToString());
                        dr["UnsubscribedMethod"] = lastRow["Activity"].ToString();
                        unsubscribedPhoneNumberList.Rows.Add(dr);
                    }
                }
                else if (subscribedCounter == twilioPhoneNumbers.Count)
                {
                    var lastRow = suppressionData.AsEnumerable().Where(myRow => myRow.Field<string>("Activity")?.ToUpper() == "START" || myRow.Field<string>("Activity")?.ToUpper() == "YES" || myRow.Field<string>("Activity")?.ToUpper() == "UNSTOP").LastOrDefault();
                    if (lastRow != null)
                    {
                        var dr = subscribedPhoneNumberList.NewRow();
                        dr["TelephoneNumber"] = telephoneNum;
                        dr["DateUnsubscribed"] = Convert.ToDateTime(lastRow["ActivityDate"].ToString());
                        dr["UnsubscribedMethod"] = lastRow["Activity"].ToString();
                        subscribedPhoneNumberList.Rows.Add(dr);
                    }
                }
                // Keywords to check/cross check Stop - STOP*, UNSUBSCRIBE*, CANCEL*, END*, REVOKE,* OPTOUT*, QUIT*,START - START, YES, UNSTOP
            }

            // The whole suppression table is read once so that numbers already present are
            // skipped, which keeps repeated runs from inserting the same number twice.
            if (unsubscribedPhoneNumberList.Rows.Count > 0)
            {
                var selectStatement = string.Concat("SELECT * FROM ", queryHelper.GetDatabaseObjectIndentifier(queryHelper.WriteSchema), ".", queryHelper.GetDatabaseObjectIndentifier(suppressionTable));
                var suppressedList =
                    (from DataRow suppression in databaseAccess.GetDatatable(selectStatement).Rows
                        where suppression["TelephoneNumber"] != DBNull.Value && suppression["TelephoneNumber"] != null
                        select Convert.ToString(suppression["TelephoneNumber"])).ToList();

                var queryStrings = new List<string>();

                foreach (DataRow unSubscribedNumber in unsubscribedPhoneNumberList.Rows)
                {
                    // Contains compares the stored number with exact, case-sensitive string
                    // equality.
                    if (!suppressedList.Contains(unSubscribedNumber[0]))
                    {
                        // The date is written as year-month-day followed by 24-hour time for the
                        // SQL literal.
                        var dateStr = Convert.ToDateTime(unSubscribedNumber[1]).ToString("yyyy-MM-dd HH:mm:ss");
                        // The INSERT has no column list, so it depends on the suppression table
                        // having exactly three columns in this order: number, date, method.
                        var query = $"INSERT INTO {databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(databaseObjects.QueryGenerator.WriteSchema)}.{databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(suppressionTable)} " +
                                    $"VALUES ('{Convert.ToString(unSubscribedNumber[0])?.Replace("'", "''")}', '{dateStr}', '{Convert.ToString(unSubscribedNumber[2])?.Replace("'", "''")}')";
                        queryStrings.Add(query);
                    }
                }
                // All inserts are sent in one Execute call. The list may be empty when every
                // number was already suppressed.
                databaseObjects.DatabaseAccess.Execute(queryStrings);
                queryStrings.Clear();
            }
            // Each opted-in number removes every suppression row with that number, whether or not
            // such a row exists.
            if (subscribedPhoneNumberList.Rows.Count > 0)
            {
                var queryStrings = new List<string>();
                foreach (DataRow subscribedPhoneNumbers in subscribedPhoneNumberList.Rows)
                {
                    var query = $"DELETE FROM {databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(databaseObjects.QueryGenerator.WriteSchema)}.{databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(suppressionTable)} " +
                                $"WHERE {databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier("TelephoneNumber")} = '{Convert.ToString(subscribedPhoneNumbers[0])?.Replace("'", "''")}'";
                    queryStrings.Add(query);
                }
                databaseObjects.DatabaseAccess.Execute(queryStrings);
                queryStrings.Clear();
            }
        }
    }

    /// <summary>
    /// Fetches a gzip-compressed file, waits synchronously for the response, and writes the
    /// decompressed bytes to pathDay plus ".json" inside the channel's bulk export folder.
    /// File.Create overwrites any existing file of that name. Any error is logged as a business
    /// error and rethrown.
    /// </summary>
    private static void DownloadDayFile(RetryableHttpClient client, string workingFolderPath, string fileUrl, string pathDay, ChannelTwilio channel, out string filePath)
    {
        try
        {
            using (var fileRequest = new HttpRequestMessage(HttpMethod.Get, fileUrl))
            {
                fileRequest.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("*/*"));
                // The awaited result is used as a stream, disposed by the using block below once
                // decompression ends.
                var fileStream = client
                    .ProcessRequestAsync(fileRequest)
                    .ConfigureAwait(false)
                    .GetAwaiter()
                    .GetResult();

                using (fileStream)
                {
                    var bulkExportDirPath = GetBulkExportDirectory(channel, workingFolderPath);
                    filePath = Path.Combine(bulkExportDirPath, pathDay + ".json");

                    // These using declarations dispose in reverse order, so the decompression
                    // stream closes before the output file.
                    using var output = File.Create(filePath);
                    using var compressionStream = new GZipStream(fileStream, CompressionMode.Decompress);
                    compressionStream.CopyTo(output);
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
    /// Builds the folder path as the working folder, then "twiliobulkexport", then the channel ID,
    /// creating it if missing. A blank working folder throws TwilioPelneRexException, which is
    /// logged and rethrown like any other error.
    /// </summary>
    private static string GetBulkExportDirectory(ChannelTwilio channel, string workingFolderPath)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(workingFolderPath))
            {
                throw new TwilioPelneRexException("The bulk export folder path has not been configured");
            }

            var bulkExportDirPath = Path.Combine(workingFolderPath, "twiliobulkexport", channel.ID.ToString());

            if (!Directory.Exists(bulkExportDirPath))
            {
                Directory.CreateDirectory(bulkExportDirPath);
            }

            return bulkExportDirPath;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Deletes the subfolders first, then the folder itself. If the folder deletion raises an
    /// IOException or UnauthorizedAccessException, it is retried once at once, and a second failure
    /// propagates to the caller.
    /// </summary>
    public static void DeleteDirectory(string path)
    {
        foreach (var directory in Directory.GetDirectories(path))
        {
            Directory.Delete(directory, true);
        }

        try
        {
            Directory.Delete(path, true);
        }
        catch (IOException)
        {
            Directory.Delete(path, true);
        }
        catch (UnauthorizedAccessException)
        {
            Directory.Delete(path, true);
        }
    }


    /// <summary>
    /// Any existing file is deleted first so that FileMode.CreateNew can succeed. The content is
    /// written with StreamWriter's default UTF-8 encoding, and errors are logged and rethrown.
    /// </summary>
    public static void WriteContentToFile(string folderPath, string fileName, string content)
    {
        try
        {
            var path = Path.Combine(folderPath, fileName);
            if (File.Exists(path)) File.Delete(path);

            using (var fileStream = new FileStream(path, FileMode.CreateNew))
            {
                // Closing the writer also closes the file stream, so the enclosing using disposes
                // an already closed stream.
                var streamWriter = new StreamWriter(fileStream);

                streamWriter.Write(content);
                streamWriter.Flush();
                streamWriter.Close();
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }


    /// <summary>
    /// Returns null when the file is absent, which callers can tell apart from an empty file, whose
    /// text is returned as an empty string. Read errors are logged and rethrown.
    /// </summary>
    public static string? ReadContentFromFile(string folderPath, string fileName)
    {
        try
        {
            var path = Path.Combine(folderPath, fileName);

            if (File.Exists(path))
            {
                var text = File.ReadAllText(path);
                return text;
            }

            return null;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Uses the attribute's DatabaseColumnName as the name to reformat.
    /// </summary>
    public static string ReformatAttributeName(this IAttribute attribute, IQueryGenerator queryGenerator)
    {
        return ReformatAttributeName(attribute.DatabaseColumnName, queryGenerator);
    }

    /// <summary>
    /// Replaces spaces with underscores before standardizing, so "First Name" reaches the generator
    /// as "First_Name". A null name is passed to the generator unchanged.
    /// </summary>
    public static string ReformatAttributeName(string attributeName, IQueryGenerator queryGenerator)
    {
        if (attributeName?.Contains(' ') == true)
        {
            attributeName = attributeName.Replace(' ', '_');
        }

        var reformatAttribute = queryGenerator
            .StandardizeOfferHistoryTableName(attributeName);

        return reformatAttribute;
    }

    /// <summary>
    /// Wraps the column name in double braces, so "Email" becomes "{{Email}}".
    /// </summary>
    public static string ReformatCustomFieldName(string databaseColumnName)
    {
        var updatedName = "{{" + databaseColumnName + "}}";
        return updatedName;
    }

    /// <summary>
    /// For DateTime, decimal and double values, a format stored in cachedFormatted under
    /// attributeName takes precedence, and defaultAttributeFormat is used otherwise. Example:
    /// decimal 12.5 with a cached entry for "Price" uses that entry, and without the entry it uses
    /// the default format. Any other type falls back to ToString, and a null value always yields
    /// null.
    /// </summary>
    public static string? GetFormattedValue(
        Dictionary<string, string>? cachedFormatted,
        string attributeName,
        string defaultAttributeFormat,
        object? currentAttributeValue)
    {
        if (cachedFormatted is null && currentAttributeValue is null)
        {
            return null;
        }

        // A DateTime with no cached entry falls through to the default format below.
        if (cachedFormatted is not null && currentAttributeValue is DateTime dc)
        {
            if (cachedFormatted.TryGetValue(attributeName, out var format))
            {
                return dc.ToString(format);
            }
        }
        if (currentAttributeValue is DateTime dateTimeValue)
        {
            return dateTimeValue.ToString(defaultAttributeFormat);
        }

        if (cachedFormatted is not null && currentAttributeValue is decimal dm)
        {
            if (cachedFormatted.TryGetValue(attributeName, out var formatCurrency))
            {
                return dm.ToString(formatCurrency);
            }
        }
        if (currentAttributeValue is decimal decimalValue)
        {
            return decimalValue.ToString(defaultAttributeFormat);
        }

        if (cachedFormatted is not null && currentAttributeValue is double dl)
        {
            if (cachedFormatted.TryGetValue(attributeName, out var formatDecimal))
            {
                return dl.ToString(formatDecimal);
            }
        }
        if (currentAttributeValue is double doubleValue)
        {
            return doubleValue.ToString(defaultAttributeFormat);
        }

        return currentAttributeValue?.ToString();
    }

    public static bool IsValidEmail(string email)
    {
        if (string.IsNullOrWhiteSpace(email)) return false;            

        try
        {
            // The pattern captures the "@" and everything after it. The whole match is rebuilt by
            // DomainMapper as the "@" plus the converted domain.
            email = Regex.Replace(email,
                "(@)(.+)$",
                DomainMapper,
                RegexOptions.None,
                TimeSpan.FromMilliseconds(200));

            static string DomainMapper(Match match)
            {
                var idn = new IdnMapping();

                string domainName = idn.GetAscii(match.Groups[2].Value);

                return match.Groups[1].Value + domainName;
            }
        }
        catch (RegexMatchTimeoutException)
        {
            return false;
        }
        catch (ArgumentException)
        {
            return false;
        }

        try
        {
            // Case is ignored, and a match that takes longer than 250 milliseconds is treated as
            // invalid.
            return Regex.IsMatch(email, "^[^@\\s]+@[^@\\s]+\\.[^@\\s]+$", RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
        }
        catch (RegexMatchTimeoutException)
        {
            return false;
        }

    }
}
