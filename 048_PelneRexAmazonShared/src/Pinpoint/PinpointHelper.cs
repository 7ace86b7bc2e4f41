/*
 * Static helpers that connect a messaging channel to Amazon Pinpoint, to its SMS event files in S3
 * and to the local reporting tables. Most public methods wrap one client call, and on failure they
 * log and then rethrow. AddToSendLookup records each sent campaign in a send lookup table or
 * document collection. GetCampaignExecutions reads back the last 30 days of that lookup, and
 * ImportSendLevelReportingData turns each campaign's activity into fulfillment state counts
 * through UpdateMetricResults. ImportSmsTrackingData reads event files newer than a timestamp kept
 * in the element configuration, maps each status to a state name and imports the rows in batches,
 * while the remaining helpers validate push templates and build personalization tags, names and
 * formats.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Amazon.Shared.Pinpoint.Api;
using PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;
using PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts.Sms;
using PelneRex.Amazon.Shared.Pinpoint.Import;
using PelneRex.Amazon.Shared.Pinpoint.SMS;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Planning;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using AwsPinpointClient = PelneRex.Amazon.Shared.Pinpoint.Api.AwsPinpointClient;
using AwsPinpointIdentityClient = PelneRex.Amazon.Shared.Pinpoint.Api.AwsPinpointIdentityClient;
using GlobalizationStrings = PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Amazon.Shared.Pinpoint
{
    public static class PinpointHelper
    {
        /// <summary>
        /// Lists every Pinpoint application the channel's client returns and turns each one into an
        /// ID and name pair. The list is fully built before it is returned, so callers get a
        /// materialized collection and not a lazy sequence.
        /// </summary>
        public static IEnumerable<PinpointApplicationInfo> GetAwsPinpointApplications(IChannelAmazonPinpoint channel)
        {
            try
            {
                var client = AwsPinpointClient.Create(channel, false);

                var applications = client.GetApps();
                var applicationCollection = new List<PinpointApplicationInfo>();
                foreach (var app in applications)
                {
                    applicationCollection.Add(new PinpointApplicationInfo
                    {
                        ApplicationId = app.Id,
                        ApplicationName = app.Name
                    });
                }

                return applicationCollection;
            }
            catch (Exception e)
            {
                // This log-then-rethrow pattern repeats through the class: the error is recorded
                // under the "Business Error" category and the bare throw passes the original
                // exception and its stack trace on to the caller, so nothing is swallowed at this
                // level.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Test write permission for specified folder network path in selected AWS S3 bucket and remove created test file after test.
        /// To test write permission in specific bucket folder, channel name is required.
        /// </summary>
        /// <param name="channelName">Channel name value</param>
        /// <param name="folderId">Specified bucket folder location ID</param>
        /// <param name="bucketFolder">Specified bucket folder location</param>
        /// <param name="opsConnectionString">Operation database connection string</param>
        /// <exception cref="AWSUserException"></exception>
        public static void TestAwsS3BucketReadWritePermission(string channelName, string folderId,
            ContentManagementFolderSerializor bucketFolder, string opsConnectionString)
        {
            // The check runs in three steps against one connector. Listing the folder proves read
            // access, uploading a small file proves write access, and deleting that file removes
            // the test object. A failure at any step is logged and rethrown. When the upload
            // succeeds but the delete fails, the test file stays in the bucket.
            try
            {
                // folderId must be a GUID string; Guid.Parse throws on any other text, and that
                // exception takes the same log-and-rethrow path as the connector errors.
                IContentManagementConnector ecp = GetAwsContentManagementConnector(Guid.Parse(folderId), opsConnectionString);

                ContentManagementFolderItem currentFolder = bucketFolder.GetFolderItem();

                // The listing result is discarded. The call matters only because it fails when the
                // folder cannot be read, which stops the test before anything is written.
                ecp.GetFolderContents(currentFolder, true, new List<string>());

                using (MemoryStream stream = new MemoryStream())
                {
                    var data = Encoding.UTF8.GetBytes("test");
                    stream.Write(data, 0, data.Length);
                    // Writing leaves the stream position at the end, so it is rewound to 0;
                    // without this the upload would read from the end and send an empty file
                    // instead of the four "test" bytes.
                    stream.Position = 0;

                    // The test file is named after the channel with illegal characters removed
                    // plus a .csv extension. Two channels share a test file name only when their
                    // cleaned names are equal.
                    string testFileName = QueryGeneratorHelper.RemoveIllegalCharacters(channelName, true) + ".csv";
                    // exclude root bucket name
                    string testFileFullPath = currentFolder.FullPath.TrimStart('/');
                    // remove folder name from path
                    testFileFullPath = testFileFullPath.Replace(currentFolder.Name, string.Empty);
                    // append test file name in the path
                    testFileFullPath = testFileFullPath + "/" + testFileName;

                    ecp.UploadFileStream(currentFolder, testFileName, stream, false);

                    string targetFolderName = currentFolder.Name;
                    // When the folder has a domain name and its full path ends in a slash, the
                    // delete uses a different target. The folder name becomes the second
                    // slash-separated segment of the domain name, and the path becomes the
                    // untrimmed full path plus the file name. For a domain name "x/reports" the
                    // target folder name is "reports".
                    if (!string.IsNullOrEmpty(currentFolder.DomainName) &&
                        currentFolder.FullPath.EndsWith("/"))
                    {
                        // replace folder name with bucket name domain and append test file name in full path
                        targetFolderName = currentFolder.DomainName.Split('/')[1];
                        testFileFullPath = currentFolder.FullPath + testFileName;
                    }

                    // The delete uses the folder name and path worked out above, not the folder
                    // item passed to the upload, so both must point at the same object for the
                    // test file to be removed.
                    ecp.DeleteFilePath(targetFolderName, testFileFullPath);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Get AWS Segment ARN role value by role name
        /// </summary>
        /// <param name="channel">Specified channel object</param>
        /// <returns></returns>
        public static string GetAwsSegmentArnRole(ChannelBase channel)
        {
            try
            {
                // A channel that is not a Pinpoint channel gives an empty string rather than an
                // error, so callers must read an empty result as "no role" and not as a failed
                // lookup.
                if (channel is not IChannelAmazonPinpoint awsPinpoint) return string.Empty;

                // The identity client resolves the channel's configured segment role to its ARN,
                // and the client's answer is returned as given.
                var client = AwsPinpointIdentityClient.Create(channel);
                return client.GetArnRole(awsPinpoint.SegmentRoleArn);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Create AWS Pinpoint segment import job
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="request"></param>
        /// <exception cref="AmazonPinpointPelneRexException"></exception>
        /// <returns></returns>
        public static SegmentImportJobInfo CreateSegmentImportJob(IChannelAmazonPinpoint channel, ImportJobRequest request)
        {
            try
            {
                // The three required fields are checked in this order, so a request missing both
                // the segment name and the role reports only the segment name. Whitespace-only
                // values count as missing. These validation exceptions also pass through the catch
                // below, so they are logged before they reach the caller.
                if (string.IsNullOrWhiteSpace(request.SegmentName))
                {
                    throw new AmazonPinpointPelneRexException("Segment name is required to create segment import job");
                }

                if (string.IsNullOrWhiteSpace(request.S3Url))
                {
                    throw new AmazonPinpointPelneRexException("AWS S3 bucket file URL is required to create segment import job");
                }

                if (string.IsNullOrWhiteSpace(request.RoleArn))
                {
                    throw new AmazonPinpointPelneRexException("Segment role ARN is required to create segment import job");
                }

                var client = AwsPinpointClient.Create(channel, true);
                var import = client.CreateSegmentImportJob(request);

                // A null response from the client becomes an exception, so callers never get a job
                // info object without IDs.
                if (import == null)
                {
                    throw new AmazonPinpointPelneRexException("Failed to create segment import job");
                }

                // Only the job ID and the segment ID from the job info are kept from the client's
                // response.
                return new SegmentImportJobInfo
                {
                    ImportJobId = import.JobId,
                    SegmentId = import.JobInfo.SegmentId
                };
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Get AWS Pinpoint segment import job by ID
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="jobId"></param>
        /// <exception cref="AmazonPinpointPelneRexException"></exception>
        /// <returns></returns>
        public static ImportJobResult GetSegmentImportJob(IChannelAmazonPinpoint channel, string jobId)
        {
            try
            {
                var client = AwsPinpointClient.Create(channel, true);
                // A job the client reports as absent (null) becomes the same Pinpoint exception
                // type used for validation, so callers can count on a non-null result.
                var job = client.GetImportJob(jobId);

                if (job == null)
                {
                    throw new AmazonPinpointPelneRexException("Segment import job not found");
                }

                return job;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Get AWS Pinpoint segment import job summary
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="segmentId"></param>
        /// <returns></returns>
        public static SegmentImportJobSummary GetSegmentImportJobsSummary(IChannelAmazonPinpoint channel, string segmentId)
        {
            try
            {
                // Adds up the processed and failed counts of every import job for a segment,
                // reading pages of up to 200 jobs. For example, jobs with 100 processed and 2
                // failed, and with 50 processed and 0 failed, give totals of 150 and 2. A null or
                // empty first page returns a summary with default values.
                var client      = AwsPinpointClient.Create(channel, true);
                var job         = client.GetSegmentImportJob(segmentId, 200, string.Empty);

                if (job == null || job.Jobs?.Any() != true)
                {
                    return new SegmentImportJobSummary();
                }

                long totalSuccess = 0, totalFailed = 0;

                foreach (var data in job?.Jobs ?? [])
                {
                    totalSuccess += data.TotalProcessed;
                    totalFailed += data.TotalFailures;
                }

                // Paging follows the next-page token until it is empty. It also stops when a later
                // page is null or has no jobs, so a page that returns a token but no jobs cannot
                // keep the loop running.
                while (!string.IsNullOrEmpty(job.NextPageToken))
                {
                    job = client.GetSegmentImportJob(segmentId, 200, job.NextPageToken);
                    if (job == null || job.Jobs?.Any() != true)
                    {
                        break;
                    }

                    foreach (var data in job?.Jobs ?? [])
                    {
                        totalSuccess += data.TotalProcessed;
                        totalFailed += data.TotalFailures;
                    }
                }

                return new SegmentImportJobSummary
                {
                    TotalProcessed = totalSuccess,
                    TotalFailures = totalFailed
                };
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Create AWS Pinpoint Campaign
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PinpointCampaign CreatePinpointCampaign(IChannelAmazonPinpoint channel,
            PinpointCampaignRequest request)
        {
            try
            {
                // A thin wrapper: the request goes to the client unchanged and the client's
                // campaign, null included, goes back to the caller.
                var client = AwsPinpointClient.Create(channel, true);
                var campaign = client.CreatePinpointCampaign(request);
                return campaign;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Get Pinpoint campaign by ID
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="campaignId"></param>
        /// <returns></returns>
        public static PinpointCampaign GetPinpointCampaign(IChannelAmazonPinpoint channel, string campaignId)
        {
            try
            {
                // Like campaign creation, the lookup adds nothing but client creation and error
                // logging. The client's result is returned without checks.
                var client = AwsPinpointClient.Create(channel, true);
                var campaign = client.GetCampaign(campaignId);
                return campaign;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Get ECP for the given folder.
        /// </summary>
        public static IContentManagementConnector GetAwsContentManagementConnector(Guid folderId,
    string opsConnectionString)
        {
            // The connector collection is loaded with isLoadAll set to false and then searched by
            // the folder's GUID.
            ContentManagementConnectors connectors = CollectionPersistence
                .GetObjectCollection<ContentManagementConnectors>(
                    opsConnectionString, isLoadAll: false);
            IContentManagementConnector connector = connectors.GetObject(folderId);
            // A missing connector throws, so callers always get a non-null connector or an
            // exception. Unlike the other public methods, this one does not log before throwing.
            if (connector == null)
            {
                throw new AWSUserException("Amazon S3 content provider could not be found");
            }

            return connector;
        }

        /// <summary>
        /// Returns a list of readable error messages. The list is empty when the template passes or
        /// is null, so callers check the count instead of catching exceptions. Action URLs must be
        /// absolute, and each message body is checked either as JSON or against a 200-character
        /// limit, depending on sendAsJson. Embedded objects from the main, Android and iOS messages
        /// are pooled for the attribute and dynamic-asset checks at the end.
        /// </summary>
        public static IEnumerable<string> ValidateMessageTemplate(PushNotificationDirectTemplate pinpointTemplate, bool sendAsJson)
        {
            List<string> errors = [];

            if (pinpointTemplate == null)
            {
                return errors;
            }

            // Uri.TryCreate with UriKind.Absolute rejects relative and empty values, so "/page" or
            // "" fails while a value with a scheme such as https passes. The URL is checked only
            // for the matching action, and other actions ignore it.
            if (pinpointTemplate.NotifyAction == MessageActionEnum.WebpageUrl &&
                !Uri.TryCreate(pinpointTemplate.WebpageUrl, UriKind.Absolute, out _))
            {
                errors.Add("Web page message action requires web page URL");
            }

            if (pinpointTemplate.NotifyAction == MessageActionEnum.CustomUrl &&
                !Uri.TryCreate(pinpointTemplate.DeepLink, UriKind.Absolute, out _))
            {
                errors.Add("Deep link message action requires deep link URL");
            }

            // The pool starts with the main message's embedded objects, or empty when there is no
            // main message, and the platform overrides add to it. An attribute used in several
            // messages is counted once for each use.
            var embeddedObjects = pinpointTemplate.Message?.GetAllEmbeddedObjects() ?? [];

            if (pinpointTemplate.Message != null)
            {
                var message = pinpointTemplate.Message.Content;

                // In JSON mode the body must parse as a JSON object. JObject.Parse rejects arrays
                // and bare values, and any parse failure becomes a single error message. Length is
                // not checked in this mode.
                if (sendAsJson)
                {
                    // validate as valid JSON
                    try
                    {
                        JObject.Parse(pinpointTemplate.Message.Content);
                    }
                    catch (Exception)
                    {
                        errors.Add("Message is not valid JSON content");
                    }
                }
                else
                {
                    // validate as maximum of allowed characters
                    if ((message ?? string.Empty).Length > 200)
                    {
                        errors.Add(string.Format("Message must not more than {0} characters long", 200));
                    }
                }
            }

            // Android content is checked and pooled only when the override flag is set and a
            // message exists. Otherwise nothing extra is checked for Android.
            if (pinpointTemplate.OverrideAndroid && pinpointTemplate.AndroidMessage != null)
            {
                var andEmbeddedObjects = pinpointTemplate.AndroidMessage.GetAllEmbeddedObjects();
                embeddedObjects.AddRange(andEmbeddedObjects);

                var message = pinpointTemplate.AndroidMessage.Content;

                if (sendAsJson)
                {
                    // validate as valid JSON
                    try
                    {
                        JObject.Parse(pinpointTemplate.AndroidMessage.Content);
                    }
                    catch (Exception)
                    {
                        errors.Add("Android message is not valid JSON content");
                    }
                }
                else
                {
                    // validate as maximum of allowed characters
                    if ((message ?? string.Empty).Length > 200)
                    {
                        errors.Add(string.Format("Android message must not more than {0} characters long", 200));
                    }
                }
            }

            // iOS follows the same rule as Android. It is checked and pooled only when its
            // override flag is set and its message is present.
            if (pinpointTemplate.OverrideIos && pinpointTemplate.IosMessage != null)
            {
                var andEmbeddedObjects = pinpointTemplate.IosMessage.GetAllEmbeddedObjects();
                embeddedObjects.AddRange(andEmbeddedObjects);

                var message = pinpointTemplate.IosMessage.Content;

                if (sendAsJson)
                {
                    // validate as valid JSON
                    try
                    {
                        JObject.Parse(message);
                    }
                    catch (Exception)
                    {
                        errors.Add("IOS message is not valid JSON content");
                    }
                }
                else
                {
                    // validate as maximum of allowed characters
                    if ((message ?? string.Empty).Length > 200)
                    {
                        errors.Add(string.Format("IOS message must not more than {0} characters long", 200));
                    }
                }
            }

            // AttributeCount goes down into nested text content but not into dynamic content, so
            // the limit of 40 applies to the attribute columns of all checked messages together.
            if (AttributeCount(embeddedObjects) > 40)
            {
                errors.Add("Cannot be more than 40 attribute columns");
            }

            // The dynamic-asset error is raised only in JSON mode. Plain text messages may contain
            // dynamic or localized assets.
            if (IsDynamicAsset(embeddedObjects) && sendAsJson)
            {
                errors.Add("Dynamic asset is not supported in sending message as JSON payload");
            }

            return errors;
        }

        public static void ImportSendLevelReportingData(this IChannelAmazonPinpoint channel,
            SendLevelReportingArgs args)
        {
            try
            {
                // Refreshes delivery counts for each campaign found in the send lookup for the
                // active executions. Campaign activity totals set the Sent and Undelivered states,
                // and Pinpoint event channels also set every other fulfillment state from grouped
                // event data. Channels that are not dataflow channels return at once.
                if (channel is not ChannelDataflowBase dataflowChannel)
                {
                    return;
                }

                InteractionWorkflowDataContext dataContext = args.DataContext;

                // GetCampaignExecutions reads only send-lookup rows from the last 30 days, so
                // campaigns sent earlier are no longer refreshed here.
                var campaigns = channel.GetCampaignExecutions(args);

                var client = AwsPinpointClient.Create(channel, true);

                foreach (var execution in campaigns)
                {
                    var exec = execution.ChannelExecutionObject;

                    try
                    {
                        var campaignResult = client.GetCampaignActivity(execution.CampaignID);
                        // A campaign with no activity result is skipped, and its counts are left
                        // as they were.
                        if (campaignResult == null)
                        {
                            continue;
                        }

                        // Undelivered is the gap between endpoints and sends, with zero as the
                        // floor. For example, 1,000 endpoints and 950 sent give 50 undelivered,
                        // and 950 endpoints with 1,000 sent give 0.
                        var totalSuccess = campaignResult.TotalSent;
                        long totalFailed = 0;

                        if (campaignResult.TotalEndpoint > totalSuccess)
                        {
                            totalFailed = campaignResult.TotalEndpoint - totalSuccess;
                        }

                        // mark as Sent
                        UpdateMetricResults(new FulfillmentMetricResult
                        {
                            Channel = dataflowChannel,
                            DataContext = dataContext,
                            ChannelExecutionObject = exec,
                            StateName = "Sent",
                            AllowCountDecrease = false,
                            IsAddAsIncrement = false,
                            Count = totalSuccess
                        });

                        // mark as Undelivered
                        UpdateMetricResults(new FulfillmentMetricResult
                        {
                            Channel = dataflowChannel,
                            DataContext = dataContext,
                            ChannelExecutionObject = exec,
                            StateName = "Undelivered",
                            AllowCountDecrease = true,
                            IsAddAsIncrement = false,
                            Count = totalFailed
                        });

                        // Both counts replace the stored value rather than adding to it. Sent may
                        // not decrease, while Undelivered may, because it shrinks as TotalSent
                        // grows. The pair is committed here, before the event-state step, so a
                        // later failure for this campaign leaves them saved.
                        dataContext.SubmitChanges();

                        // Only AWS Pinpoint Event channels import event state metrics
                        if (channel is not IChannelAmazonPinpointEvent)
                        {
                            continue;
                        }

                        // create import table for state results
                        var eventStats = new StateGroupByCounter(args.OpsConnectionString)
                            .GetGroupByTable(args.DatabaseObjects, exec);

                        // create metric results lookup for states, defaulting all to zero

                        var metricResults = new Dictionary<string, long>();

                        // Every state except Targeted and states flagged as excluded starts at
                        // zero. States missing from the grouped event data are therefore reset to
                        // 0 rather than keeping an older count.
                        foreach (var state in dataflowChannel.ChannelFulfillmentStates.GetAllStates())
                        {
                            if (state.Name == "Targeted")
                            {
                                continue;
                            }

                            if (state is ChannelFulfillmentState cfs && cfs.IsExcludeState)
                            {
                                continue;
                            }

                            metricResults[state.Name] = 0;
                        }

                        // iterate stats and override from lookup
                        foreach (DataRow row in eventStats.Rows)
                        {
                            // Column 0 holds the database state name and column 1 its count. Rows
                            // with a null in either column, or with a name the channel does not
                            // know, are skipped, and a state that appears twice keeps the count
                            // from its last row.
                            if (row[0] == DBNull.Value || row[1] == DBNull.Value)
                            {
                                continue;
                            }

                            var state = dataflowChannel.ChannelFulfillmentStates
                                .GetStateOnDBName(row[0].ToString());
                            if (state == null)
                            {
                                continue;
                            }

                            // Convert.ToInt64 accepts any of the numeric types the database may
                            // return for the count.
                            metricResults[state.Name] = Convert.ToInt64(row[1]);
                        }

                        // update counts in data context
                        foreach (var metric in metricResults)
                        {
                            // Each state is written and committed on its own, so a failure partway
                            // through leaves the earlier states committed.
                            UpdateMetricResults(new FulfillmentMetricResult
                            {
                                Channel = dataflowChannel,
                                DataContext = dataContext,
                                ChannelExecutionObject = exec,
                                StateName = metric.Key,
                                AllowCountDecrease = false,
                                IsAddAsIncrement = false,
                                Count = metric.Value
                            });
                            dataContext.SubmitChanges();
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure for one campaign is logged twice: through the channel log with
                        // the channel execution ID, and through the general handler. It is not
                        // rethrown, so the remaining campaigns are still processed.
                        LogErrorMessage(dataflowChannel, $"Error updating Amazon Pinpoint reporting data: {exec.ChannelExecutionID}. {GlobalizationStrings.Error}: {e.Message}");
                        LoggerHelper.HandleException(e, "Business Error");
                    }
                }
            }
            catch (Exception e)
            {
                // Only failures outside the per-campaign loop reach this point, such as reading
                // the send lookup or creating the client, and those are rethrown.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public static void ImportSmsTrackingData(this ChannelPinpointSms channel,
            SendLevelReportingArgs args,
            CampaignExecution[] campaignExecutions)
        {
            // Imports SMS delivery events from the files in the channel's S3 event folder into
            // state results. hardBounces counts every event that was mapped and counted, not only
            // bounces, and fileCount counts the files selected. The finally block reports both,
            // even when an exception ends the run.
            int hardBounces = 0,
                fileCount = 0;

            try
            {
                PluginLoggerHelper.TraceVerboseInformation(channel,
                    $"AWS End User Messaging Trace Channel Synchronization Tasks: '{channel.Name}' sync starting at {DateTime.Now:yyyy-MM-dd HH:mm:ss}");

                // With no stored timestamp every dated file in the folder qualifies, since
                // DateTime.MinValue is earlier than any creation time. DateTime.Parse uses the
                // current culture, so the stored value must be readable in it.
                DateTime lastDateImported = DateTime.MinValue;
                var folderLastDateImportedAttribute = args.ElementConfig.Attribute("lastFileDateTimeSync");
                if (folderLastDateImportedAttribute != null)
                {
                    lastDateImported = DateTime.Parse(folderLastDateImportedAttribute.Value);
                }

                var connector = GetAwsContentManagementConnector(Guid.Parse(channel.AmazonS3EventBucketFolderId), args.OpsConnectionString);
                var currentFolder = channel.AmazonS3EventBucketFolder.GetFolderItem();

                // GetEventFiles walks subfolders too and returns only files created after the
                // stored timestamp whose paths contain a dated stamp.
                var eventFiles = GetEventFiles(channel, connector, currentFolder, lastDateImported);

                if (eventFiles == null || !eventFiles.Any())
                {
                    PluginLoggerHelper.TraceVerboseInformation(channel,
                        $"AWS End User Messaging Trace Channel Synchronization Tasks: '{channel.Name}' sync completed at {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
                    return;
                }

                // Files are processed oldest first because the timestamp is saved after each file.
                // An error in a later file then leaves the earlier files recorded as done, and the
                // next run picks up after them.
                var events = eventFiles.OrderBy(e => e.DateCreated).ToArray();

                fileCount = eventFiles.Count;

                foreach (var file in events)
                {
                    // create reader
                    using var reader = new StreamReader(connector.GetFileStream(file));
                    // The reader is disposed at the end of each file's iteration. importedRows
                    // counts rows in the current batch, and unsubRows records whether the batch
                    // holds an opt-out, so the import is told to handle unsubscribes.
                    var importedRows = 0;
                    var unsubRows = false;

                    // A fresh import table is made for each file and again after each flush, so no
                    // batch carries rows that were already imported.
                    var importTable = new StateImportData(args.DatabaseObjects, args.OpsConnectionString,
                        args.ActiveFulfillmentActivities, true, channel, string.Empty, args.SuppressionTable, false);

                    while (!reader.EndOfStream)
                    {
                        try
                        {
                            var line = reader.ReadLine();
                            if (string.IsNullOrEmpty(line))
                            {
                                continue;
                            }

                            // Each non-empty line is one JSON event. A line that fails to
                            // deserialize throws into the catch below and is skipped without
                            // stopping the file. Events that are not SMS events, or that have no
                            // attributes, are ignored.
                            var jsonEvent = JsonConvert.DeserializeObject<SmsEvent>(line);

                            if (!jsonEvent.IsSmsEvent || jsonEvent.Attributes == null)
                            {
                                continue;
                            }

                            // match campaign to campaign execution or skip event entirely
                            var execution = campaignExecutions.FirstOrDefault(rec => rec.CampaignID == jsonEvent.Attributes.CampaignId);
                            // The event's campaign ID must match one of the supplied campaign
                            // executions. The first match wins, so if several executions share a
                            // campaign ID, only the first is credited.
                            if (execution == null)
                            {
                                continue;
                            }

                            var channelExecId = execution.ChannelExecutionObject.ChannelExecutionID;
                            var smsDestination = jsonEvent.Attributes.DestinationPhoneNumber;
                            var eventType = jsonEvent.EventType;
                            var dateRecorded = jsonEvent.EventDateTime;

                            string state = null;
                            // The event type is checked first: an opt-out adds an Unsubscribed row
                            // with the reason "User Request" directly. state stays null, so the
                            // generic add below is skipped, but the row still counts toward the
                            // batch.
                            if ("_SMS.OPTOUT".Equals(eventType, StringComparison.InvariantCultureIgnoreCase))
                            {
                                unsubRows = true;
                                importTable.Add(smsDestination, "Unsubscribed", channelExecId, dateRecorded, string.Empty,
                                    true, "User Request");
                            }
                            else if (("_SMS.FAILURE".Equals(eventType, StringComparison.InvariantCultureIgnoreCase) && (
                                        "Failed to send because Invalid PhoneNumber".Equals(jsonEvent.Attributes.Status, StringComparison.InvariantCultureIgnoreCase) ||
                                        "INVALID".Equals(jsonEvent.Attributes.Status, StringComparison.InvariantCultureIgnoreCase)
                                    )) ||
                                    "INVALID_PHONE_NUMBER".Equals(jsonEvent.Attributes.Status, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // The invalid-phone rule has two forms: a failure event whose
                                // status is the invalid-phone-number text or "INVALID", or any
                                // event with status INVALID_PHONE_NUMBER. So "INVALID" on a
                                // failure event gives InvalidPhoneNumbers, while the same status
                                // on another event type falls through to Invalid.
                                state = "InvalidPhoneNumbers";
                            }
                            else if ("INVALID".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "Invalid";
                            }
                            else if ("DELIVERED".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase) ||
                                     "SUCCESSFUL".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                // DELIVERED and SUCCESSFUL both map to Delivered. Every comparison
                                // here ignores case, so "delivered" matches as well.
                                state = "Delivered";
                            }
                            else if ("PENDING".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "Pending";
                            }
                            else if ("UNREACHABLE".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                // From here on, each status code maps to exactly one state name,
                                // and the first matching branch decides.
                                state = "Unreachable";
                            }
                            else if ("UNKNOWN".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "Unknown";
                            }
                            else if ("BLOCKED".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "Blocked";
                            }
                            else if ("CARRIER_UNREACHABLE".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "CarrierUnreachable";
                            }
                            else if ("SPAM".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "SPAM";
                            }
                            else if ("INVALID_MESSAGE".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "InvalidMessage";
                            }
                            else if ("CARRIER_BLOCKED".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "CarrierBlocked";
                            }
                            else if ("TTL_EXPIRED".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "TTLExpired";
                            }
                            else if ("MAX_PRICE_EXCEEDED".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "MaxPriceExceeded";
                            }
                            else if ("NO_QUOTA_LEFT_ON_ACCOUNT".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "NoQuotaLeftOnAccount";
                            }
                            else if ("NO_ORIGINATION_IDENTITY_AVAILABLE_TO_SEND".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "NoOriginationIdentityAvailableToSend";
                            }
                            else if ("DESTINATION_COUNTRY_NOT_SUPPORTED".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "DestinationCountryNotSupported";
                            }
                            else if ("ACCOUNT_IN_SANDBOX".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "AccountInSandbox";
                            }
                            else if ("RATE_EXCEEDED".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "RateExceeded";
                            }
                            else if ("INVALID_ORIGINATION_IDENTITY".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "InvalidOriginationIdentity";
                            }
                            else if ("ORIGINATION_IDENTITY_DOES_NOT_EXIST".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "OriginationIdentityDoesNotExist";
                            }
                            else if ("INVALID_DLT_PARAMETERS".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "InvalidDLTParameters";
                            }
                            else if ("INVALID_PARAMETERS".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "InvalidParameters";
                            }
                            else if ("ACCESS_DENIED".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "AccessDenied";
                            }
                            else if ("INVALID_KEYWORD".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "InvalidKeyword";
                            }
                            else if ("INVALID_SENDER_ID".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "InvalidSenderID";
                            }
                            else if ("INVALID_POOL_ID".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "InvalidPoolID";
                            }
                            else if ("SENDER_ID_NOT_SUPPORTED_FOR_DESTINATION".Equals(jsonEvent.Attributes.Status,
                                         StringComparison.InvariantCultureIgnoreCase))
                            {
                                state = "SenderIdNotSupportedForDestination";
                            }
                            else
                            {
                                // An unrecognized status skips the event entirely. It is not added
                                // and counts neither toward the batch nor toward the reported
                                // total.
                                continue;
                            }

                            // state is null here only for opt-outs, which were already added
                            // above.
                            if (state != null)
                            {
                                importTable.Add(smsDestination, state, channelExecId, dateRecorded, jsonEvent.Attributes.Status,
                                    false, string.Empty);
                            }

                            importedRows++;
                            hardBounces++;

                            // A batch is flushed when it reaches 5,000 rows or when this row was
                            // the file's last line. Lines skipped after the last counted row never
                            // reach this check, which is why a leftover batch is flushed again
                            // after the loop.
                            if (importedRows >= 5000 || reader.EndOfStream)
                            {
                                // Only the unsubscribe flag varies between batches. Soft bounces,
                                // hard bounces and complaints are always passed as false.
                                ExecuteImportTable(importTable, false, false, false, unsubRows, args.SuppressionTableKey);

                                importedRows = 0;
                                unsubRows = false;
                                importTable = new StateImportData(args.DatabaseObjects, args.OpsConnectionString,
                                    args.ActiveFulfillmentActivities, true, channel, string.Empty, args.SuppressionTable,
                                    false);
                            }
                        }
                        catch (Exception e)
                        {
                            // Errors whose message reports extra text after the JSON content are
                            // dropped without logging, and all other errors are logged. Either way
                            // the line is skipped and reading goes on with the next line.
                            if (e.Message.IndexOf("Additional text encountered after finished reading JSON content", StringComparison.CurrentCultureIgnoreCase) < 0)
                            {
                                LoggerHelper.HandleException(e, "Business Error");
                            }
                        }
                    }

                    // The rest of a partial batch is imported after each file, so rows followed
                    // only by skipped lines are not lost. When the last counted row was on the
                    // final line, that batch was already flushed and importedRows is 0.
                    if (importedRows > 0)
                    {
                        ExecuteImportTable(importTable, false, false, false, unsubRows, args.SuppressionTableKey);
                    }

                    // The stored timestamp moves to this file's creation time only after its rows
                    // are imported. GetEventFiles compares with a strict less-than, so the same
                    // file is not read again on the next run.
                    args.ElementConfig.SetAttributeValue("lastFileDateTimeSync", file.DateCreated);
                }

                PluginLoggerHelper.TraceVerboseInformation(channel,
                    $"AWS End User Messaging Trace Channel Synchronization Tasks: '{channel.Name}' sync completed at {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
            finally
            {
                // This trace runs on success, on the early return and on failure, reporting
                // however many events and files were reached.
                PluginLoggerHelper.TraceVerboseInformation(channel,
                    $"AWS End User Messaging Trace Channel Synchronization Tasks: '{channel.Name}' {hardBounces} event(s) imported across {fileCount} event files");
            }
        }

        // Import data to NORTALIA_StateImport for state results for SMS tracking workflows

        private static void ExecuteImportTable(StateImportData importTable, bool hasSoftBounces, bool hasHardBounces,
            bool hasComplaints, bool hasUnsubscribes, string suppressionContactKey = "EmailAddress")
        {
            // Builds a map from state key to display name for the complaint-type states in the
            // batch and hands it to the import. With every flag false the map is empty, and
            // hasUnsubscribes alone gives one entry, "Unsubscribed" to "Unsubscribed". The default
            // contact key applies only when a caller omits it.
            try
            {
                // build dictionary of state names
                Dictionary<string, string> complaintStatesToImport = new Dictionary<string, string>();
                if (hasSoftBounces)
                {
                    complaintStatesToImport.Add("SoftBounced", "Soft Bounced");
                }

                if (hasHardBounces)
                {
                    complaintStatesToImport.Add("HardBounced", "Hard Bounced");
                }

                if (hasComplaints)
                {
                    complaintStatesToImport.Add("Complaint", "Complaint");
                }

                if (hasUnsubscribes)
                {
                    complaintStatesToImport.Add("Unsubscribed", "Unsubscribed");
                }

                // execute import
                importTable.Import(complaintStatesToImport, false, suppressionContactKey);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Collects event files under a folder, walking into subfolders except those whose names
        /// start with a dot. A file qualifies when its full path contains a stamp of four digits
        /// beginning with 2, then month, day and three two-digit groups joined by dashes, and when
        /// it was created after lastDateTime. Each result carries the top event folder's name as a
        /// parameter, even when it was found in a subfolder.
        /// </summary>
        private static List<ExternalFileObject> GetEventFiles(IChannelAmazonPinpointEvent channel,
            IContentManagementConnector ecp, ContentManagementFolderItem currentFolder, DateTime lastDateTime)
        {
            // read file names in folder and sub-folder
            var globalFileItems = new List<ExternalFileObject>();
            var sourceTypeParameterName = channel.AmazonS3EventBucketFolder.Name;

            var folderItems = ecp.GetFolderContents(currentFolder, true, new List<string>());

            foreach (var item in folderItems)
            {
                switch (item)
                {
                    case ContentManagementFolderItem folderItem when !folderItem.Name.StartsWith(".", StringComparison.CurrentCultureIgnoreCase):
                        globalFileItems.AddRange(GetEventFiles(channel, ecp, folderItem, lastDateTime));
                        break;
                    case ContentManagementFileItem file:
                    {
                        var filePath = file.FullPath;

                        if (!string.IsNullOrEmpty(filePath))
                        {
                            Regex yearExp = new Regex(@"2[0-9]{3}-[01][0-9]-[0-3][0-9]-\d{2}-\d{2}-\d{2}",
                                RegexOptions.IgnoreCase);

                            // Both conditions must hold. Files without a dated stamp in their path
                            // are ignored whatever their creation time, and dated files are
                            // ignored unless they are newer than the stored timestamp.
                            if (yearExp.Match(filePath).Success && lastDateTime < file.DateCreated)
                            {
                                var externalFile = new ExternalFileObject
                                {
                                    FilePath = file.FullPath,
                                    DateCreated = file.DateCreated
                                };
                                externalFile.Parameters.Add(sourceTypeParameterName);
                                globalFileItems.Add(externalFile);
                            }
                        }

                        break;
                    }
                }
            }

            return globalFileItems;
        }

        /// <summary>
        /// Update FullfilmentActivities StateGroup values based on channel execution
        /// </summary>
        public static void UpdateMetricResults(FulfillmentMetricResult result)
        {
            // The state is looked up by name among the channel's fulfillment states first, then
            // among its fulfillment metrics. A name found in neither place is ignored without
            // error, so its count is dropped. Otherwise the update is stamped with the current UTC
            // time, and the increment, decrease and breakdown settings pass through unchanged.
            var state = result.Channel.ChannelFulfillmentStates.GetState(result.StateName);

            if (state == null)
            {
                // State not found in states, fall back to the channel's fulfillment metrics
                state = result.Channel.ChannelFulfillmentMetrics.GetState(result.StateName);
                if (state == null)
                {
                    return;
                }
            }

            PlanFulfillmentHelper.UpdateStateResults(result.DataContext, result.ChannelExecutionObject, state.ID,
                result.StateName, result.Channel.Name, result.Count, DateTime.UtcNow, result.IsAddAsIncrement,
                result.AllowCountDecrease, result.BreakdownElement);
        }

        public static void AddToSendLookup(this DatabaseAdapterObjects databaseObjects,
            string campaignId,
            int channelExecutionId,
            Guid channelId)
        {
            // Records that a campaign was sent for a channel execution, so GetCampaignExecutions
            // can later map campaigns back to executions. DateSent is local time in both storage
            // modes, which matches the local-time 30-day filter used when reading.
            try
            {
                // In document database mode, the lookup row goes into the NORTALIA_PinpointSendLookup
                // collection and no SQL table is touched. The document stores ChannelID as a
                // string, matching the string filter used when reading.
                if (databaseObjects.IsDocumentDatabaseMode)
                {
                    var connector = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector();
                    var context = connector.GetNewExecutionContextNoDefinition();
                    var document = new DocumentElementList
                    {
                        { "CampaignID", campaignId },
                        { "ChannelExecutionID", channelExecutionId },
                        { "DateSent", DateTime.Now },
                        { "ChannelID", channelId.ToString() }
                    };
                    context.InsertIntoCollection("NORTALIA_PinpointSendLookup", new List<DocumentElementList> { document });
                    return;
                }

                // The table definition is issued before every insert, so the first send creates
                // the table. The create query is built with a true flag, and how that flag is
                // handled is left to the query generator.
                CreateSendLookupTable(databaseObjects);

                // The channel GUID goes into a string column, so it compares equal with the text
                // channel ID used in the reader's filter.
                var insertRecordAttributes = new List<AttributeConstant>
                {
                    new AttributeConstant("CampaignID", campaignId,
                        ColumnDataType.String),
                    new AttributeConstant("ChannelExecutionID", channelExecutionId,
                        ColumnDataType.Integer),
                    new AttributeConstant("DateSent", DateTime.Now, ColumnDataType.DateTime),
                    new AttributeConstant("ChannelID", channelId, ColumnDataType.String)
                };

                var sendLookupTable = databaseObjects.GetSendLookupTable();

                // build query and execute
                var insertLookupQuery =
                    databaseObjects.QueryGenerator.GetQueryString_InsertValueRow(sendLookupTable,
                        insertRecordAttributes);

                databaseObjects.DatabaseAccess.Execute(insertLookupQuery);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public static void CreateSendLookupTable(this DatabaseAdapterObjects databaseObjects)
        {
            // Builds the create-table command and a clustered, non-unique index on CampaignID,
            // then runs both in one call. Document database mode has nothing to create, so it
            // returns early.
            try
            {
                // skip if document database mode
                if (databaseObjects.IsDocumentDatabaseMode)
                {
                    return;
                }

                var sendLookupTable = databaseObjects.GetSendLookupTable();

                List<string> commands = new List<string>();
                // The index uses the same write schema as the table definition, so both commands
                // target the same table.
                string schema = databaseObjects.QueryGenerator.WriteSchema;

                // create index
                var indexName = "IX_" + "NORTALIA_PinpointSendLookup";
                var updateIndex = new DatabaseIndex(indexName, new List<string>
                {
                    "CampaignID"
                })
                {
                    IsUnique = false,
                    IsClustered = true
                };

                // build queries and execute
                databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(commands,
                    sendLookupTable, null, null, true);

                databaseObjects.QueryGenerator.GetQueryStrings_IndexColumn(commands,
                    schema, "NORTALIA_PinpointSendLookup", updateIndex);

                // build queries and execute
                databaseObjects.DatabaseAccess.Execute(commands);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Defines the NORTALIA_PinpointSendLookup columns: two 100-character short strings, an integer
        /// and a datetime. The column names must match the document definition and the insert
        /// attributes.
        /// </summary>
        [Localizable(false)]
        public static DatabaseTable GetSendLookupTable(this DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                // The definition is built in memory on every call, and nothing is read from or
                // written to the database here.
                var importTable = new DatabaseTable
                {
                    TableName = "NORTALIA_PinpointSendLookup",
                    Schema = databaseObjects.QueryGenerator.WriteSchema
                };

                importTable.AddColumn("CampaignID", ColumnDataType.String, databaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false), 0);
                importTable.AddColumn("ChannelExecutionID", ColumnDataType.Integer, databaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, true), 0);
                importTable.AddColumn("DateSent", ColumnDataType.DateTime, databaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, false), 0);
                importTable.AddColumn("ChannelID", ColumnDataType.String, databaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false), 0);

                return importTable;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Both overloads replace spaces with underscores, so "First Name" becomes "First_Name".
        /// Null, empty or whitespace-only names come back unchanged, and a null attribute gives
        /// null.
        /// </summary>
        public static string ReformatAttributeName(this IAttribute attribute) => ReformatAttributeName(attribute?.DatabaseColumnName);

        public static string ReformatAttributeName(string attributeName) => !string.IsNullOrWhiteSpace(attributeName) ? attributeName.Replace(' ', '_') : attributeName;

        public static string GetPersonalizeAttributeName(this IAttribute attribute, bool isTest, bool removeTags = false) {
            return GetPersonalizeAttributeName(ReformatAttributeName(attribute), isTest, removeTags);
        }

        /// <summary>
        /// Test mode uses the bare attribute name, and otherwise the name is placed under
        /// User.UserAttributes; unless removeTags is set, the result is wrapped in double braces.
        /// For "First_Name", live gives "{{User.UserAttributes.First_Name}}", test gives
        /// "{{First_Name}}", and live with removeTags gives "User.UserAttributes.First_Name".
        /// </summary>
        public static string GetPersonalizeAttributeName(string attributeName, bool isTest, bool removeTags = false)
        {
            string personalizeTag = isTest ? attributeName : (string.Format("User.UserAttributes.{0}", attributeName));
            return removeTags ? personalizeTag : ("{{" + personalizeTag + "}}");
        }

        /// <summary>
        /// The parameter's default replaces the value only when the value is null and the key
        /// exists. With parameters {"code": "X"}, a null value for "code" gives "X" and a value "Y"
        /// stays "Y". A null dictionary returns the value as given.
        /// </summary>
        public static object TryGetLinkParameterDefaultValue(Dictionary<string, object> personalizeLinkParameters, string attributeName, object attributeValue)
        {
            return personalizeLinkParameters == null
                ? attributeValue
                : personalizeLinkParameters.ContainsKey(attributeName) && attributeValue == null
                    ? personalizeLinkParameters[attributeName]
                    : attributeValue;
        }

        /// <summary>
        /// Create name and omit other words or spaces
        /// </summary>
        /// <param name="sourceName"></param>
        /// <param name="id"></param>
        /// <param name="suffix"></param>
        /// <returns></returns>
        [Localizable(false)]
        public static string CreateName(string sourceName, Guid id, string suffix)
        {
            // An empty source name gives an empty result rather than a name made only of the
            // prefix and suffix.
            if (string.IsNullOrEmpty(sourceName))
            {
                return string.Empty;
            }

            var sb = new StringBuilder("NORTALIA_");

            sourceName = QueryGeneratorHelper.RemoveIllegalCharacters(sourceName, true);
            // The source name is trimmed to 6 characters after normalising. For example, "My
            // Channel" gives "NORTALIA_MyChan_1a2b3_sfx", with the first 5 hex digits of the GUID.
            sourceName = sourceName.Length > 6 ? NormalizeName(sourceName).Substring(0, 6) : NormalizeName(sourceName);
            sb.Append(sourceName);
            sb.Append('_');
            // The GUID is written without dashes ("N" format) and cut to its first 5 hex digits.
            // The final NormalizeName pass collapses doubled underscores and trims the ends, so an
            // empty suffix does not leave a trailing underscore.
            sb.Append(id.ToString("N").Substring(0, 5));
            sb.Append('_');
            sb.Append(suffix);

            return NormalizeName(sb.ToString());
        }

        /// <summary>
        /// Create name and omit other words or spaces
        /// </summary>
        /// <param name="sourceName"></param>
        /// <param name="channelExecutionId"></param>
        /// <param name="id"></param>
        /// <param name="suffix"></param>
        /// <returns></returns>
        [Localizable(false)]
        public static string CreateName(string sourceName, int channelExecutionId, Guid id, string suffix)
        {
            // Works like the other overload but puts the channel execution ID between the name and
            // the GUID. For a source that cleaning leaves as "Orders" (6 characters, kept whole),
            // execution ID 42, a GUID starting "0f3c9" and suffix "tmp", the prefix is followed by
            // "Orders_42_0f3c9_tmp".
            if (string.IsNullOrEmpty(sourceName))
            {
                return string.Empty;
            }

            var sb = new StringBuilder("NORTALIA_");

            sourceName = QueryGeneratorHelper.RemoveIllegalCharacters(sourceName, true);
            sourceName = sourceName.Length > 6 ? NormalizeName(sourceName).Substring(0, 6) : NormalizeName(sourceName);
            sb.Append(sourceName);
            sb.Append('_');
            sb.Append(channelExecutionId);
            sb.Append('_');
            sb.Append(id.ToString("N").Substring(0, 5));
            sb.Append('_');
            sb.Append(suffix);

            return NormalizeName(sb.ToString());
        }

        public static string NormalizeName(string sourceName)
        {
            // Collapses each run of underscores into one, then trims underscores from both ends.
            // "__a___b_" becomes "_a_b_" and then "a_b", and null or empty input is returned as it
            // is.
            if (string.IsNullOrEmpty(sourceName))
            {
                return sourceName;
            }

            List<char> cs = new List<char>();
            foreach (var c in sourceName)
            {
                if (c != '_')
                {
                    cs.Add(c);
                    continue;
                }

                if (!cs.Any())
                {
                    cs.Add(c);
                    continue;
                }

                if (cs.Last() != '_')
                {
                    cs.Add(c);
                }
            }

            sourceName = new string(cs.ToArray());

            sourceName = sourceName.Trim('_');
            return sourceName;
        }

        /// <summary>
        /// Render dynamic content tag
        /// </summary>
        /// <param name="actionInstance"></param>
        /// <param name="dynamicContent"></param>
        /// <param name="isHTML"></param>
        /// <param name="isTestFulfillment"></param>
        /// <param name="isOpsWorkflowEnabled"></param>
        /// <returns></returns>
        [Localizable(false)]
        public static string RenderDynamicContent(this IActionInstanceChannelExecution actionInstance,
            DynamicContent dynamicContent,
            bool isHTML,
            bool isTestFulfillment,
            bool isOpsWorkflowEnabled
        )
        {
            // Builds nested "or/else" personalization markup from dynamic content. The first
            // non-default item opens with "{{#or ", each later item with a rule opens with
            // "{{else}}{{#or " and raises count, and the default follows a final "{{else}}". With
            // items A and B on field F and default D the output is {{#or (eq F.[0]
            // "A")}}CA{{else}}{{#or (eq F.[0] "B")}}CB{{else}}D{{/or}}{{/or}}.
            if (dynamicContent == null)
            {
                return string.Empty;
            }

            bool isFalsey = true;

            StringBuilder html = new StringBuilder(128);

            int count = 0;

            foreach (var c in dynamicContent.ContentList)
            {
                // Items marked default are skipped in the loop, and only DefaultContent supplies
                // the final else branch.
                if (c.IsDefault)
                {
                    continue;
                }

                // Build out matching field
                string prefix = "{{else}}";
                if (isFalsey)
                {
                    prefix = "{{#or ";
                }

                // The match-rule path is taken only for filter-based content that has something to
                // compare: model bands in tuned-model-band mode and attribute values in the other
                // modes. All other items use the flag path below.
                if (dynamicContent.IsFilterBasedDynamicContent &&
                    ((dynamicContent.ContentSelectionMode != DynamicContentMode.TunedModelBands &&
                      c.AttributeValues.Count > 0) ||
                     (dynamicContent.ContentSelectionMode == DynamicContentMode.TunedModelBands &&
                      c.ModelBands.Count > 0)))
                {
                    string matchingField, matchRule;

                    // Set matching fields
                    matchingField = string.Empty;
                    ColumnDataType dataType = ColumnDataType.String;
                    if (dynamicContent.ContentSelectionMode == DynamicContentMode.Attribute)
                    {
                        // Test fulfilments and ops-workflow runs use the bare attribute name, and
                        // all others the User.UserAttributes path. The tags are removed because
                        // the name goes inside an expression, not into the output text.
                        matchingField = dynamicContent.AttributeSwitch?.GetPersonalizeAttributeName(isTestFulfillment || isOpsWorkflowEnabled, true);
                        dataType = dynamicContent.AttributeSwitch.DataType;
                    }
                    else if (dynamicContent.ContentSelectionMode == DynamicContentMode.TunedModelBands)
                    {
                        matchingField = new AttributeModelProject {Name = dynamicContent.ModelSwitch.Name }.GetPersonalizeAttributeName(isTestFulfillment || isOpsWorkflowEnabled, true) ;
                        dataType = ColumnDataType.String;
                    }
                    else if (dynamicContent.ContentSelectionMode == DynamicContentMode.Split)
                    {
                        matchingField = GetPersonalizeAttributeName("OutputName", isTestFulfillment || isOpsWorkflowEnabled, true);
                        dataType = ColumnDataType.String;
                    }

                    // ".[0]" selects the first element of the field's value, for example
                    // "User.UserAttributes.Region.[0]" in a live run.
                    var matchingFieldValue = matchingField + ".[0]";

                    // Build out copy for each row
                    matchRule = string.Empty;
                    StringBuilder matchExp = new StringBuilder(128);
                    
                    if (dynamicContent.ContentSelectionMode == DynamicContentMode.TunedModelBands)
                    {
                        foreach (var a in c.ModelBands)
                        {
                            // Only the last model band's rule survives into matchRule. Earlier
                            // rules are appended to the match expression before it.
                            if (!string.IsNullOrEmpty(matchRule))
                            {
                                matchExp.Append(matchRule);
                            }

                            matchRule = $"(eq {matchingFieldValue} \"{a.Name}\")";
                        }
                    }
                    else
                    {
                        // Several values on one item become consecutive eq sub-expressions inside
                        // a single "or". Values "A" and "B" give (eq F.[0] "A")(eq F.[0] "B"), so
                        // the content is shown when any one of them matches.
                        foreach (var a in c.AttributeValues)
                        {
                            if (!string.IsNullOrEmpty(matchRule))
                            {
                                matchExp.Append(matchRule);
                            }

                            string matchVal = string.Empty;
                            char wrapper = ' ';

                            // Dates and strings are wrapped in double quotes, while numbers and
                            // booleans use a space as the wrapper, so 5 becomes (eq F.[0]  5 ). A
                            // null value gives an empty match value, which is "" for the quoted
                            // types.
                            switch (dataType)
                            {
                                case ColumnDataType.Date:
                                case ColumnDataType.ShortDateTime:
                                case ColumnDataType.DateTime:
                                    if (a.Value != null)
                                    {
                                        // The value is cast straight to DateTime for all three
                                        // date types. The "s" format writes the sortable
                                        // yyyy-MM-ddTHH:mm:ss form without a time zone.
                                        var date = (DateTime)a.Value;

                                        matchVal =
                                            date.ToString(
                                                "s"); // use "s" because personalize cannot read other date formats
                                    }

                                    wrapper = '"';
                                    break;
                                case ColumnDataType.Integer:
                                case ColumnDataType.Decimal:
                                case ColumnDataType.Bool:
                                case ColumnDataType.BigInteger:
                                    if (a.Value != null)
                                    {
                                        matchVal = a.Value.ToString();
                                    }

                                    break;
                                default:
                                    if (a.Value != null)
                                    {
                                        matchVal = a.Value.ToString();
                                    }

                                    wrapper = '"';
                                    break;
                            }

                            matchRule =
                                $"(eq {matchingFieldValue} {wrapper}{matchVal}{wrapper})";
                        }
                    }

                    // A later item opens a nested "or", and so needs one extra close, only when it
                    // produced a rule.
                    if (prefix == "{{else}}")
                    {
                        if (!string.IsNullOrEmpty(matchRule))
                        {
                            prefix += "{{#or ";
                            count++;
                        }
                    }

                    matchExp.Append(matchRule);
                    // In the format string "}}}}" is an escaped pair that writes "}}", which
                    // closes the opening tag after the expression.
                    html.AppendFormat("{1}{0}}}}}", matchExp, prefix);
                }
                else
                {
                    // Set additional tags based on flags
                    var flagAttribute = c.GetAttributeFlag();
                    // Non-filter items match when the first value of their flag attribute equals
                    // "Y". Items with no flag attribute write no opening tag, and their content
                    // follows straight after the previous content.
                    if (flagAttribute != null)
                    {
                        var matchingFieldValue = $"{flagAttribute.GetPersonalizeAttributeName(isTestFulfillment || isOpsWorkflowEnabled, true) }.[0]";
                        var matchRule = $"(eq {matchingFieldValue} \"Y\")";

                        if (prefix == "{{else}}")
                        {
                            prefix += "{{#or ";
                            count++;
                        }

                        html.AppendFormat("{1}{0}}}}}", matchRule, prefix);
                    }
                }

                // isFalsey is cleared after the first non-default item, whichever path it took, so
                // only that item uses the bare "{{#or " prefix. Each item's content is rendered
                // with the HTML and test flags passed through.
                isFalsey = false;
                var content = actionInstance.GenerateContentTag(c.Content, isHTML, isTestFulfillment, null);
                html.Append(content);
            }

            if (dynamicContent.DefaultContent is not null)
            {
                html.Append("{{else}}");
                var content = actionInstance.GenerateContentTag(dynamicContent.DefaultContent, isHTML, isTestFulfillment, null);
                html.Append(content);
            }

            html.Append("{{/or}}");

            // One extra "{{/or}}" is written for each nested block opened by a later item,
            // matching the count raised when those prefixes were written.
            if (count > 0)
            {
                for (var i = 0; i < count; i++)
                {
                    html.Append("{{/or}}");
                }
            }

            return html.ToString();
        }

        public static string GetAttributeContentFormat(Guid? attrId, SMSTemplate template)
        {
            // The formatting list is rebuilt from the SMS template on every call and then passed
            // to the lookup overload.
            var formattingList = GetContentAttributeFormattingList(template);
            return GetAttributeContentFormat(attrId, formattingList);
        }

        public static string GetAttributeContentFormat(Guid? attrId, IReadOnlyDictionary<Guid, IContentFormat> formattingList)
        {
            // Returns a .NET format string for an attribute, or empty when the ID is null or has
            // no entry. Currency with 2 places gives "C2", percentage with 0 places gives "P", and
            // any other decimal style gives "N" plus the places when positive. Format types other
            // than date and decimal give empty.
            string formatValue = string.Empty;
            if (!attrId.HasValue)
            {
                return formatValue;
            }

            if (formattingList == null || !formattingList.Any() || !formattingList.ContainsKey(attrId.Value))
            {
                return formatValue;
            }

            var contentFormat = formattingList[attrId.Value];

            if (contentFormat is DateAttributeFormat { DateFormat: not null } dateFormat)
            {
                // A custom date format wins when it is switched on; otherwise the system format is
                // used. A date format whose DateFormat is null matches neither branch and gives
                // empty.
                formatValue = dateFormat.IsUsingCustomDateFormat ? dateFormat.CustomDateFormat : dateFormat.DateFormat.SystemFormat;
            }
            else if (contentFormat is DecimalAttributeFormat decimalFormat)
            {
                formatValue = decimalFormat.DecimalDisplay switch
                {
                    DecimalStyle.Currency => decimalFormat.NumberOfDecimalPlaces > 0 ? $"C{decimalFormat.NumberOfDecimalPlaces}" : "C",
                    DecimalStyle.Percentage => decimalFormat.NumberOfDecimalPlaces > 0 ? $"P{decimalFormat.NumberOfDecimalPlaces}" : "P",
                    _ => decimalFormat.NumberOfDecimalPlaces > 0 ? $"N{decimalFormat.NumberOfDecimalPlaces}" : "N"
                };
            }

            return formatValue;
        }

        public static IReadOnlyDictionary<Guid, IContentFormat> GetContentAttributeFormattingList(this EmailTemplate template)
        {
            // Merges the formatting entries of the HTML content, the text content and the subject,
            // in that order. When an attribute appears in more than one, the first entry found
            // wins.
            var contentFormattingList = new Dictionary<Guid, IContentFormat>();

            if (template.HTMLContent != null)
            {
                foreach (var keyValuePair in GetContentAttributeFormattingList(template.HTMLContent))
                {
                    if (!contentFormattingList.ContainsKey(keyValuePair.Key))
                    {
                        contentFormattingList.Add(keyValuePair.Key, keyValuePair.Value);
                    }
                }
            }
            if (template.TextContent != null)
            {
                foreach (var keyValuePair in GetContentAttributeFormattingList(template.TextContent))
                {
                    if (!contentFormattingList.ContainsKey(keyValuePair.Key))
                    {
                        contentFormattingList.Add(keyValuePair.Key, keyValuePair.Value);
                    }
                }
            }

            if (template.Subject != null)
            {
                var subjectFormattingList = GetContentAttributeFormattingList(template.Subject);
                // An empty subject list returns the merged list as it stands, the same result the
                // final return would give.
                if (subjectFormattingList == null || !subjectFormattingList.Any())
                {
                    return contentFormattingList;
                }

                foreach (var keyValuePair in subjectFormattingList)
                {
                    if (!contentFormattingList.ContainsKey(keyValuePair.Key))
                    {
                        contentFormattingList.Add(keyValuePair.Key, keyValuePair.Value);
                    }
                }
            }

            return contentFormattingList;
        }

        public static IReadOnlyDictionary<Guid, IContentFormat> GetContentAttributeFormattingList(this SMSTemplate template)
        {
            // SMS templates have only text content, so a null template or null content gives an
            // empty dictionary.
            var contentFormattingList = new Dictionary<Guid, IContentFormat>();

            if (template?.TextContent == null)
            {
                return contentFormattingList;
            }

            var subjectFormattingList = GetContentAttributeFormattingList(template?.TextContent);

            if (subjectFormattingList == null || !subjectFormattingList.Any())
            {
                return contentFormattingList;
            }

            foreach (var keyValuePair in subjectFormattingList)
            {
                if (!contentFormattingList.ContainsKey(keyValuePair.Key))
                {
                    contentFormattingList.Add(keyValuePair.Key, keyValuePair.Value);
                }
            }

            return contentFormattingList;
        }

        private static IReadOnlyDictionary<Guid, IContentFormat> GetContentAttributeFormattingList(ITextContent content)
        {
            // Collects per-attribute formats from embedded objects and walks into nested text
            // content. Date formats are taken only when they override the template's date format,
            // and decimal formats always. The first format seen for an attribute wins, at whatever
            // depth it was found.
            if (content == null)
            {
                return new Dictionary<Guid, IContentFormat>();
            }
            var result = new Dictionary<Guid, IContentFormat>();

            foreach (var embeddedObject in content.GetAllEmbeddedObjects())
            {
                // An attribute whose date format does not override the template, or that has no
                // format, falls through here and is then skipped by the text-content check below.
                if (embeddedObject.LinkedObject is IAttribute attribute)
                {
                    if (embeddedObject.ContentFormat is DateAttributeFormat
                    {
                        IsOverridingTemplateDateFormat: true
                    } dateAttributeFormat &&
                        !result.ContainsKey(attribute.ID))
                    {
                        result.Add(attribute.ID, embeddedObject.ContentFormat);
                        continue;
                    }

                    if (embeddedObject.ContentFormat is DecimalAttributeFormat &&
                        !result.ContainsKey(attribute.ID))
                    {
                        result.Add(attribute.ID, embeddedObject.ContentFormat);
                        continue;
                    }
                }

                if (embeddedObject.LinkedObject is not TextContent innerTextContent)
                {
                    continue;
                }

                var innerFormattingList = GetContentAttributeFormattingList(innerTextContent);
                if (innerFormattingList == null || !innerFormattingList.Any())
                {
                    continue;
                }

                foreach (var keyValuePair in innerFormattingList)
                {
                    if (!result.ContainsKey(keyValuePair.Key))
                    {
                        result.Add(keyValuePair.Key, keyValuePair.Value);
                    }
                }
            }

            return result;
        }

        public static List<PersonalizedLink> GetAllEmbeddedLinks(this SMSTemplate template)
        {
            // Collects the personalized links in the SMS text, including links inside nested text
            // content. A null template or null content gives an empty list.
            List<PersonalizedLink> results = [];


            if (template?.TextContent == null)
            {
                return results;
            }
            
            var subjectFormattingList = GetAllEmbeddedLinks(template?.TextContent);

            if (subjectFormattingList.Any())
            {
                results.AddRange(subjectFormattingList);
            }

            return results;
        }

        private static List<PersonalizedLink> GetAllEmbeddedLinks(TextContent content)
        {
            var results = new List<PersonalizedLink>();

            // Links are added in document order, and a nested text content adds its own links at
            // its own position.
            foreach (var embeddedObject in content.GetAllEmbeddedObjects())
            {
                switch (embeddedObject.LinkedObject)
                {
                    case PersonalizedLink personalizedLink:
                        results.Add(personalizedLink);
                        continue;
                    case TextContent innerTextContent:
                    {
                        var innerFormattingList = GetAllEmbeddedLinks(innerTextContent);

                        if (innerFormattingList.Any())
                        {
                            results.AddRange(innerFormattingList);
                        }

                        break;
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Format decision content value
        /// </summary>
        /// <param name="type"></param>
        /// <param name="format"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static object FormatValue(ColumnDataType type, string format, object value)
        {
            // For date types, a value that parses as a date in the current culture is formatted
            // with the given format. Any decimal value is then formatted directly, whatever the
            // column type, and decimal and big-integer columns parse the value's text first. Type
            // Decimal, format "N2" and the string "1234.5" give "1,234.50" in an English culture,
            // while an empty format or an unparsable value comes back unchanged.
            if (type == ColumnDataType.Date || type == ColumnDataType.DateTime)
            {
                if (!string.IsNullOrEmpty(format) &&
                    value != null &&
                    DateTime.TryParse(value.ToString(), out DateTime result))
                {
                    return result.ToString(format);
                }
            }

            if (value is decimal val)
            {
                if (!string.IsNullOrEmpty(format))
                {
                    return val.ToString(format);
                }
            }

            if (type == ColumnDataType.Decimal || type == ColumnDataType.BigInteger)
            {
                if (!string.IsNullOrEmpty(format) &&
                    value != null &&
                    decimal.TryParse(value.ToString(), out decimal result))
                {
                    return result.ToString(format);
                }
            }

            return value;
        }

        internal static void LogErrorMessage(this ChannelDataflowBase channel, string message)
        {
            // Writes an error entry naming the channel and its ID. Any exception from logging
            // itself is swallowed, so reporting an error cannot break the import that called it.
            try
            {
                LoggerHelper.Log($"{message}. {GlobalizationStrings.ChannelName} {channel.Name}. {GlobalizationStrings.ChannelID} {channel.ID}", System.Diagnostics.TraceEventType.Error, "Business Error");
            }
            catch (Exception)
            {
                // ignore
            }
        }

        public static IEnumerable<CampaignExecution> GetCampaignExecutions(this IChannelAmazonPinpoint channel, SendLevelReportingArgs args)
        {
            try
            {
                // Lists the campaigns sent for each active execution in the last 30 days, pairing
                // each campaign ID with its execution. Document mode queries the collection once
                // per execution, filtering on execution ID, channel ID as text and date sent, and
                // logs each execution's failure without stopping. SQL mode applies the same three
                // criteria in a deduplicated selection and lets failures propagate.
                List<CampaignExecution> campaigns = new List<CampaignExecution>();
                var databaseObjects = args.DatabaseObjects;
                var executionActivities = args.ActiveFulfillmentActivities;
                var opsConnectionString = args.OpsConnectionString;

                // get send lookup table
                if (databaseObjects.IsDocumentDatabaseMode)
                {
                    // Document mode queries executions newest ID first, while SQL mode keeps the
                    // given order, so the two modes can return campaigns in different orders.
                    foreach (var exec in executionActivities.OrderByDescending(ch => ch.ChannelExecutionID))
                    {
                        try
                        {
                            // if document database
                            var documentDefinition = GetSendLookupDocumentDefinition();
                            DocumentDatabaseDecision decision = new DocumentDatabaseDecision
                            {
                                DocumentDefinition = documentDefinition
                            };
                            //specify filter criteria
                            DecisionAttributeNumericOperator guidOp = DecisionAttributeNumericOperator.IsEqualTo;
                            DecisionAttributeNumericOperator dateOp = DecisionAttributeNumericOperator.IsGreaterThan;

                            decision.AddDecisionItem("ChannelExecutionID", null, exec.ChannelExecutionID, guidOp);
                            decision.AddDecisionItem("ChannelID", null, channel.ID.ToString(), guidOp);
                            // The 30-day window is measured from the current local time, matching
                            // the local DateSent written by AddToSendLookup.
                            decision.AddDecisionItem("DateSent", null, DateTime.Now.AddDays(-30), dateOp);

                            // create context with filtering
                            var executionContext = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector()
                                .GetNewExecutionContext(documentDefinition);

                            executionContext.AddFilterRule(decision);

                            var readerOptions = new DataReaderOptions();
                            // Only CampaignID is read, and each row's first value is taken as the
                            // campaign ID. Empty rows and null IDs are skipped, and at most
                            // 100,000 rows are read per execution.
                            readerOptions.Attributes.Add(new AttributeParameter { Name = "CampaignID" });

                            //execute the query
                            var records = executionContext.ReadAllRows(opsConnectionString, readerOptions, 100000);

                            campaigns.AddRange(records
                                .Where(row => row.Count != 0)
                                .Select(row => row.First().Value)
                                .Where(campaignIdValue => campaignIdValue != null)
                                .Select(campaignIdValue => new CampaignExecution
                                {
                                    CampaignID = campaignIdValue.ToString(),
                                    ChannelExecutionObject = exec
                                }));
                        }
                        catch (Exception e)
                        {
                            LoggerHelper.HandleException(e, "Business Error");
                        }
                    }
                    return [.. campaigns];
                }

                foreach (var exec in executionActivities)
                {
                    // build table
                    DatabaseTable sendLookupTable = args.DatabaseObjects.GetSendLookupTable();

                    IAttribute campaignIdAttribute =
                        new AttributeColumn(sendLookupTable.GetColumn("CampaignID"));
                    IAttribute execIdAttribute =
                        new AttributeColumn(sendLookupTable.GetColumn("ChannelExecutionID"));
                    IAttribute chIdAttribute = new AttributeColumn(sendLookupTable.GetColumn("ChannelID"));
                    IAttribute dateAttribute = new AttributeColumn(sendLookupTable.GetColumn("DateSent"));

                    // Use the campaign ID column as the resolution level
                    var group = new AttributeGroup(sendLookupTable.GetAsDefaultResolutionLevel("CampaignID"))
                    {
                        campaignIdAttribute
                    };

                    // build selection
                    var selection = new SelectionRule(string.Empty, @group.ResolutionLevel);
                    // The selection resolves at the CampaignID level and the sampler deduplicates,
                    // so a campaign recorded several times for the same execution appears once.
                    CriteriaList criteria = new CriteriaList(string.Empty, sendLookupTable);
                    selection.AddCriteria(criteria);
                    criteria.Add(new CriterionAttributeComparison(execIdAttribute,
                        new AttributeConstant(exec.ChannelExecutionID, ColumnDataType.Integer)));
                    criteria.Add(new CriterionAttributeComparison(chIdAttribute,
                        new AttributeConstant(channel.ID.ToString(), ColumnDataType.String)));

                    criteria.Add(new CriterionAttributeComparison(dateAttribute,
                        new AttributeConstant(DateTime.Now.AddDays(-30), ColumnDataType.DateTime),
                        CriterionOperator.GreaterThan));

                    // build sampler
                    var sampler = new DataSamplerSelect(@group) { DeduplicationRule = eDeduplicationRule.Deduplicate };
                    sampler.Filters.Add(selection);
                    var queries = databaseObjects.QueryGenerator.GetDataSampleQueries(sampler);

                    // execute the query
                    DataTable queryResults = databaseObjects.DatabaseAccess.GetDatatable(queries);

                    foreach (DataRow row in queryResults.Rows)
                    {
                        // Rows holding DBNull or null are skipped, and all other values are
                        // converted to text.
                        if (row["CampaignID"] != DBNull.Value && row["CampaignID"] != null)
                        {
                            campaigns.Add(new CampaignExecution
                            {
                                CampaignID = Convert.ToString(row["CampaignID"]),
                                ChannelExecutionObject = exec
                            });
                        }
                    }
                }

                return campaigns.ToArray();
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        private static DocumentDatabaseDefinition GetSendLookupDocumentDefinition()
        {
            // The document definition has the same four field names and types as the SQL table.
            // The filter items in GetCampaignExecutions and the insert keys in AddToSendLookup
            // refer to these names, so a rename here must be made in all three places.
            DocumentDatabaseDefinition tableDefinition = new DocumentDatabaseDefinition
            {
                Name = "NORTALIA_PinpointSendLookup",
                CollectionName = "NORTALIA_PinpointSendLookup"
            };

            DocumentDatabaseObject docObject = new DocumentDatabaseObject
            {
                DisplayName = "NORTALIA_PinpointSendLookup",
                Name = "NORTALIA_PinpointSendLookup",
                Elements = [],
                EmbeddedObjects = []
            };

            docObject.Elements.Add(new DocumentElement
            {
                DisplayName = "CampaignID",
                Name = "CampaignID",
                DataType = ColumnDataType.String,
                PathName = "CampaignID"
            });
            docObject.Elements.Add(new DocumentElement
            {
                DisplayName = "ChannelExecutionID",
                Name = "ChannelExecutionID",
                DataType = ColumnDataType.Integer,
                PathName = "ChannelExecutionID"
            });
            docObject.Elements.Add(new DocumentElement
            {
                DisplayName = "DateSent",
                Name = "DateSent",
                DataType = ColumnDataType.DateTime,
                PathName = "DateSent"
            });
            docObject.Elements.Add(new DocumentElement
            {
                DisplayName = "ChannelID",
                Name = "ChannelID",
                DataType = ColumnDataType.String,
                PathName = "ChannelID"
            });

            tableDefinition.JSONDocumentDefinition = JsonConvert.SerializeObject(docObject);
            return tableDefinition;
        }

        /// <summary>
        /// Returns true if message template has dynamic content
        /// </summary>
        /// <param name="embeddedObjects"></param>
        /// <returns></returns>
        private static bool HasDynamicContent(IEnumerable<EmbeddedObject> embeddedObjects)
        {
            foreach (var item in embeddedObjects)
            {
                switch (item.LinkedObject)
                {
                    case DynamicContent:
                        return true;
                    case TextContent innerContent:
                        return HasDynamicContent(innerContent.GetAllEmbeddedObjects());
                }
            }

            return false;
        }

        /// <summary>
        /// Total count of attribute column in message template
        /// </summary>
        /// <param name="embeddedObjects"></param>
        /// <returns></returns>
        private static int AttributeCount(IEnumerable<EmbeddedObject> embeddedObjects)
        {
            // Counts attribute columns and walks into nested text content, but not into dynamic
            // content, whose attributes are left out. A text with two attributes and a nested text
            // with one more gives 3.
            int result = 0;

            foreach (var item in embeddedObjects)
            {
                switch (item.LinkedObject)
                {
                    case DynamicContent:
                        continue;
                    case AttributeColumn:
                        result++;
                        break;
                    case TextContent innerContent:
                        result += AttributeCount(innerContent.GetAllEmbeddedObjects());
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true if message template has any conditional assets
        /// </summary>
        /// <param name="embeddedObjects"></param>
        /// <returns></returns>
        private static bool IsDynamicAsset(IEnumerable<EmbeddedObject> embeddedObjects)
        {
            foreach (var item in embeddedObjects)
            {
                switch (item.LinkedObject)
                {
                    // A text content with localized assets counts as dynamic. Otherwise, a nested
                    // text content counts when it holds a dynamic asset, and the scan continues.
                    case TextContent content when content.LocalizedAssets.Count > 0:
                    case LocalizedAsset:
                    case DynamicContent:
                        return true;
                    case TextContent innerContent when IsDynamicAsset(innerContent.GetAllEmbeddedObjects()):
                        return true;
                }
            }

            return false;
        }
    }
}
