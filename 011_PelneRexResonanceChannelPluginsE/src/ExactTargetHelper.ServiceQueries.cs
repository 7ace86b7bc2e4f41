/*
 * Provides static helpers that read and change a Salesforce Marketing Cloud account through its
 * SOAP client, and that set up a local tracking table. Most retrieval methods build a
 * RetrieveRequest with a SimpleFilterPart and pass it to PerformRetrieveRequest with the channel's
 * retry period. They then keep only results of the API object type they expect. GetSendID finds
 * send IDs by email name, IsEmailNameExist turns that lookup into a yes/no answer, and
 * GetEmailSend fetches sent dates for an array of send IDs such as GetSendID returns.
 * ResolveSubscriberEmails merges replies to the batches that BuildSubscriberEmailRequests builds,
 * while DeactivateChannelExecution hands each stored batch element to CleanUpAssets for deletion.
 * Most methods log failures under "Business Error" and rethrow, but ResolveSubscriberEmails and
 * IsEmailNameExist return what they have instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data.Common;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Web;
using System.Xml.Linq;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.EmailDataTransfer;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    public partial class ExactTargetHelper
    {
        /// <summary>
        /// Creates the SFMC tracking table from the definition returned by GetTrackingTable, plus
        /// an index on SendID, in a single batch of queries.
        /// </summary>
        public static void CreateTrackingTable(DatabaseAdapterObjects dbObjects)
        {
            try
            {
                DatabaseTable tableOfferHistory = GetTrackingTable(dbObjects);

                List<string> queries = new List<string>();
                // The create-table statements go into the list first, so the index statements
                // appended next run against a table that already exists.
                dbObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, tableOfferHistory, null, null, true);

                // The index is non-unique, so many tracking rows can share one SendID. Being
                // clustered, it stores rows ordered by SendID.
                dbObjects.QueryGenerator.GetQueryStrings_IndexColumn(queries, dbObjects.QueryGenerator.WriteSchema, "OfferHistory_SFMCTracking", new DatabaseIndex("IX_OfferHistory_SFMCTracking", new List<string> { "SendID" }) { IsUnique = false, IsClustered = true });
                
                // All collected statements run in one Execute call. If it throws, the exception is
                // logged and rethrown to the caller.
                dbObjects.DatabaseAccess.Execute(queries);
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reports whether any Send in the account has the given email name. Lookup failures come
        /// back through error with a false result, unless throwExceptionOnAccountReadFailure is
        /// set.
        /// </summary>
        public static bool IsEmailNameExist(ChannelEmailDataTransfer channel, string templateEmailName, out Exception error, bool ignoreRetry = false, bool throwExceptionOnAccountReadFailure = false)
        {
            try
            {
                // Assigned before any call so that both the found path and the not-found path
                // leave error null.
                error = null;
                ExactTargetClient.SoapClient client = GetExactTargetClient(channel);
                // One matching send ID is enough. The IDs themselves are not used.
                if (GetSendID(channel, client, templateEmailName, ignoreRetry).Any())
                {
                    return true;
                }
            }
            catch (Exception ex) when (!throwExceptionOnAccountReadFailure)
            {
                // The exception filter only matches when throwExceptionOnAccountReadFailure is
                // false. When the flag is true, the exception (already logged by GetSendID)
                // propagates to the caller.
                error = ex;
            }
            return false;
        }

        /// <summary>
        /// Retrieves the IDs of every Send whose EmailName equals emailName, requesting only the ID
        /// property. Returns an empty array when the status is not OK or nothing matches.
        /// </summary>
        public static int[] GetSendID(IExactTargetChannel channel, ExactTargetClient.SoapClient client, string emailName, bool ignoreRetry = false)
        {
            try
            {
                var sendIds = new List<int>();
                ExactTargetClient.SimpleFilterPart filter = new ExactTargetClient.SimpleFilterPart
                {
                    Property = "EmailName",
                    SimpleOperator = ExactTargetClient.SimpleOperators.equals,
                    Value = new[] { emailName }
                };

                ExactTargetClient.RetrieveRequest request = new ExactTargetClient.RetrieveRequest
                {
                    ObjectType = "Send",
                    Filter = filter,
                    Properties = new[] { "ID" }
                };
                ExactTargetClient.APIObject[] results;
                string status;
                PerformRetrieveRequest(client, request, RetryAttemptStart, channel.APICallRetryPeriod, "Send IDs", out results, out status, ignoreRetry);
                // A non-OK status is not treated as an error here. It simply yields an empty
                // array.
                if (string.Equals(OkStatus, status, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (results != null && results.Length > 0)
                    {
                        // Each result is cast to Send by the foreach, so results are expected to
                        // hold Send objects only.
                        foreach (ExactTargetClient.Send send in results)
                            sendIds.Add(send.ID);
                    }
                }

                return sendIds.ToArray();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the sent dates of the given sends from exact target
        /// </summary>
        /// <param name="sendIds">List of send IDs to get information for</param>
        /// <returns>Sends that have a sent date</returns>
        [Localizable(false)]
        public static ExactTargetSendJob[] GetEmailSend(IExactTargetChannel channel, ExactTargetClient.SoapClient client, int[] sendIds)
        {
            try
            {
                List<ExactTargetSendJob> sends = new List<ExactTargetSendJob>();

                // With one ID the filter uses equals, and with several it uses IN. For example,
                // [101] gives equals "101", while [101, 102] gives IN "101","102". IDs are passed
                // as strings because filter values are string arrays.
                ExactTargetClient.SimpleFilterPart filter = new ExactTargetClient.SimpleFilterPart
                {
                    Property = "ID",
                    SimpleOperator = (sendIds.Length > 1) ? ExactTargetClient.SimpleOperators.IN : ExactTargetClient.SimpleOperators.equals,
                    Value = sendIds.Select(x => x.ToString()).ToArray()
                };

                ExactTargetClient.RetrieveRequest request = new ExactTargetClient.RetrieveRequest
                {
                    ObjectType = "Send",
                    Filter = filter,
                    Properties = new[] { "ID", "SentDate" }
                };
                ExactTargetClient.APIObject[] results;
                string status;
                PerformRetrieveRequest(client, request, RetryAttemptStart, channel.APICallRetryPeriod, "Send objects", out results, out status);
                // Only an "OK" status yields data. Any other status returns an empty array.
                if (string.Equals("OK", status, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (results != null && results.Length > 0)
                    {
                        foreach (object result in results)
                        {
                            // Results that are not Send objects are skipped rather than cast.
                            ExactTargetClient.Send send = result as ExactTargetClient.Send;
                            if (send != null)
                            {
                                // Sends without a SentDate are dropped, so the returned array can
                                // be shorter than sendIds.
                                if (send.SentDate != null && send.SentDate.HasValue)
                                {
                                    sends.Add(new ExactTargetSendJob { SendID = send.ID, DateSent = send.SentDate.Value });
                                }
                            }
                        }
                    }
                }

                return sends.ToArray();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds one SOAP retrieve request per group of up to 500 distinct subscriber keys for the
        /// Subscriber object only, selecting the email address property in addition to the subscriber key.
        /// </summary>
        /// <param name="subscriberKeys">Subscriber keys to resolve email addresses for.</param>
        /// <returns>List of retrieve requests covering all supplied subscriber keys.</returns>
        [Localizable(false)]
        internal static List<ExactTargetClient.RetrieveRequest> BuildSubscriberEmailRequests(IEnumerable<string> subscriberKeys)
        {
            var requests = new List<ExactTargetClient.RetrieveRequest>();

            // A null input yields an empty list, so callers issue no requests.
            if (subscriberKeys == null)
            {
                return requests;
            }

            // Blank keys are removed and duplicates are merged ignoring case, keeping the first
            // spelling. For example, {"A", "a", " ", "B"} becomes ["A", "B"].
            var keys = subscriberKeys
                .Where(k => !string.IsNullOrWhiteSpace(k))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();

            // Keys are cut into consecutive slices of the batch size. If that size is 500, then
            // 1201 keys give three requests of 500, 500 and 201 keys.
            for (int i = 0; i < keys.Count; i += SubscriberEmailResolutionBatchSize)
            {
                string[] batch = keys.Skip(i).Take(SubscriberEmailResolutionBatchSize).ToArray();
                // A single-key batch uses equals instead of IN. Each request asks for
                // SubscriberKey so that every reply can be matched back to its key.
                requests.Add(new ExactTargetClient.RetrieveRequest
                {
                    ObjectType = "Subscriber",
                    Filter = new ExactTargetClient.SimpleFilterPart
                    {
                        Property = "SubscriberKey",
                        SimpleOperator = (batch.Length > 1) ? ExactTargetClient.SimpleOperators.IN : ExactTargetClient.SimpleOperators.equals,
                        Value = batch
                    },
                    Properties = new[] { "SubscriberKey", "EmailAddress" }
                });
            }

            return requests;
        }

        /// <summary>
        /// Resolves subscriber email addresses for the supplied subscriber keys by querying the
        /// Salesforce Marketing Cloud SOAP Subscriber object for those keys.
        /// </summary>
        /// <param name="channel">Channel (used for retry configuration and error reporting).</param>
        /// <param name="client">SOAP client to use.</param>
        /// <param name="subscriberKeys">Subscriber keys to resolve email addresses for.</param>
        /// <returns>Mapping of subscriber key to email address.</returns>
        [Localizable(false)]
        public static Dictionary<string, string> ResolveSubscriberEmails(IExactTargetChannel channel, ExactTargetClient.SoapClient client, IEnumerable<string> subscriberKeys)
        {
            // The dictionary ignores case, which matches the case-insensitive de-duplication in
            // BuildSubscriberEmailRequests.
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            try
            {
                // Requests run one after another. Each batch's results are merged into result
                // before the next request is sent.
                foreach (var request in BuildSubscriberEmailRequests(subscriberKeys))
                {
                    // The cast holds because BuildSubscriberEmailRequests always sets a
                    // SimpleFilterPart. The batch is read back only to report its size in the log
                    // message.
                    var filter = (ExactTargetClient.SimpleFilterPart)request.Filter;
                    string[] batch = filter.Value;

                    ExactTargetClient.APIObject[] results;
                    string status;
                    PerformRetrieveRequest(client, request, RetryAttemptStart, channel.APICallRetryPeriod, "Subscriber email addresses", out results, out status);

                    // The status is not checked for OK here. Any non-null results are merged,
                    // including those from a partial reply.
                    if (results != null)
                    {
                        foreach (var apiObject in results)
                        {
                            var subscriber = apiObject as ExactTargetClient.Subscriber;
                            // Subscribers with a blank key or email address are ignored, so keys
                            // without a usable address are simply absent from the map.
                            if (subscriber != null && !string.IsNullOrWhiteSpace(subscriber.SubscriberKey) && !string.IsNullOrWhiteSpace(subscriber.EmailAddress))
                            {
                                // If several subscribers share a key, ignoring case, the last one
                                // returned wins.
                                result[subscriber.SubscriberKey] = subscriber.EmailAddress;
                            }
                        }

                        // A more-data status means this batch's reply was cut short. The shortfall
                        // is only logged, and no follow-up retrieve is made.
                        if (MoreDataAvailableStatus.Equals(status, StringComparison.InvariantCultureIgnoreCase))
                        {
                            LogChannelErrorMessage(channel, $"Salesforce Marketing Cloud returned more subscribers than expected for a batch of {batch.Length} subscriber keys; some suppressions may not be recorded");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged but not rethrown. The remaining batches are skipped, and
                // the entries gathered so far are still returned.
                LogChannelErrorMessage(channel, "Failed to resolve subscriber email addresses from Salesforce Marketing Cloud");
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            }

            return result;
        }

        /// <summary>
        /// Parses the execution's Details XML and tidies up the assets recorded for each batch
        /// element under its root.
        /// </summary>
        public static void DeactivateChannelExecution(IExactTargetChannel channel, ChannelExecution channelExecution)
        {
            try
            {
                ExactTargetClient.SoapClient client = GetExactTargetClient(channel);
                XElement elemXMLChannelExecution = ContextHelper.ConvertStringtoXML(channelExecution.Details);
                // When Details does not parse to an element, there is nothing to clean and the
                // method returns quietly.
                if (elemXMLChannelExecution != null)
                {
                    foreach (XElement batch in elemXMLChannelExecution.Elements())
                    {
                        if (batch.HasElements)
                        {
                            // Only the first child of each batch is passed on. Further children
                            // are not tidied.
                            XElement obj = batch.Elements().First();
                            try
                            {
                                bool isSuccess;
                                // The empty catch keeps one batch's failure from stopping the
                                // others. The isSuccess result is discarded.
                                CleanUpAssets(client, obj, out isSuccess);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Deletes the import definition, data extension, email and send definition whose keys are
        /// stored as attributes on elemDetails, all in one Delete call.
        /// </summary>
        public static void CleanUpAssets(ExactTargetClient.SoapClient client, XElement elemDetails, out bool success)
        {
            try
            {
                success = true;

                // The IsTidy attribute makes repeat calls on the same element do nothing. It is
                // set before any deletion is tried, so the element stays marked even when the
                // deletion fails.
                if (elemDetails.Attribute("IsTidy") == null)
                {
                    elemDetails.SetAttributeValue("IsTidy", "1");

                    List<ExactTargetClient.APIObject> objectsToDelete = new List<ExactTargetClient.APIObject>();

                    string status;

                    ExactTargetClient.APIObject importDefinition;
                    // Each asset lookup has its own try, so a failed lookup is only traced and the
                    // remaining assets are still collected.
                    if (elemDetails.Attribute("importDefinitionKey") != null)
                    {
                        var importDefinitionKey = elemDetails.Attribute("importDefinitionKey")?.Value;
                        try
                        {
                            importDefinition = GetAPIObject(client, "ImportDefinition", "CustomerKey", importDefinitionKey, "CustomerKey", "ObjectID");
                            if (importDefinition != null)
                                objectsToDelete.Add(importDefinition);
                        }
                        catch (Exception ex)
                        {
                            Trace.TraceError(typeof(ExactTargetHelper).FullName + Environment.NewLine + ex.ToString());
                        }
                    }

                    ExactTargetClient.APIObject dataExtension;
                    if (elemDetails.Attribute("dataExtensionKey") != null)
                    {
                        var dataExtensionKey = elemDetails.Attribute("dataExtensionKey")?.Value;
                        // Elements marked IsDataTransferOnly keep their data extension.
                        if (elemDetails.Attribute("IsDataTransferOnly") == null)
                        {
                            try
                            {
                                dataExtension = GetAPIObject(client, "DataExtension", "CustomerKey", dataExtensionKey, "CustomerKey", "ObjectID");
                                if (dataExtension != null)
                                    objectsToDelete.Add(dataExtension);
                            }
                            catch (Exception ex)
                            {
                                Trace.TraceError(typeof(ExactTargetHelper).FullName + Environment.NewLine + ex.ToString());
                            }
                        }
                    }

                    ExactTargetClient.APIObject email;
                    if (elemDetails.Attribute("emailKey") != null)
                    {
                        var emailKey = elemDetails.Attribute("emailKey")?.Value;
                        // Emails whose key starts with "NORTALIA_" are never deleted. A null key passes
                        // this check (the ?? true branch), but the attribute test above means the
                        // key is never null here.
                        if (!emailKey?.StartsWith("NORTALIA_") ?? true)
                        {
                            try
                            {
                                // The email is fetched with Name and CustomerKey, while the other
                                // assets are fetched with CustomerKey and ObjectID.
                                email = GetAPIObject(client, "Email", "CustomerKey", emailKey, "Name", "CustomerKey");
                                if (email != null)
                                    objectsToDelete.Add(email);
                            }
                            catch (Exception ex)
                            {
                                Trace.TraceError(typeof(ExactTargetHelper).FullName + Environment.NewLine + ex.ToString());
                            }
                        }
                    }

                    ExactTargetClient.APIObject emailSendDefinition;
                    if (elemDetails.Attribute("emailSendDefinitionKey") != null)
                    {
                        var emailSendDefinitionKey = elemDetails.Attribute("emailSendDefinitionKey")?.Value;
                        try
                        {
                            emailSendDefinition = GetAPIObject(client, "EmailSendDefinition", "CustomerKey", emailSendDefinitionKey, "CustomerKey", "ObjectID");
                            if (emailSendDefinition != null)
                                objectsToDelete.Add(emailSendDefinition);
                        }
                        catch (Exception ex)
                        {
                            Trace.TraceError(typeof(ExactTargetHelper).FullName + Environment.NewLine + ex.ToString());
                        }
                    }

                    // When no asset was found, no Delete call is made and success stays true.
                    if (objectsToDelete.Count > 0)
                    {
                        string requestId;
                        client.Delete(null, objectsToDelete.ToArray(), out requestId, out status);
                        // A non-OK delete status sets success to false and logs at Information
                        // level without throwing.
                        if (!string.Equals(status, OkStatus, StringComparison.InvariantCultureIgnoreCase))
                        {
                            success = false;
                            PelneRex.Shared.LoggerHelper.Log(Plugins.Globalization.Shared.UnableToDeleteExactTargetAssetsAsPartOfTidyUp, System.Diagnostics.TraceEventType.Information, "Business Error");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // success is set to false before the exception is logged and rethrown, although
                // callers only see it if they catch the exception.
                success = false;
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sets each address back to Active and returns how many addresses got through the update
        /// step without an exception.
        /// </summary>
        [Localizable(false)]
        public static int ResubscribeEmailAddress(IExactTargetChannel channel, List<string> emailAddresses)
        {
            try
            {
                int currentSubscriberCount = 0;
                using (ExactTargetClient.SoapClient client = GetExactTargetClient(channel))
                {
                    foreach (var emailAddress in emailAddresses)
                    {
                        // Each address has its own try, so a failure is logged for that address
                        // and the loop moves on to the next one.
                        try
                        {
                            var subscribers = new List<ExactTargetClient.APIObject>();

                            // The subscriber-key path runs only for a ChannelEmailBase channel
                            // that supports subscriber keys and has a SubscriberKey set.
                            var isSubscriberKeySupported = channel as ChannelEmailBase != null && ((ChannelEmailBase)channel).IsSubscriberKeySupported;
                            if (isSubscriberKeySupported && ((ChannelEmailBase)channel).SubscriberKey != null)
                            {
                                var emailFilter = new ExactTargetClient.SimpleFilterPart
                                {
                                    SimpleOperator = ExactTargetClient.SimpleOperators.equals,
                                    Property = "EmailAddress",
                                    Value = new string[] { emailAddress }
                                };

                                var request = new ExactTargetClient.RetrieveRequest
                                {
                                    ObjectType = "Subscriber",
                                    Filter = emailFilter,
                                    Properties = new string[]
                                    {
                                        "ID",
                                        "CreatedDate",
                                        "Client.ID",
                                        "EmailAddress",
                                        "SubscriberKey",
                                        "UnsubscribedDate",
                                        "Status",
                                        "EmailTypePreference"
                                    }
                                };

                                ExactTargetClient.APIObject[] results;
                                string status;
                                PerformRetrieveRequest(client, request, RetryAttemptStart, channel.APICallRetryPeriod, request.ObjectType, out results, out status);

                                // Only existing subscribers with Unsubscribed status are
                                // reactivated, each under its own SubscriberKey. If none match,
                                // Update is still called with an empty array and the address is
                                // still counted.
                                foreach (var subscriber in results.OfType<ExactTargetClient.Subscriber>().Where(s => s.Status == ExactTargetClient.SubscriberStatus.Unsubscribed))
                                {
                                    // StatusSpecified must be true or the SOAP serializer omits
                                    // Status, which would leave the subscriber's status unchanged.
                                    var newSubscriber = new ExactTargetClient.Subscriber
                                    {
                                        EmailAddress = emailAddress,
                                        Status = ExactTargetClient.SubscriberStatus.Active,
                                        SubscriberKey = subscriber.SubscriberKey,
                                        StatusSpecified = true
                                    };
                                    subscribers.Add(newSubscriber);
                                }
                            }
                            else
                            {
                                // Without subscriber keys, one Active subscriber identified only
                                // by email address is sent.
                                var newSubscriber = new ExactTargetClient.Subscriber
                                {
                                    EmailAddress = emailAddress,
                                    Status = ExactTargetClient.SubscriberStatus.Active,
                                    StatusSpecified = true
                                };
                                subscribers.Add(newSubscriber);
                            }

                            ExactTargetClient.UpdateResult[] updateResults;
                            string requestId;
                            string overallStatus;

                            updateResults = client.Update(new ExactTargetClient.UpdateOptions(), subscribers.ToArray(), out requestId, out overallStatus);
                            // If HandleExactTargetError throws, the increment below is skipped and
                            // the address is logged by the catch.
                            HandleExactTargetError(overallStatus, updateResults, Plugins.Globalization.Shared.ResubscribingEmailAddress);

                            currentSubscriberCount++;
                        }
                        catch (Exception exception)
                        {
                            // The message names the address and the exception text, but the stack
                            // trace is not logged.
                            PelneRex.Shared.LoggerHelper.Log($"{Plugins.Globalization.Shared.ErrorReceivedFromExactTargetReSubscribing} '{emailAddress}'. {exception.Message}", TraceEventType.Error, "Business Error");
                        }
                    }
                }

                // The count includes addresses whose update changed nothing, such as ones with no
                // unsubscribed subscriber.
                return currentSubscriberCount;
            }
            catch (Exception ex)
            {
                // Only failures outside the per-address loop reach here, for example a null
                // address list or a failure to create the client.
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Get all the folders that contain Data Extensions. When a root folder is configured,
        /// only folders whose parent folder has that name are returned.
        /// </summary>
        [Localizable(false)]
        public static IEnumerable<ExactTargetClient.DataFolder> GetDataExtensionDataFolders(IExactTargetChannel channel)
        {
            try
            {
                // The folder query always filters on ContentType "dataextension" and returns ID,
                // Name and the parent's ID and Name.
                ExactTargetClient.SimpleFilterPart contentTypeFilter = new ExactTargetClient.SimpleFilterPart()
                {
                    Property = "ContentType",
                    SimpleOperator = ExactTargetClient.SimpleOperators.equals,
                    Value = new string[] { "dataextension" }
                };

                var request = new ExactTargetClient.RetrieveRequest
                {
                    ObjectType = "DataFolder",
                    Properties = new string[] { "ID", "Name", "ParentFolder.ID", "ParentFolder.Name" },
                    Filter = contentTypeFilter
                };

                var config = channel as ChannelEmailDataTransfer;
                // The configured root folder name is trimmed before matching. Only folders whose
                // direct parent has that name are returned, not deeper descendants.
                if (config != null && !string.IsNullOrWhiteSpace(config.DataExtensionRootFolder))
                {
                    var folderNameFilter = new ExactTargetClient.SimpleFilterPart()
                    {
                        Property = "ParentFolder.Name",
                        SimpleOperator = ExactTargetClient.SimpleOperators.equals,
                        Value = new[] { config.DataExtensionRootFolder.Trim() }
                    };

                    // The content-type filter is replaced by an AND of both conditions, so both
                    // must hold.
                    request.Filter = new ExactTargetClient.ComplexFilterPart
                    {
                        LeftOperand = contentTypeFilter,
                        LogicalOperator = ExactTargetClient.LogicalOperators.AND,
                        RightOperand = folderNameFilter
                    };
                }

                ExactTargetClient.APIObject[] resultsDataFolder;
                string statusDataFolder;

                using (ExactTargetClient.SoapClient client = GetExactTargetClient(channel))
                {
                    PerformRetrieveRequest(client, request, RetryAttemptStart, channel.APICallRetryPeriod, Plugins.Globalization.Shared.RetrieveDataExtensionFolder, out resultsDataFolder, out statusDataFolder);
                    // A non-OK status, a null array and an empty array all give an empty sequence.
                    if (!string.Equals(statusDataFolder, OkStatus, StringComparison.InvariantCultureIgnoreCase) || resultsDataFolder == null || (resultsDataFolder != null && !resultsDataFolder.Any()))
                    {
                        return Array.Empty<ExactTargetClient.DataFolder>();
                    }
                    else
                    {
                        // Cast is deferred, so the results are converted when the caller
                        // enumerates them, after the client is disposed. An element that is not a
                        // DataFolder throws at that point.
                        return resultsDataFolder.Cast<ExactTargetClient.DataFolder>();
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
