/*
 * Moves campaign data between the dataflow database and Salesforce. Rows are written as CSV or XML
 * part files in a working folder, sent as Bulk API jobs that are polled to completion, and records
 * and metadata are also queried, created and described through a REST client that is created on
 * first use. Each upload method sets _currentWorkingFolder and names its files with
 * _currentFileId, and the private batch collectors handed to the bulk processor find the files by
 * that same folder and id. A campaign run follows the files: BulkUpload writes object CSVs and
 * Campaign_Member XML parts; ExportCampaignMembers fills in Salesforce ids, turns the parts into
 * CMEMBER CSVs or account upserts and moves them to ProcessedCampaignMembers;
 * BulkUploadCampaignMember sends the CMEMBER files; UpdateCampaignMembers writes the ids back to
 * the database and deletes the parts. Authenticate has to run before the bulk methods, and most of
 * them throw when User is null.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using System.Xml;
using PelneRex.Plugins.Configuration;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad;
using PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad.Strategies;
using PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI;
using PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI.Models;
using PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise;
using PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using SaveResult = PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise.SaveResult;
using SessionHeader = PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise.SessionHeader;
using Encoding = System.Text.Encoding;
#pragma warning disable CA1416

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API;

/// <summary>
/// Holds one channel's bulk login (User), its working folder and the results of the last insert,
/// campaign member and task jobs. Overlapping calls on one instance would share
/// _currentWorkingFolder and _randomNumber, which the batch collectors read when a job starts.
/// </summary>
[Localizable(false)]
public class Client
{
    /// <summary>
    /// Polling allows ten waits of MaxBatchMonitorInterval milliseconds (10000, ten seconds), about
    /// 100 seconds of sleep in all. The check after the tenth wait that still finds unfinished
    /// batches closes the job and throws.
    /// </summary>
    public const int MaxBatchMonitorRetries = 10;
    public const int MaxBatchMonitorInterval = 10000;
    public const int MaxRowPerDataImport = 3000;
    /// <summary>
    /// Number of campaign members UploadAccountsAsCampaignMembers gathers before each REST upsert
    /// call.
    /// </summary>
    public const int MaxCreateObjectCount = 200;
    /// <summary>
    /// Data rows per CSV part in BulkUpload, BulkUpdateSfObject and BulkUploadTask.
    /// ExportCampaignMembers flushes only once its count passes this value.
    /// </summary>
    public const int NumberOfRowsPerBatch = 8000;
    /// <summary>
    /// Base names of the tracking fields. Salesforce API names add CustomFieldSuffix, so
    /// RPContactId becomes RPContactId__c. The same strings name the columns of the campaign member
    /// DataTable.
    /// </summary>
    public const string CustomRPContactId = "RPContactId";
    public const string CustomChannelExecutionID = "ChannelExecutionID";
    public const string CustomExecutionId = "ExecutionID";
    public const string CustomAddressKey = "AddressKey";
    public const string CustomClientId = "ClientID";
    public const string CustomNORTALIAExternalID = "NORTALIAExtID";
    public const string CustomNORTALIAAcctRefID = "NORTALIAAcctRefID";
    /// <summary>
    /// Subfolder of WorkingFolder that receives campaign member XML parts once
    /// ExportCampaignMembers has handled them. UpdateCampaignMembers reads them from there.
    /// </summary>
    public const string ProcessedCampaignMembers = "ProcessedCampaignMembers";
    public const string DataConnectorExecution = "NORTALIA_DataConnectorExecution";
    public const string DataConnectorTracking = "NORTALIA_DataConnectorTracking";
    /// <summary>
    /// Labels given to the custom fields that CreateRPFields defines.
    /// </summary>
    private const string CustomRPContactIdLabel = "RPContactId";
    private const string CustomChannelExecutionIDLabel = "ChannelExecutionID";
    private const string CustomExecutionIdLabel = "ExecutionID";
    private const string CustomNORTALIAExternalIDLabel = "NORTALIAExtID";
    private const string CustomNORTALIAAcctRefIDLabel = "NORTALIAAcctRefID";
    private const string CustomRPAddressKeyLabel = "AddressKey";
    private const string CustomClientIdLabel = "ClientID";
    /// <summary>
    /// Format for the LastModifiedDate filter. The Z is copied as a literal, so the DateTime is
    /// written as given, with no conversion to UTC.
    /// </summary>
    private const string DateTimeFormat = "yyyy-MM-ddTHH:mm:ssZ";
    private const string CampaignId = "CampaignId";
    /// <summary>
    /// Names every part file this Client writes. The batch collectors search for files containing
    /// it, so the files of another Client are picked up only if that Client was built with the same
    /// id.
    /// </summary>
    private readonly Guid _currentFileId;
    public const string FieldChannelId = "ChannelId";
    private const string CustomFieldSuffix = "__c";
    /// <summary>
    /// Folder the batch collectors search. Each method sets it from WorkingFolder before it submits
    /// a job.
    /// </summary>
    private string _currentWorkingFolder;
    /// <summary>
    /// First four characters of a new Guid. GetSalesForceFulfillmentStateResult sets it to name its
    /// query file, and GetQueryLeadBatches reads it back to find that file.
    /// </summary>
    private string _randomNumber;
    private const string StatusFailed = "Failed";
    private const string StatusCompleted = "Completed";
    public const string BulkApiJobPathFormat = "services/async/{0}/job/";
    /// <summary>
    /// Bulk API version used when the channel gives none; see BulkApiVersion.
    /// </summary>
    public const string DefaultBulkApiVersion = "52.0";

    /// <summary>
    /// Created on first use by HttpClientInstance and kept for the life of this Client.
    /// </summary>
    private SalesforceHttpClient _httpClient;

    /// <summary>
    /// Uses a fresh file id, so this instance's batch collectors match only the files this instance
    /// writes.
    /// </summary>
    public Client(ChannelSalesforce channel)
    {
        Channel = channel;
        _currentFileId = Guid.NewGuid();
        GetDefaultProperties();
    }

    /// <summary>
    /// Takes the file id from the caller, so this instance writes and collects part files under the
    /// same names as another Client built with that id.
    /// </summary>
    public Client(ChannelSalesforce channel, Guid fileId)
    {
        Channel = channel;
        _currentFileId = fileId;
        GetDefaultProperties();
    }

    public ChannelSalesforce Channel { get; }

    /// <summary>
    /// Bulk login result set by Authenticate. The bulk jobs pass it to the processor, and
    /// GetSalesForceCurrentDateTime reads its session id and server URL.
    /// </summary>
    public LoginInfo User { get; set; }

    /// <summary>
    /// Defaults to the pickup directory set by GetDefaultProperties. BulkUpload deletes and
    /// recreates this folder, which removes every file under it.
    /// </summary>
    public string WorkingFolder { get; set; }

    /// <summary>
    /// Status of the last insert, update or query job, replaced on every poll. BulkUpload,
    /// BulkUpdateSfObject, GetMetricResults and GetSalesForceFulfillmentStateResult write it.
    /// </summary>
    public BulkExecutionResult JobResults { get; set; }

    public BulkExecutionResult JobResultsCampaignMember { get; set; }

    public BulkExecutionResult JobResultsTask { get; set; }

    /// <summary>
    /// Creates the REST client from Channel on first access, and later reads return the same
    /// instance. Every REST call in this class therefore goes through the instance that
    /// AuthenticateRest logged in.
    /// </summary>
    internal SalesforceHttpClient HttpClientInstance
    {
        get
        {
            _httpClient ??= SalesforceHttpClient.Create(Channel);
            return _httpClient;
        }
    }

    /// <summary>
    /// Channel.SalesforceApiVersion is used when it is non-empty. Null or empty falls back to
    /// DefaultBulkApiVersion, 52.0.
    /// </summary>
    internal string BulkApiVersion =>
        !string.IsNullOrEmpty(Channel.SalesforceApiVersion) ? Channel.SalesforceApiVersion : DefaultBulkApiVersion;

    /// <summary>
    /// Returns "ok" or a failure message and does not throw. It first checks that a network
    /// interface is up, then pings the host of Channel.ServiceAddress. A malformed address, or a
    /// ping that throws, is reported through the catch message.
    /// </summary>
    public string CheckConnection()
    {
        try
        {
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                return
                    $"Salesforce CRM server connection failed:- {"Network is not available"}";
            }

            var uri = new Uri(Channel.ServiceAddress);
            var ping = new Ping();
            // Ping.Send blocks until it gets a reply or times out. Any status other than Success
            // counts as unreachable.
            var pingReply = ping.Send(uri.Host);
            if (pingReply != null && pingReply.Status != IPStatus.Success)
            {
                return
                    $"Salesforce CRM server connection failed:- {"Salesforce CRM server could not be reached"}";
            }
        }
        catch (Exception exception)
        {
            return $"Salesforce CRM server connection failed:- {exception.Message}";
        }

        return "ok";
    }

    /// <summary>
    /// Logs in to the bulk API with the channel's user name and a password made of the decrypted
    /// password followed by the security token. It stores the result in User, then logs in the REST
    /// client. It returns "ok" or a message; errors are logged and not rethrown.
    /// </summary>
    public string Authenticate()
    {
        try
        {
            var userCredentials = new UserCredentials
            {
                Username = Channel.LoginName,
                Password = Channel.LoginPassword.GetDecryptedPassword() + Channel.SecurityToken
            };
            // prepare to log in with new username and password.
            var bulkAuthenticator =
                BulkDataLoadAuthenticatorBase.Create<BulkAuthenticator>(Channel.TraceEnabled);
            // SalesforceHelper derives the partner SOAP endpoint from ServiceAddress.
            User =
                bulkAuthenticator.Authenticate(userCredentials,
                    SalesforceHelper.ToPartnerEndPoint(Channel.ServiceAddress));
            // The string AuthenticateRest returns is not read here. That method logs its own
            // failures, so a REST login error does not change this method's result.
            AuthenticateRest();
        }
        catch (SalesforcePelneRexException se)
        {
            LoggerHelper.HandleException(se, "Business Error");
            return $"Salesforce CRM authentication failed:- {se.Message}";
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            return $"Salesforce CRM authentication failed:- {ex.Message}";
        }

        return "ok";
    }

    /// <summary>
    /// Logs in the shared REST client. Returns "ok", or a message carrying the error it logged.
    /// </summary>
    public string AuthenticateRest()
    {
        try
        {
            HttpClientInstance.Authenticate();
        }
        catch (SalesforcePelneRexException se)
        {
            LoggerHelper.HandleException(se, "Business Error");
            return $"Salesforce CRM REST authentication failed:- {se.Message}";
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            return $"Salesforce CRM REST authentication failed:- {ex.Message}";
        }

        return "ok";
    }

    /// <summary>
    /// Refreshes JobResults with the current batch states of an existing job. It does not poll or
    /// close the job.
    /// </summary>
    public void GetMetricResults(string jobId)
    {
        var processor =
            BulkDataLoadProcessorBase.Create<BulkProcessor>(Channel.TraceEnabled, BulkApiVersion);
        JobResults = processor.MonitorBatches(User, jobId);
    }

    /// <summary>
    /// Reads every row from the offer sampler. Rows not found in the lookup table are written as
    /// CSV parts for a bulk insert of sfObj, and each flush also writes a CampaignMember XML part
    /// with every row, found or not, for ExportCampaignMembers. Returns the job id, or null when
    /// the action is not a Salesforce dataflow execution, nothing was written, or a stop was
    /// requested. batchStatus gets per-record results when records failed, and skipDataCount counts
    /// rows that already exist in Salesforce.
    /// </summary>
    public string BulkUpload(ActionInstanceSalesforce instance, OfferDataSampler offerSampler,
        SalesforceObjectEnum sfObj,
        ObservableCollection<SalesforceFieldMapping> salesforceFieldMappings, List<string[]> fieldIncluded,
        SalesforceTemplate sfTemplate, AttributeGroup attributes,
        IProcessInstance procInstance, int channelExecutionId, string lookupTable, string lookUpIdFieldName,
        string clientId, out string batchStatus, out int skipDataCount)
    {
        try
        {
            // The bulk job names the object in lower case, and GetSourceBatches compares without
            // case when it picks the file prefix.
            string mSfObj = sfObj.ToString().ToLower();
            // Names default to the Lead prefix: the first part is SFLEAD_<id>.csv and later ones
            // are SFLEAD_<id>_Part<n>.csv, where n is the flush number.
            var fileName = "SFLEAD_{0}.csv";
            var partFileName = "SFLEAD_{0}_Part{1}.csv";
            var lookUpIdValues = new Dictionary<string, string>();
            // Mappings marked as lookup keys. Their column values are used to look up an existing
            // Salesforce record, and duplicate column names keep a single dictionary entry.
            var keyFields = salesforceFieldMappings.Where(rec => rec.IsLookupKey).ToList();
            skipDataCount = 0;
            foreach (var key in keyFields)
            {
                if (!lookUpIdValues.ContainsKey(key.Attribute.DatabaseColumnName))
                {
                    lookUpIdValues.Add(key.Attribute.DatabaseColumnName, string.Empty);
                }
            }

            if (sfObj == SalesforceObjectEnum.Contact)
            {
                fileName = "SFCONTACT_{0}.csv";
                partFileName = "SFCONTACT_{0}_Part{1}.csv";
            }
            else if (sfObj == SalesforceObjectEnum.Account)
            {
                fileName = "SFACCOUNT_{0}.csv";
                partFileName = "SFACCOUNT_{0}_Part{1}.csv";
            }

            batchStatus = string.Empty;
            string statusResult;
            if (User == null)
            {
                throw PelneRexException.ArgumentNullException(nameof(User));
            }

            // The batch collector searches _currentWorkingFolder, so it must point at this folder
            // before the job is submitted.
            _currentWorkingFolder = WorkingFolder;
            var offerTemplate = sfTemplate.Content;
            var workingDirectory = new DirectoryInfo(WorkingFolder);
            var rowCounter = 0;
            var fileCounter = 0;
            var isColumnAdded = true;
            // The folder is wiped on every run, which also removes the ProcessedCampaignMembers
            // subfolder and any older part files.
            if (workingDirectory.Exists)
            {
                workingDirectory.Delete(true);
            }

            workingDirectory.Create();

            var fileColumns = new StringBuilder(128);
            // Each entry of fieldIncluded is read as: [0] the upper-case field name matched
            // against the mappings, [1] an optional source column, [2] the Salesforce field
            // written in the header. ID entries are left out of both the header and the rows.
            foreach (var incFields in fieldIncluded)
            {
                if (incFields[0] != "ID")
                {
                    // Array Contains compares whole elements, so a field gets the suffix only when
                    // one of its entries equals an upper-case custom name such as RPCONTACTID. A
                    // header entry of RPContactId then becomes RPContactId__c.
                    if (incFields.Contains(CustomRPContactId.ToUpper()) ||
                        incFields.Contains(CustomChannelExecutionID.ToUpper()) ||
                        incFields.Contains(CustomClientId.ToUpper()) ||
                        incFields.Contains(CustomAddressKey.ToUpper()) ||
                        incFields.Contains(CustomExecutionId.ToUpper()))
                    {
                        fileColumns.Append(incFields[2] + CustomFieldSuffix + ",");
                    }
                    else
                    {
                        fileColumns.AppendFormat("{0},", incFields[2]);
                    }
                }
            }

            // Drops the trailing comma. With no included fields the header is empty.
            if (fileColumns.ToString().EndsWith(","))
            {
                fileColumns.Remove(fileColumns.Length - 1, 1);
            }

            var content = new StringBuilder(128);
            // This is a direct cast, so an action of another type throws here instead of reaching
            // the null return below.
            var actionChannelExecution = (ActionChannelExecution)instance.ProcessAction;
            // Returns null unless the action's channel is a ChannelSalesforce and the process is a
            // dataflow whose audience is a DataflowTemplate. The row loop uses all three values.
            if (actionChannelExecution is not
                {
                    Channel: ChannelSalesforce salesforceChannel
                } ||
                instance.ProcessInstance is not IProcessInstanceDataflow dataFlowInstance ||
                dataFlowInstance.Audience is not DataflowTemplate dfTemplate)
            {
                return null;
            }

            // Rows are ordered by RPContactID only when offer history is kept, the mode in which
            // RPContactId identifies each row.
            if (!actionChannelExecution.DisableOfferHistory)
            {
                offerSampler.OrderByRPContactID = true;
            }

            // An empty or unopened reader is only logged here. Processing continues with whatever
            // ReadNextRow returns.
            var isOpen = offerSampler.OpenReader();
            if (!isOpen)
            {
                instance.LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.ContactListEmpty);
            }

            instance.DoLogCurrentActivity_FlushOnLargeOutput(PelneRex.Plugins.Globalization.Shared.AboutToBuildSalesforceComData);
            // Holds one CampaignMember row per source row until the next flush writes it as an XML
            // part. Salesforce ids stay empty for new records and are filled in later by
            // ExportCampaignMembers.
            using (var campaignMemberTable = new DataTable())
            {
                campaignMemberTable.TableName = "CampaignMember";
                campaignMemberTable.Columns.Add(new DataColumn(CampaignId, typeof(string)));
                campaignMemberTable.Columns.Add(new DataColumn("LeadId", typeof(string)));
                campaignMemberTable.Columns.Add(new DataColumn("ContactId", typeof(string)));
                campaignMemberTable.Columns.Add(new DataColumn("Status", typeof(string)));
                // The two tracking columns depend on the mode: AddressKey and ExecutionID without
                // offer history, RPContactId and ChannelExecutionID with it. The positional
                // Rows.Add below puts those values at positions 5 and 6, so the column order must
                // stay as built here.
                if (actionChannelExecution.DisableOfferHistory)
                {
                    campaignMemberTable.Columns.Add(new DataColumn(CustomAddressKey, typeof(string)));
                    campaignMemberTable.Columns.Add(new DataColumn(CustomExecutionId, typeof(string)));
                }
                else
                {
                    // RPContactId is a long when the query generator supports incrementing
                    // integers and a string otherwise, matching the value parsed for each row.
                    campaignMemberTable.Columns.Add(new DataColumn(CustomRPContactId,
                        procInstance.QueryGenerator.IsIncrementingIntSupported
                            ? typeof(long)
                            : typeof(string)));
                    campaignMemberTable.Columns.Add(new DataColumn(CustomChannelExecutionID, typeof(int)));
                }

                campaignMemberTable.Columns.Add(new DataColumn(CustomClientId, typeof(string)));
                campaignMemberTable.Columns.Add(new DataColumn(CustomNORTALIAExternalID, typeof(string)));
                campaignMemberTable.Columns.Add(new DataColumn(CustomNORTALIAAcctRefID, typeof(string)));

                // The history table buffers the channel id, execution id and address key of each
                // row. tableInfo gives the schema and table for its bulk insert.
                SalesforceHelper.CreateExecutionRecordHistoryTable(procInstance.DatabaseObjects, out var recordHistoryTable);
                var tableInfo =
                    SalesforceHelper.GetExecutionRecordHistoryTable(procInstance.DatabaseObjects, out var recordHistoryTempTable);
                var sfRow = offerSampler.ReadNextRow();
                // Loop invariant: content holds the header plus the rows since the last flush,
                // campaignMemberTable holds the members since the last flush, and sfRow is the row
                // being handled. Rows are read one ahead so the end of the data is known before
                // the flush decision.
                while (sfRow != null)
                {
                    var builder = new StringBuilder(128);
                    // The header is added once per CSV part, and a flush that writes a CSV resets
                    // the flag.
                    if (isColumnAdded)
                    {
                        content.AppendLine(fileColumns.ToString());
                        isColumnAdded = false;
                    }

                    var addressKeyValue = string.Empty;
                    // Without offer history the address key comes from the dataflow's resolution
                    // key column. It also serves as the row's contact id further down.
                    if (actionChannelExecution.DisableOfferHistory)
                    {
                        var addressKeyRow = sfRow.FirstOrDefault(rec =>
                            rec.DatabaseColumnName.Equals(
                                dfTemplate.OutputDefinition.ResolutionLevel.ResolutionKey.ColumnName,
                                StringComparison.InvariantCultureIgnoreCase));
                        if (addressKeyRow != null)
                        {
                            addressKeyValue = addressKeyRow.Value.ToString();
                        }

                        // add address key and execution id
                        recordHistoryTable.Rows.Add(salesforceChannel.ID.ToString("N"), instance.ExecutionId,
                            addressKeyValue);
                        // The history buffer is flushed once it passes 1000 rows, so the database
                        // receives inserts of 1001 rows at a time. The remainder is inserted after
                        // the loop.
                        if (recordHistoryTable.Rows.Count > 1000)
                        {
                            dataFlowInstance.MainDatabase.PerformBulkInsert(tableInfo.Schema, tableInfo.TableName,
                                recordHistoryTable);
                            recordHistoryTable.Rows.Clear();
                        }
                    }

                    // Builds one quoted CSV value per included field, in header order. Embedded
                    // double quotes are replaced by single quotes rather than doubled.
                    foreach (var includedFieldName in fieldIncluded)
                    {
                        var fieldName = includedFieldName[0];
                        if (fieldName == "ID")
                        {
                            continue;
                        }

                        try
                        {
                            // Single throws when no mapping or more than one mapping matches. The
                            // catch below then writes an empty, unquoted value for that field.
                            var mappings =
                                salesforceFieldMappings.Where(rec => rec.FieldName.ToUpper() == fieldName).Single();
                            if (mappings.Attribute != null)
                            {
                                // LeadSource and Status always take the mapping's default value,
                                // even when an attribute is mapped.
                                if (mappings.FieldName.Equals("LeadSource", StringComparison.InvariantCultureIgnoreCase) ||
                                    mappings.FieldName.Equals("Status", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    builder.AppendFormat("\"{0}\",", mappings.DefaultValue.Replace("\"", "'"));
                                }
                                else
                                {
                                    OfferDataSamplerAttribute? sfAttribute;
                                    // The source column is entry [1] when it is given, otherwise
                                    // the field name itself, matched without case.
                                    if (!string.IsNullOrEmpty(includedFieldName[1]))
                                    {
                                        sfAttribute = sfRow.FirstOrDefault(rec =>
                                            rec.DatabaseColumnName.Equals(includedFieldName[1],
                                                StringComparison.InvariantCultureIgnoreCase));
                                    }
                                    else
                                    {
                                        sfAttribute = sfRow.FirstOrDefault(rec =>
                                            rec.DatabaseColumnName.Equals(fieldName,
                                                StringComparison.InvariantCultureIgnoreCase));
                                    }

                                    var rowValue = string.Empty;
                                    if (sfAttribute?.Value != null)
                                    {
                                        rowValue = sfAttribute.Value.ToString().Replace("\"", "'");
                                        // Date-typed values are parsed with the current culture.
                                        // Date becomes yyyy-MM-dd, DateTime keeps its local
                                        // offset, and Time becomes HH:mm:ss; text that does not
                                        // parse becomes empty.
                                        if (mappings.DataType is ColumnDataType.Date or ColumnDataType.DateTime
                                            or ColumnDataType.Time)
                                        {
                                            if (DateTime.TryParse(rowValue, out var dtCol))
                                            {
                                                if (mappings.DataType == ColumnDataType.Date)
                                                {
                                                    rowValue = dtCol.ToString("yyyy-MM-dd");
                                                }
                                                else if (mappings.DataType == ColumnDataType.DateTime)
                                                {
                                                    // "zzz" gives the hour and minute offset, for
                                                    // example 2024-03-05T14:07:09+01:00.
                                                    rowValue = dtCol.ToString("yyyy-MM-ddTHH:mm:sszzz");
                                                }
                                                else if (mappings.DataType == ColumnDataType.Time)
                                                {
                                                    rowValue = dtCol.ToString("HH:mm:ss");
                                                }
                                            }
                                            else
                                            {
                                                rowValue = string.Empty;
                                            }
                                        }
                                    }

                                    builder.AppendFormat("\"{0}\",", rowValue);
                                }
                            }
                            else
                            {
                                // Fields without an attribute use the mapping's default value.
                                // DESCRIPTION instead renders the offer template with this row's
                                // values.
                                if (mappings.DefaultValue != null)
                                {
                                    if (fieldName != "DESCRIPTION")
                                    {
                                        builder.AppendFormat("\"{0}\",", mappings.DefaultValue.Replace("\"", "'"));
                                    }
                                    else
                                    {
                                        var messageValue = string.Empty;
                                        if (offerTemplate != null)
                                        {
                                            // Each preview parameter is resolved to the column
                                            // name the attribute group uses, when the group holds
                                            // the attribute, and is filled from this row. Missing
                                            // or DBNull values become empty.
                                            var previewParameters = offerTemplate.GetPreviewParameters();
                                            foreach (var previewParameter in previewParameters)
                                            {
                                                var result = string.Empty;
                                                attributes.ContainsAtrribute(previewParameter.Attribute,
                                                    procInstance.QueryGenerator, out var IAttribute, enableDebugTrace: false);
                                                var attributeName = previewParameter.Attribute.DatabaseColumnName;
                                                if (IAttribute != null)
                                                {
                                                    attributeName = IAttribute.DatabaseColumnName;
                                                }

                                                var valueAttribute = sfRow.FirstOrDefault(rec =>
                                                    rec.DatabaseColumnName.Equals(attributeName,
                                                        StringComparison.InvariantCultureIgnoreCase));

                                                if (valueAttribute != null && valueAttribute.Value != DBNull.Value)
                                                {
                                                    result = Convert
                                                        .ToString(valueAttribute.Value);
                                                }

                                                previewParameter.PreviewValue = result;
                                            }

                                            // The template preview formats dates as MM/dd/yyyy.
                                            // Without a template the description is empty.
                                            messageValue =
                                                offerTemplate.GetTextPreview(previewParameters, "MM/dd/yyyy");
                                        }

                                        builder.AppendFormat("\"{0}\",", messageValue.Replace("\"", "'"));
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // A field that fails still writes an empty, unquoted value, so the row
                            // keeps an entry for this column.
                            builder.AppendFormat("{0},", string.Empty);
                        }
                    }

                    if (builder.ToString().EndsWith(","))
                    {
                        builder.Remove(builder.Length - 1, 1);
                    }

                    // Copies this row's lookup key values into lookUpIdValues. A null value
                    // becomes an empty string, and a missing column keeps the empty value set by
                    // the reset below.
                    foreach (var item in keyFields)
                    {
                        var mappingAttributes = sfRow.FirstOrDefault(rec =>
                            rec.DatabaseColumnName.Equals(item.Attribute.DatabaseColumnName,
                                StringComparison.InvariantCultureIgnoreCase));
                        if (mappingAttributes != null)
                        {
                            var value = mappingAttributes.Value ?? string.Empty;
                            lookUpIdValues[item.Attribute.DatabaseColumnName] = value.ToString();
                        }
                    }

                    var findSfId = string.Empty;
                    var sfRecordExists = false;
                    // With a lookup table, asks whether a Salesforce record already exists for
                    // these key values and returns its id in findSfId. Without a lookup table
                    // every row counts as new.
                    if (!string.IsNullOrEmpty(lookupTable))
                    {
                        sfRecordExists = SalesforceHelper.Instance.IsSalesforceRecordExist(salesforceFieldMappings,
                            procInstance as IProcessInstanceDataflow,
                            lookUpIdFieldName, lookupTable, lookUpIdValues, out findSfId);
                    }

                    // Clears the key values so one row's keys are never used in the next row's
                    // lookup.
                    foreach (var item in keyFields)
                    {
                        lookUpIdValues[item.Attribute.DatabaseColumnName] = string.Empty;
                    }

                    object rpContactId = null;
                    // With offer history the contact id comes from the RPContactID column, parsed
                    // as a long when the database supports incrementing integers. A value that
                    // does not parse leaves it null.
                    if (!actionChannelExecution.DisableOfferHistory)
                    {
                        var contactIdFromChannel = sfRow.FirstOrDefault(rec =>
                            rec.DatabaseColumnName.Equals("RPContactID",
                                StringComparison.InvariantCultureIgnoreCase));
                        if (procInstance.QueryGenerator.IsIncrementingIntSupported)
                        {
                            if (long.TryParse(contactIdFromChannel.Value.ToString(), out var longRpContactId))
                            {
                                rpContactId = longRpContactId;
                            }
                        }
                        else
                        {
                            rpContactId = contactIdFromChannel.Value.ToString();
                        }
                    }
                    else
                    {
                        rpContactId = addressKeyValue;
                    }

                    // addressKeyVal is the contact id in either mode. Without offer history, the
                    // execution id replaces the channel execution id, and %%AddressKey%% in the
                    // row text is replaced with the key.
                    var addressKeyVal = rpContactId;
                    var channelExecutionIdVal = (object)channelExecutionId;
                    if (actionChannelExecution.DisableOfferHistory)
                    {
                        channelExecutionIdVal = instance.ExecutionId;
                        builder.Replace("%%AddressKey%%", addressKeyVal.ToString());
                    }

                    // Builds the upsert key that UploadAccountsAsCampaignMembers sends as
                    // NORTALIAExtID__c: contact id, execution id and the first five characters of
                    // clientId.
                    var extId = GenerateCampaignMemberExternalId(addressKeyVal, channelExecutionIdVal, clientId);
                    // An existing record is not inserted again. It only gets a campaign member row
                    // that points at its id in the column for its object type, and it is counted
                    // in skipDataCount.
                    if (sfRecordExists)
                    {
                        var campaignMemberRow = campaignMemberTable.NewRow();
                        if (actionChannelExecution.DisableOfferHistory)
                        {
                            campaignMemberRow[CustomAddressKey] = addressKeyVal;
                            campaignMemberRow[CustomExecutionId] = channelExecutionIdVal;
                        }
                        else
                        {
                            campaignMemberRow[CustomRPContactId] = addressKeyVal;
                            campaignMemberRow[CustomChannelExecutionID] = channelExecutionIdVal;
                        }

                        campaignMemberRow["Status"] = "Sent";
                        if (sfObj == SalesforceObjectEnum.Contact)
                        {
                            campaignMemberRow["ContactId"] = findSfId;
                            campaignMemberRow["LeadId"] = string.Empty;
                            campaignMemberRow[CustomNORTALIAAcctRefID] = string.Empty;
                        }
                        else if (sfObj == SalesforceObjectEnum.Lead)
                        {
                            campaignMemberRow["ContactId"] = string.Empty;
                            campaignMemberRow["LeadId"] = findSfId;
                            campaignMemberRow[CustomNORTALIAAcctRefID] = string.Empty;
                        }
                        else if (sfObj == SalesforceObjectEnum.Account)
                        {
                            campaignMemberRow["ContactId"] = string.Empty;
                            campaignMemberRow["LeadId"] = string.Empty;
                            campaignMemberRow[CustomNORTALIAAcctRefID] = findSfId;
                            // For existing records, only accounts store the external id and client
                            // id on the member row.
                            campaignMemberRow[CustomNORTALIAExternalID] = extId;
                            campaignMemberRow[CustomClientId] = clientId;
                        }

                        campaignMemberTable.Rows.Add(campaignMemberRow);
                        skipDataCount++;
                    }
                    else
                    {
                        // A new record gets a member row with empty Salesforce ids, filled in
                        // later by ExportCampaignMembers, and its CSV line is added. The values
                        // are positional: CampaignId, LeadId, ContactId, Status, the two tracking
                        // columns, ClientID, NORTALIAExtID and NORTALIAAcctRefID.
                        campaignMemberTable.Rows.Add(string.Empty, string.Empty, string.Empty, "Sent", addressKeyVal,
                            channelExecutionIdVal, clientId, extId, string.Empty);
                        content.AppendLine(builder.ToString());
                        rowCounter++;
                    }

                    // Reads ahead before the flush test, so a null sfRow here means the current
                    // row was the last one.
                    sfRow = offerSampler.ReadNextRow();
                    // A stop request returns null at once, and rows built since the last flush are
                    // not written.
                    if (!instance.DoPerformProgressCheck())
                    {
                        return statusResult = null;
                    }

                    // There is nothing to flush until at least one row has been added or skipped.
                    if (rowCounter <= 0 && skipDataCount <= 0)
                    {
                        continue;
                    }

                    // Flushes when the CSV reaches NumberOfRowsPerBatch rows or the input runs
                    // out. Skipped rows do not count, so a member XML part can hold more rows than
                    // its CSV. For example, 8000 new rows flush on the 8000th row, and an input of
                    // 5 rows flushes after the 5th.
                    if (rowCounter != NumberOfRowsPerBatch && sfRow != null)
                    {
                        continue;
                    }

                    // A flush that has only skipped rows writes no CSV but still writes the member
                    // XML part.
                    if (rowCounter > 0)
                    {
                        var fn = fileCounter == 0
                            ? string.Format(fileName, _currentFileId.ToString().Replace("-", string.Empty))
                            : string.Format(partFileName,
                                _currentFileId.ToString().Replace("-", string.Empty), fileCounter.ToString());
                        // Flush 0 gets the plain name and later flushes get _Part<n>.
                        // GetSourceBatches matches both through the prefix and the file id.
                        WriteToFile(new FileInfo(Path.Combine(workingDirectory.FullName, fn)), content);
                        isColumnAdded = true;
                    }

                    // Writes Campaign_Member_<channelExecutionId>_Part_<fileCounter>.xml.
                    // fileCounter rises on every flush, so a CSV and its member part share the
                    // flush number.
                    WriteCampaignMemberToFile(campaignMemberTable, workingDirectory.FullName, fileCounter,
                        channelExecutionId);
                    rowCounter = 0;
                    fileCounter++;
                    content = new StringBuilder(128);
                    campaignMemberTable.Rows.Clear();
                }

                // Inserts the history rows left after the last 1001-row chunk.
                if (recordHistoryTable.Rows.Count > 0)
                {
                    dataFlowInstance.MainDatabase.PerformBulkInsert(tableInfo.Schema, tableInfo.TableName,
                        recordHistoryTable);
                }
            }

            // No flush happened, so there is no file to send and no job is created.
            if (fileCounter <= 0)
            {
                return statusResult = null;
            }

            Stopwatch stopwatch = null;
            try
            {
                stopwatch = new Stopwatch();
                stopwatch.Start();
                var jobRequest = new JobRequest
                {
                    Operation = "insert",
                    ContentType = "CSV",
                    ManipulatingObject = mSfObj
                };
                var processor =
                    BulkDataLoadProcessorBase.Create<BulkProcessor>(Channel.TraceEnabled, BulkApiVersion);
                JobResults = processor.Execute(User, jobRequest, GetSourceBatches);

                var toBeContinued = true;
                var counter = 0;
                // Polls until every batch is Completed or one is Failed. A failed batch closes the
                // job and throws its status message, while a failure to close is only logged. A
                // job still running after MaxBatchMonitorRetries waits is closed and the method
                // throws.
                while (toBeContinued)
                {
                    JobResults = processor.MonitorBatches(User, JobResults.Job.JobId);
                    var completedBatches = JobResults.Stats.OfType<BatchInfo>().Where(b =>
                        StatusCompleted.Equals(b.State, StringComparison.InvariantCultureIgnoreCase));

                    var failedBatch =
                        JobResults.Stats.OfType<BatchInfo>().Where(b =>
                            StatusFailed.Equals(b.State, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                    if (failedBatch != null || completedBatches.Count() == JobResults.Stats.Count)
                    {
                        toBeContinued = false;
                        try
                        {
                            processor.CloseJob(User, JobResults.Job.JobId);
                        }
                        catch (Exception exception)
                        {
                            LoggerHelper.HandleException(exception, "Business Error");
                        }

                        if (failedBatch != null)
                        {
                            throw SalesforcePelneRexException.WithMessage(failedBatch.StatusMessage);
                        }

                        break;
                    }

                    // Waits ten seconds between polls and checks for a stop request after each
                    // wait. A stop returns null without closing the job.
                    if (counter < MaxBatchMonitorRetries)
                    {
                        counter++;
                        // 10 second wait
                        Thread.Sleep(MaxBatchMonitorInterval);
                        if (!instance.DoPerformProgressCheck())
                        {
                            return statusResult = null;
                        }
                    }
                    else
                    {
                        try
                        {
                            processor.CloseJob(User, JobResults.Job.JobId);
                        }
                        catch (Exception exception)
                        {
                            LoggerHelper.HandleException(exception, "Business Error");
                        }

                        throw SalesforcePelneRexException.BatchMonitoringRetriesHaveReachedItsMaximumLimit();
                    }
                }

                // Batch results are fetched only when some records failed, and every returned line
                // is appended to batchStatus.
                if (JobResults.Job.NumberRecordsFailed > 0)
                {
                    var result = new StringBuilder(128);
                    var strategy =
                        new DefaultJobResultsStrategy(Channel.TraceEnabled, BulkApiVersion);
                    var batchResults = strategy.GetBatchResults(User, JobResults.Job.JobId);
                    foreach (var line in batchResults)
                    {
                        result.AppendLine(line);
                    }

                    batchStatus = result.ToString();
                }

                return statusResult = JobResults.Job.JobId;
            }
            finally
            {
                if (stopwatch != null)
                {
                    stopwatch.Stop();
                    var ts = stopwatch.Elapsed;
                    var elapsedTime = $"{ts.Days:d}:{ts.Hours:00}:{ts.Minutes:00}:{ts.Seconds:00}";
                }
            }
        }
        catch (Exception exception)
        {
            // Every error, including the throws above, is logged and rethrown to the caller.
            LoggerHelper.HandleException(exception, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Sends an update job whose Id column is filled from the reader's Salesforce id column
    /// (LeadId, ContactId or NORTALIAAcctRefID__c) and whose other columns come from every mapping that
    /// has an attribute.
    /// </summary>
    public string BulkUpdateSfObject(IDataReader dataReader, SalesforceObjectEnum salesforceObjectEnum,
        ObservableCollection<SalesforceFieldMapping> salesforceFieldMappings,
        out string batchStatus)
    {
        string jobId;
        try
        {
            var sfObj = salesforceObjectEnum.ToString().ToLower();
            var fileName = "SFLEAD_{0}.csv";
            var partFileName = "SFLEAD_{0}_Part{1}.csv";
            // Every mapping with an attribute becomes a column, except Id, which always comes
            // first and is read from keyField. For a Lead with mappings Email and Phone, the
            // header is Id,Email,Phone and the values come from LeadId and the two attribute
            // columns.
            var keyFields = salesforceFieldMappings.Where(rec => rec.Attribute != null).ToList();
            var updReferenceFields = new List<string> { "Id" };
            var updFields = new List<string> { "Id" };
            // Accounts carry their Salesforce id in the reader's NORTALIAAcctRefID__c column.
            var keyField = salesforceObjectEnum switch
            {
                SalesforceObjectEnum.Lead => "LeadId",
                SalesforceObjectEnum.Contact => "ContactId",
                _ => CustomNORTALIAAcctRefID + CustomFieldSuffix
            };
            foreach (var key in keyFields)
            {
                if (key.FieldName != "Id")
                {
                    updReferenceFields.Add(key.Attribute.DatabaseColumnName);
                    updFields.Add(key.FieldName);
                }
            }

            var updFieldString = string.Join(",", updFields);
            if (salesforceObjectEnum == SalesforceObjectEnum.Contact)
            {
                fileName = "SFCONTACT_{0}.csv";
                partFileName = "SFCONTACT_{0}_Part{1}.csv";
            }
            else if (salesforceObjectEnum == SalesforceObjectEnum.Account)
            {
                fileName = "SFACCOUNT_{0}.csv";
                partFileName = "SFACCOUNT_{0}_Part{1}.csv";
            }

            if (User == null)
            {
                throw PelneRexException.ArgumentNullException(nameof(User));
            }

            if (dataReader == null)
            {
                throw PelneRexException.ArgumentNullException(nameof(dataReader));
            }

            _currentWorkingFolder = WorkingFolder;
            var workingDirectory = new DirectoryInfo(_currentWorkingFolder);

            var rowCounter = 0;
            var fileCounter = 0;
            var isColumnAdded = true;
            if (!workingDirectory.Exists)
            {
                workingDirectory.Create();
            }

            var content = new StringBuilder(128);
            var sfRowExists = dataReader.Read();
            while (sfRowExists)
            {
                var builder = new StringBuilder(128);
                if (isColumnAdded)
                {
                    content.AppendLine(updFieldString);
                    isColumnAdded = false;
                }

                foreach (var field in updReferenceFields)
                {
                    // Values are quoted, with embedded quotes doubled as CSV expects. A null value
                    // becomes an empty quoted value.
                    var val = field == "Id" ? dataReader[keyField] : dataReader[field];
                    var value = val?.ToString();
                    builder.AppendFormat("\"{0}\",", value?.Replace("\"", "\"\""));
                }

                if (builder.ToString().EndsWith(","))
                {
                    builder.Remove(builder.Length - 1, 1);
                }

                content.AppendLine(builder.ToString());
                rowCounter++;
                sfRowExists = dataReader.Read();
                // Flushes when a part reaches NumberOfRowsPerBatch rows or the reader has no more
                // rows.
                if (rowCounter <= 0 || !(rowCounter == NumberOfRowsPerBatch || !sfRowExists))
                {
                    continue;
                }

                var fn = fileCounter == 0
                    ? string.Format(fileName, _currentFileId.ToString().Replace("-", string.Empty))
                    : string.Format(partFileName, _currentFileId.ToString().Replace("-", string.Empty),
                        fileCounter.ToString());
                WriteToFile(new FileInfo(Path.Combine(workingDirectory.FullName, fn)), content);
                rowCounter = 0;
                fileCounter++;
                isColumnAdded = true;
                content = new StringBuilder(128);
            }

            // batchStatus stays empty unless records fail. An empty reader returns null without
            // creating a job.
            batchStatus = string.Empty;
            if (fileCounter <= 0)
            {
                return jobId = null;
            }

            var jobRequest = new JobRequest
            {
                Operation = "update",
                ContentType = "CSV",
                ManipulatingObject = sfObj
            };
            var processor =
                BulkDataLoadProcessorBase.Create<BulkProcessor>(Channel.TraceEnabled, BulkApiVersion);
            JobResults = processor.Execute(User, jobRequest, GetSourceBatches);

            var toBeContinued = true;
            var counter = 0;
            // Polls as BulkUpload does but without stop checks. Completion or failure ends the
            // loop, a failed batch throws after the job is closed, and reaching the retry limit
            // closes the job and throws.
            while (toBeContinued)
            {
                JobResults = processor.MonitorBatches(User, JobResults.Job.JobId);
                var completedBatches = JobResults.Stats.OfType<BatchInfo>().Where(b =>
                    StatusCompleted.Equals(b.State, StringComparison.InvariantCultureIgnoreCase));

                var failedBatch =
                    JobResults.Stats.OfType<BatchInfo>().Where(b =>
                        StatusFailed.Equals(b.State, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                if (failedBatch != null || completedBatches.Count() == JobResults.Stats.Count)
                {
                    try
                    {
                        toBeContinued = false;
                        processor.CloseJob(User, JobResults.Job.JobId);
                    }
                    catch (Exception exception)
                    {
                        LoggerHelper.HandleException(exception, "Business Error");
                    }

                    if (failedBatch != null)
                    {
                        throw SalesforcePelneRexException.WithMessage(failedBatch.StatusMessage);
                    }
                }

                if (!toBeContinued)
                {
                    continue;
                }

                if (counter < MaxBatchMonitorRetries)
                {
                    counter++;
                    // 10 second wait
                    Thread.Sleep(MaxBatchMonitorInterval);
                }
                else
                {
                    try
                    {
                        processor.CloseJob(User, JobResults.Job.JobId);
                    }
                    catch (Exception exception)
                    {
                        LoggerHelper.HandleException(exception, "Business Error");
                    }

                    throw SalesforcePelneRexException.BatchMonitoringRetriesHaveReachedItsMaximumLimit();
                }
            }

            // With no failed records the job id is returned at once. Otherwise the batch results
            // are first collected into batchStatus.
            if (JobResults.Job.NumberRecordsFailed <= 0)
            {
                return jobId = JobResults.Job.JobId;
            }

            var result = new StringBuilder(128);
            var strategy =
                new DefaultJobResultsStrategy(Channel.TraceEnabled, BulkApiVersion);
            var batchResults = strategy.GetBatchResults(User, JobResults.Job.JobId);
            foreach (var line in batchResults)
            {
                result.AppendLine(line);
            }

            batchStatus = result.ToString();
            return jobId = JobResults.Job.JobId;
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Runs a bulk query and returns the result sets from DefaultJobResultsStrategy as named
    /// streams. sfFields is used as the select list, and criteria is appended right after " where"
    /// with no separator, so it must start with a space. For example, fields Id,Name and criteria "
    /// Name != null" on Lead give "select Id,Name from Lead where Name != null". Errors are neither
    /// caught nor logged here.
    /// </summary>
    public Dictionary<string, Stream> BulkDownloadSalesForceData(SalesforceObjectEnum sfObj,
        StringBuilder sfFields, StringBuilder criteria)
    {
        var queryBuilder = new StringBuilder(128);
        queryBuilder.Append("select");
        queryBuilder.AppendFormat(" {0}", sfFields);
        queryBuilder.AppendFormat(" from {0}", sfObj.ToString());
        // A null or empty criteria builder leaves out the where clause.
        if (criteria is {Length: > 0})
        {
            queryBuilder.Append(" where");
            queryBuilder.Append(criteria);
        }

        var processor =
            BulkDataLoadProcessorBase.Create<BulkProcessor>(Channel.TraceEnabled, BulkApiVersion);
        // The query text is the job's only batch, passed as a UTF-8 stream positioned at its
        // start.
        var memoryStream =
            new MemoryStream(Encoding.UTF8.GetBytes(queryBuilder.ToString()));
        memoryStream.Seek(0, SeekOrigin.Begin);
        var jobRequest = new JobRequest
        {
            Operation = "query",
            ContentType = "CSV",
            ManipulatingObject = sfObj.ToString()
        };
        var jobResult = processor.Execute(User, jobRequest, memoryStream);
        var toBeContinued = true;
        var counter = 0;
        // Polls like the other jobs, with no stop check. The result streams are fetched only after
        // every batch has completed.
        while (toBeContinued)
        {
            jobResult = processor.MonitorBatches(User, jobResult.Job.JobId);
            var completedBatches = jobResult.Stats.OfType<BatchInfo>().Where(b =>
                StatusCompleted.Equals(b.State, StringComparison.InvariantCultureIgnoreCase));

            var failedBatch =
                jobResult.Stats.OfType<BatchInfo>().Where(b =>
                    StatusFailed.Equals(b.State, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

            if (failedBatch != null || completedBatches.Count() == jobResult.Stats.Count)
            {
                toBeContinued = false;
                try
                {
                    processor.CloseJob(User, jobResult.Job.JobId);
                }
                catch (Exception exception)
                {
                    LoggerHelper.HandleException(exception, "Business Error");
                }

                if (failedBatch != null)
                {
                    throw SalesforcePelneRexException.WithMessage(failedBatch.StatusMessage);
                }
            }

            if (toBeContinued)
            {
                if (counter < MaxBatchMonitorRetries)
                {
                    counter++;
                    // 10 second wait
                    Thread.Sleep(MaxBatchMonitorInterval);
                }
                else
                {
                    try
                    {
                        processor.CloseJob(User, jobResult.Job.JobId);
                    }
                    catch (Exception exception)
                    {
                        LoggerHelper.HandleException(exception, "Business Error");
                    }

                    throw SalesforcePelneRexException.BatchMonitoringRetriesHaveReachedItsMaximumLimit();
                }
            }
        }

        var strategy =
            new DefaultJobResultsStrategy(Channel.TraceEnabled, BulkApiVersion);
        return strategy.GetResultList(User, jobResult.Job.JobId);
    }

    /// <summary>
    /// For each Campaign_Member XML part of this channel execution, sets CampaignId and the
    /// Salesforce id column. It then either upserts the rows as account campaign members or writes
    /// lead and contact rows to CMEMBER CSV parts for BulkUploadCampaignMember, and moves each
    /// handled part to ProcessedCampaignMembers. Returns true when any CSV was written or any part
    /// was upserted, and false when there was nothing to do or a stop was requested.
    /// </summary>
    [Localizable(false)]
    public bool ExportCampaignMembers(SalesforceObjectEnum sfObj, List<SObject> sfObjects,
        string campaignId, ActionInstanceSalesforce actionInstanceSalesforce)
    {
        try
        {
            var channelExecutionId = actionInstanceSalesforce.ChannelExecutionID;
            var workingDirectory = new DirectoryInfo(WorkingFolder);
            var rowCounter = 0;
            var fileCounter = 0;
            var isColumnAdded = true;
            var content = new StringBuilder(128);
            // Column of the member table that receives the Salesforce id. For accounts it is
            // NORTALIAAcctRefID, which also becomes the AccountId of the upsert.
            var fieldId = sfObj switch
            {
                SalesforceObjectEnum.Lead => "LeadId",
                SalesforceObjectEnum.Contact => "ContactId",
                _ => "NORTALIAAcctRefID"
            };

            if (!workingDirectory.Exists)
            {
                workingDirectory.Create();
            }

            _currentWorkingFolder = WorkingFolder;
            var processedCampaignMemberDirectory =
                new DirectoryInfo(Path.Combine(workingDirectory.FullName, ProcessedCampaignMembers));
            if (!processedCampaignMemberDirectory.Exists)
            {
                processedCampaignMemberDirectory.Create();
            }

            var searchPattern = $"Campaign_Member_{channelExecutionId}_Part_*.xml";
            // Campaign members (in XML) take processing, do not process all members at once
            // instead, get a few of the members first then check in bulk 
            // members will be stored in a folder named "ProcessedCampaignMembers" _after_ the members have been 
            // checked for format (i.e. lead/contact) so that when upsert is in progress we can track/stop uploads when the user ends the campaign
            var allFiles = Directory.EnumerateFiles(WorkingFolder, searchPattern).Take(100).ToList();
            // Takes up to 100 parts at a time. Moving each handled part out of WorkingFolder is
            // what shrinks the next listing, so the loop ends once no part is left.
            while (allFiles.Any())
            {
                foreach (var file in allFiles)
                {
                    using (var campaignMemberTable = new DataTable())
                    {
                        using (var stream = File.OpenRead(file))
                        {
                            // The parts were written with their schema, so the column types come
                            // back as BulkUpload created them.
                            campaignMemberTable.ReadXml(stream);
                        }

                        // sfObjects is scanned for every row to find the record that carries the
                        // row's tracking value.
                        DoUpdateCampaignMembers(sfObjects, campaignMemberTable, campaignId, fieldId,
                            actionInstanceSalesforce);
                        if (!actionInstanceSalesforce.DoPerformProgressCheck())
                        {
                            return false;
                        }

                        // Accounts are upserted directly through REST in groups of
                        // MaxCreateObjectCount and produce no CSV. Each upserted part counts as
                        // one file.
                        if (sfObj == SalesforceObjectEnum.Account)
                        {
                            // upload as campaign member in bulk
                            var fileInfo = new FileInfo(file);
                            UploadAccountsAsCampaignMembers(actionInstanceSalesforce, this, campaignMemberTable,
                                fieldId,
                                fileInfo.Name, campaignId);

                            fileCounter++;
                        }
                        else
                        {
                            var row = new StringBuilder(128);
                            // The header comes from the table's columns, with the tracking and
                            // reference columns given the __c suffix. RPContactId becomes
                            // RPContactId__c, while CampaignId and LeadId stay as they are.
                            foreach (DataColumn col in campaignMemberTable.Columns)
                            {
                                var name = col.ColumnName;
                                if (name is CustomRPContactId or CustomChannelExecutionID or CustomClientId or
                                    CustomAddressKey or CustomExecutionId or CustomNORTALIAAcctRefID or CustomNORTALIAExternalID)
                                {
                                    row.Append(name + CustomFieldSuffix + ",");
                                }
                                else
                                {
                                    row.AppendFormat("{0},", name);
                                }
                            }

                            if (row.ToString().EndsWith(","))
                            {
                                row.Remove(row.Length - 1, 1);
                            }


                            foreach (DataRow dataRow in campaignMemberTable.Rows)
                            {
                                // Rows that matched no Salesforce record have an empty id and are
                                // left out.
                                if (string.IsNullOrEmpty(dataRow[fieldId].ToString()))
                                {
                                    continue;
                                }

                                if (isColumnAdded)
                                {
                                    content.Append(row);
                                    content.AppendLine();
                                    isColumnAdded = false;
                                }

                                foreach (DataColumn column in campaignMemberTable.Columns)
                                {
                                    // Values are quoted as they are, with no escaping of quotes
                                    // inside them.
                                    content.AppendFormat("\"{0}\",", dataRow[column.ColumnName]);
                                }

                                if (content.ToString().EndsWith(","))
                                {
                                    content.Remove(content.Length - 1, 1);
                                }

                                content.AppendLine();
                                rowCounter++;
                                // Rows accumulate until the count passes NumberOfRowsPerBatch. A
                                // stop request while rows are accumulating returns false before
                                // the part is moved, so the part stays in WorkingFolder.
                                if (rowCounter <= NumberOfRowsPerBatch)
                                {
                                    if (actionInstanceSalesforce.DoPerformProgressCheck())
                                    {
                                        continue;
                                    }

                                    return false;
                                }

                                var fn = fileCounter == 0
                                    ? "CMEMBER_" + _currentFileId.ToString().Replace("-", string.Empty) + ".csv"
                                    : $"CMEMBER_{_currentFileId.ToString().Replace("-", string.Empty)}_Part{fileCounter}.csv";
                                WriteToFile(new FileInfo(Path.Combine(workingDirectory.FullName, fn)),
                                    content);
                                rowCounter = 0;
                                fileCounter++;
                                isColumnAdded = true;
                                content = new StringBuilder(128);
                                if (actionInstanceSalesforce.DoPerformProgressCheck())
                                {
                                    continue;
                                }

                                //we need to move the file to the processed folder
                                //so we would not process it again incase we resume the action
                                File.Move(file, Path.Combine(processedCampaignMemberDirectory.FullName,
                                    new FileInfo(file).Name));

                                return false;
                            }

                            // Each part ends with its own flush, so one CSV never mixes rows from
                            // two parts.
                            if (rowCounter > 0)
                            {
                                var fn = fileCounter == 0
                                    ? "CMEMBER_" + _currentFileId.ToString().Replace("-", string.Empty) + ".csv"
                                    : $"CMEMBER_{_currentFileId.ToString().Replace("-", string.Empty)}_Part{fileCounter}.csv";
                                WriteToFile(new FileInfo(Path.Combine(workingDirectory.FullName, fn)),
                                    content);
                                fileCounter++;
                                rowCounter = 0;
                                isColumnAdded = true;
                                content = new StringBuilder(128);
                            }
                        }
                    }

                    // The part is moved, not deleted, because UpdateCampaignMembers reads the same
                    // parts from ProcessedCampaignMembers.
                    File.Move(file,
                        Path.Combine(processedCampaignMemberDirectory.FullName, new FileInfo(file).Name));
                }

                // check if there are more files
                allFiles = Directory.EnumerateFiles(WorkingFolder, searchPattern).Take(100).ToList();
            }

            if (sfObj == SalesforceObjectEnum.Account)
            {
                actionInstanceSalesforce.LogCurrentActivity("Upload complete");
            }
            // success
            return fileCounter > 0;
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");
            throw;
        }
    }

    public bool BulkUploadCampaignMember(out string jobId)
    {
        try
        {
            jobId = null;
            if (User == null)
            {
                throw PelneRexException.ArgumentNullException(nameof(User));
            }

            // create campaign member to the campaignId                        

            var jobRequest = new JobRequest
            {
                Operation = "insert",
                ContentType = "CSV",
                ManipulatingObject = "CampaignMember"
            };
            var processor =
                BulkDataLoadProcessorBase.Create<BulkProcessor>(Channel.TraceEnabled, BulkApiVersion);
            // The job's batches come from GetSourceBatchesByCampaignMember, and
            // JobResultsCampaignMember keeps the status from each poll.
            JobResultsCampaignMember = processor.Execute(User, jobRequest, GetSourceBatchesByCampaignMember);

            var toBeContinued = true;
            var counter = 0;
            // Polls like the other jobs, with no stop check.
            while (toBeContinued)
            {
                JobResultsCampaignMember = processor.MonitorBatches(User, JobResultsCampaignMember.Job.JobId);
                var completedBatches = JobResultsCampaignMember.Stats.OfType<BatchInfo>().Where(b =>
                    StatusCompleted.Equals(b.State, StringComparison.InvariantCultureIgnoreCase));

                var failedBatch =
                    JobResultsCampaignMember.Stats.OfType<BatchInfo>().Where(b =>
                        StatusFailed.Equals(b.State, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                if (failedBatch != null || completedBatches.Count() == JobResultsCampaignMember.Stats.Count)
                {
                    toBeContinued = false;
                    try
                    {
                        processor.CloseJob(User, JobResultsCampaignMember.Job.JobId);
                    }
                    catch (Exception exception)
                    {
                        LoggerHelper.HandleException(exception, "Business Error");
                    }

                    if (failedBatch != null)
                    {
                        throw SalesforcePelneRexException.WithMessage(failedBatch.StatusMessage);
                    }
                }

                if (!toBeContinued)
                {
                    continue;
                }

                if (counter < MaxBatchMonitorRetries)
                {
                    counter++;
                    // 10 second wait
                    Thread.Sleep(MaxBatchMonitorInterval);
                }
                else
                {
                    try
                    {
                        processor.CloseJob(User, JobResultsCampaignMember.Job.JobId);
                    }
                    catch (Exception exception)
                    {
                        LoggerHelper.HandleException(exception, "Business Error");
                    }

                    throw SalesforcePelneRexException.BatchMonitoringRetriesHaveReachedItsMaximumLimit();
                }
            }

            jobId = JobResultsCampaignMember.Job.JobId;
            return true;
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Writes the Salesforce ids gathered in the processed member parts back to the dataflow's
    /// offer table. It builds one UPDATE per row, runs them as one list per part, then deletes the
    /// part. A stop request returns before that part's statements run and leaves the part in place.
    /// </summary>
    public void UpdateCampaignMembers(SalesforceObjectEnum sfObj, ActionInstanceSalesforce actionInstanceSalesforce)
    {
        try
        {
            // This is a direct cast, so a process that is not a dataflow throws here. The null
            // checks that follow only cover a null process.
            var dataflowInstance = (IProcessInstanceDataflow)actionInstanceSalesforce.ProcessInstance;
            var dfTemplate = (DataflowTemplate)dataflowInstance?.Audience;
            var queryGenerator = dataflowInstance?.QueryGenerator;
            var channelExecutionId = actionInstanceSalesforce.ChannelExecutionID;
            var workingDirectory = new DirectoryInfo(WorkingFolder);
            var fieldId = sfObj switch
            {
                SalesforceObjectEnum.Lead => "LeadId",
                SalesforceObjectEnum.Contact => "ContactId",
                _ => "NORTALIAAcctRefID"
            };

            if (!workingDirectory.Exists)
            {
                workingDirectory.Create();
            }

            _currentWorkingFolder = WorkingFolder;
            var processedCampaignMemberDirectory =
                new DirectoryInfo(Path.Combine(workingDirectory.FullName, ProcessedCampaignMembers));
            if (!processedCampaignMemberDirectory.Exists)
            {
                processedCampaignMemberDirectory.Create();
            }

            var searchPattern = $"Campaign_Member_{channelExecutionId}_Part_*.xml";
            // Campaign members (in XML) take processing, do not process all members at once
            // instead, get a few of the members first then check in bulk 
            // members will be stored in a folder named "ProcessedCampaignMembers" _after_ the members have been 
            // checked for format (i.e. lead/contact) so that when upsert is in progress we can track/stop uploads when the user ends the campaign
            var allFiles = Directory.EnumerateFiles(processedCampaignMemberDirectory.FullName, searchPattern)
                .Take(100).ToList();
            // Reads from ProcessedCampaignMembers, where ExportCampaignMembers moves the parts.
            // Deleting each part is what ends the loop.
            while (allFiles.Any())
            {
                foreach (var file in allFiles)
                {
                    using (var campaignMemberTable = new DataTable())
                    {
                        using (var stream = File.OpenRead(file))
                        {
                            campaignMemberTable.ReadXml(stream);
                        }

                        // The offer table named in the dataflow's output definition; null when the
                        // audience is missing.
                        var tableName = dfTemplate?.OutputDefinition.OfferTableName;

                        var result = new List<string>();
                        foreach (DataRow dataRow in campaignMemberTable.Rows)
                        {
                            if (queryGenerator != null)
                            {
                                // RPContactId goes in unquoted for integer ids, otherwise as a
                                // quoted string with single quotes doubled.
                                var datatype = queryGenerator.IsIncrementingIntSupported
                                    ? dataRow["RPContactId"].ToString()
                                    : $"'{dataRow["RPContactId"].ToString().Replace("'", "''")}'";
                                // Placeholders: {7} is the schema and {0} the table, {6} the
                                // column set to the row's fieldId value, {2}/{3} the channel
                                // execution id filter, and {4}/{5} the RPContactID filter. With id
                                // 00Q1, channel execution 12 and integer contact 345, this gives
                                // UPDATE schema.table SET AddressKey = '00Q1' WHERE
                                // ChannelExecutionID = 12 AND RPContactID = 345, with names quoted
                                // by the generator.
                                result.Add(string.Format(
                                    "UPDATE {7}.{0} SET {6} = '{1}' WHERE {2} = {3} AND {4} = {5}",
                                    queryGenerator.GetDatabaseObjectIndentifier(tableName),
                                    dataRow[fieldId].ToString().Replace("'", "''"),
                                    queryGenerator.GetDatabaseObjectIndentifier(CustomChannelExecutionID),
                                    channelExecutionId,
                                    queryGenerator.GetDatabaseObjectIndentifier("RPContactID"),
                                    datatype,
                                    queryGenerator.GetDatabaseObjectIndentifier(CustomAddressKey),
                                    queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)));
                            }

                            if (!actionInstanceSalesforce.DoPerformProgressCheck())
                            {
                                return;
                            }
                        }

                        // All statements of one part run in a single Execute call, after the whole
                        // part has been built.
                        dataflowInstance?.MainDatabase.Execute(result);
                    }

                    // The part is deleted even when there was no query generator and no statement
                    // ran.
                    File.Delete(file);
                }

                // check if there are more files
                allFiles = Directory.EnumerateFiles(processedCampaignMemberDirectory.FullName, searchPattern)
                    .Take(100).ToList();
            }
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Writes the task rows as CSV using the DataTable column names as headers, then inserts them
    /// as Task records. Values are written quoted, with embedded quotes doubled.
    /// </summary>
    public string BulkUploadTask(DataTable leadActivityHistoryDataTable)
    {
        // User must be set and the table must not be null before any file is written.
        if (User == null)
        {
            throw PelneRexException.ArgumentNullException(nameof(User));
        }

        if (leadActivityHistoryDataTable == null)
        {
            throw PelneRexException.ArgumentNullException(nameof(leadActivityHistoryDataTable));
        }

        _currentWorkingFolder = WorkingFolder;
        var workingDirectory = new DirectoryInfo(WorkingFolder);

        var rowCounter = 0;
        var fileCounter = 0;
        var isColumnAdded = true;
        var content = new StringBuilder(128);
        if (!workingDirectory.Exists)
        {
            workingDirectory.Create();
        }

        string fileName;
        var row = new StringBuilder(128);
        foreach (DataColumn col in leadActivityHistoryDataTable.Columns)
        {
            row.AppendFormat("{0},", col.ColumnName);
        }

        if (row.ToString().EndsWith(","))
        {
            row.Remove(row.Length - 1, 1);
        }

        foreach (DataRow dataRow in leadActivityHistoryDataTable.Rows)
        {
            if (isColumnAdded)
            {
                content.Append(row);
                content.AppendLine();
                isColumnAdded = false;
            }

            foreach (DataColumn column in leadActivityHistoryDataTable.Columns)
            {
                content.AppendFormat("\"{0}\",", Convert.ToString(dataRow[column.ColumnName]).Replace("\"", "\"\""));
            }

            if (content.ToString().EndsWith(","))
            {
                content.Remove(content.Length - 1, 1);
            }

            content.AppendLine();
            rowCounter++;
            // Flushes at exactly NumberOfRowsPerBatch rows, and the remainder is written after the
            // loop. For example, 8005 rows give one file of 8000 rows and a _Part1 file of 5.
            if (rowCounter != NumberOfRowsPerBatch)
            {
                continue;
            }

            fileName = fileCounter == 0
                ? "LeadActivityHistory_" + _currentFileId.ToString().Replace("-", string.Empty) + ".csv"
                : $"LeadActivityHistory_{_currentFileId.ToString().Replace("-", string.Empty)}_Part{fileCounter}.csv";
            WriteToFile(new FileInfo(Path.Combine(workingDirectory.FullName, fileName)), content);
            rowCounter = 0;
            fileCounter++;
            isColumnAdded = true;
            content = new StringBuilder(128);
        }

        // rowCounter is always below NumberOfRowsPerBatch here, because a full count was already
        // flushed inside the loop.
        if (rowCounter > 0 && rowCounter < NumberOfRowsPerBatch)
        {
            fileName = fileCounter == 0
                ? "LeadActivityHistory_" + _currentFileId.ToString().Replace("-", string.Empty) + ".csv"
                : $"LeadActivityHistory_{_currentFileId.ToString().Replace("-", string.Empty)}_Part{fileCounter}.csv";
            WriteToFile(new FileInfo(Path.Combine(workingDirectory.FullName, fileName)), content);
            fileCounter++;
        }

        // An empty table writes nothing and returns null without creating a job.
        if (fileCounter <= 0)
        {
            return null;
        }

        var jobRequest = new JobRequest
        {
            Operation = "insert",
            ContentType = "CSV",
            ManipulatingObject = "Task"
        };
        var processor =
            BulkDataLoadProcessorBase.Create<BulkProcessor>(Channel.TraceEnabled, BulkApiVersion);
        JobResultsTask = processor.Execute(User, jobRequest, GetSourceBatchesByTask);

        var toBeContinued = true;
        var counter = 0;
        // Polls like the other jobs, with no stop check. The job id is returned once every batch
        // has completed.
        while (toBeContinued)
        {
            JobResultsTask = processor.MonitorBatches(User, JobResultsTask.Job.JobId);
            var completedBatches = JobResultsTask.Stats.OfType<BatchInfo>().Where(b =>
                StatusCompleted.Equals(b.State, StringComparison.InvariantCultureIgnoreCase));

            var failedBatch =
                JobResultsTask.Stats.OfType<BatchInfo>().Where(b =>
                    StatusFailed.Equals(b.State, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

            if (failedBatch != null || completedBatches.Count() == JobResultsTask.Stats.Count)
            {
                toBeContinued = false;
                try
                {
                    processor.CloseJob(User, JobResultsTask.Job.JobId);
                }
                catch (Exception exception)
                {
                    LoggerHelper.HandleException(exception, "Business Error");
                }

                if (failedBatch != null)
                {
                    throw SalesforcePelneRexException.WithMessage(failedBatch.StatusMessage);
                }
            }

            if (!toBeContinued)
            {
                continue;
            }

            if (counter < MaxBatchMonitorRetries)
            {
                counter++;
                // 10 second wait
                Thread.Sleep(MaxBatchMonitorInterval);
            }
            else
            {
                try
                {
                    processor.CloseJob(User, JobResultsTask.Job.JobId);
                }
                catch (Exception exception)
                {
                    LoggerHelper.HandleException(exception, "Business Error");
                }

                throw SalesforcePelneRexException.BatchMonitoringRetriesHaveReachedItsMaximumLimit();
            }
        }

        return JobResultsTask.Job.JobId;
    }

    /// <summary>
    /// Queries the records of one object that the given channel executions touched and that changed
    /// after lastSynch. The query is run as a bulk job whose batch is read from a file, and the
    /// result streams are returned. Errors do not throw: they come back in error together with an
    /// empty dictionary.
    /// </summary>
    public Dictionary<string, Stream> GetSalesForceFulfillmentStateResult(SalesforceObjectEnum objType,
        DateTime lastSynch, List<int> channelExecutionIds, StringBuilder sbFields, List<string> executionIds, out Exception error)
    {
        error = null;
        try
        {
            // Any execution id switches the query to the AddressKey and ExecutionID fields used
            // without offer history.
            var addressKeyOrExecutionId = executionIds.Any();
            _currentWorkingFolder = WorkingFolder;
            // The query file name gets the first four characters of a new Guid.
            // GetQueryLeadBatches rebuilds the same path from _randomNumber and
            // _currentWorkingFolder, so another call in between would change which file it reads.
            _randomNumber = Guid.NewGuid().ToString();
            _randomNumber = _randomNumber.Remove(4, _randomNumber.Length - 4);
            var queryFileName = "querySFLeadStatusResults{0}.txt";
            var idFieldName = "LeadId";
            switch (objType)
            {
                case SalesforceObjectEnum.Contact:
                    queryFileName = "querySFContactStatusResults{0}.txt";
                    idFieldName = "ContactId";
                    break;
                case SalesforceObjectEnum.Account:
                    queryFileName = "querySFAccountStatusResults{0}.txt";
                    idFieldName = CustomNORTALIAAcctRefID + CustomFieldSuffix;
                    break;
            }

            var filePath = Path.Combine(_currentWorkingFolder, string.Format(queryFileName, _randomNumber));
            var strObjs = objType.ToString();
            var builder = new StringBuilder(128);
            builder.Append("select ");
            builder.Append("Id");
            if (!addressKeyOrExecutionId)
            {
                builder.Append(",RPContactId__c");
                builder.Append(",ChannelExecutionID__c");
            }
            else
            {
                builder.Append(",AddressKey__c");
                builder.Append(",ExecutionID__c");
            }

            if (objType == SalesforceObjectEnum.Lead)
            {
                builder.Append(",Status");
            }

            builder.Append(",LastModifiedDate");

            // Extra fields from sbFields are added after a comma only when it holds non-blank
            // text.
            if (sbFields.ToString().Trim().Length > 0)
            {
                builder.Append(',');
                builder.Append(sbFields);
            }

            builder.AppendFormat(" from {0}", strObjs.ToLower());
            builder.Append(" where");
            // Leads are limited to IsUnreadByOwner=false, and the " and" joins this to the next
            // condition.
            if (objType == SalesforceObjectEnum.Lead)
            {
                builder.Append(" IsUnreadByOwner=false");
                builder.Append(" and");
            }

            // Accounts are filtered by their own ChannelExecutionId__c in both modes; leads and
            // contacts are filtered by the ids of campaign members of those executions. Ids 3 and
            // 5 give ChannelExecutionId__c IN (3,5), and execution ids a and b'c give
            // ExecutionID__c IN ('a','b\'c').
            if (!addressKeyOrExecutionId)
            {
                if (objType == SalesforceObjectEnum.Account)
                {
                    builder.AppendFormat(" ChannelExecutionId__c IN ({0})",
                        string.Join(",", channelExecutionIds));
                }
                else
                {
                    builder.AppendFormat(
                        " Id IN (SELECT {1} FROM CampaignMember WHERE ChannelExecutionId__c IN ({0}))",
                        string.Join(",", channelExecutionIds), idFieldName);
                }
            }
            else
            {
                if (objType == SalesforceObjectEnum.Account)
                {
                    builder.AppendFormat(" ChannelExecutionId__c IN ({0})",
                        string.Join(",", channelExecutionIds));
                }
                else
                {
                    builder.AppendFormat(
                        " Id IN (SELECT {1} FROM CampaignMember WHERE ExecutionID__c IN ('{0}'))",
                        string.Join("','", executionIds.Select(EscapeSoqlValue)), idFieldName);
                }
            }

            // Only records modified after lastSynch are returned.
            builder.AppendFormat(" and LastModifiedDate > {0}", lastSynch.ToString(DateTimeFormat));

            // The query text goes to the file that GetQueryLeadBatches will name as the job's
            // batch.
            WriteToFile(new FileInfo(filePath), builder);
            var jobRequest = new JobRequest
            {
                Operation = "query",
                ContentType = "CSV",
                ManipulatingObject = strObjs
            };
            var processor =
                BulkDataLoadProcessorBase.Create<BulkProcessor>(Channel.TraceEnabled, BulkApiVersion);
            JobResults = processor.Execute(User, jobRequest, GetQueryLeadBatches);

            var toBeContinued = true;
            var counter = 0;
            // Polls like the other jobs. Its throws land in the catch below and are returned
            // through error.
            while (toBeContinued)
            {
                JobResults = processor.MonitorBatches(User, JobResults.Job.JobId);
                var completedBatches = JobResults.Stats.OfType<BatchInfo>().Where(b =>
                    StatusCompleted.Equals(b.State, StringComparison.InvariantCultureIgnoreCase));

                var failedBatch =
                    JobResults.Stats.OfType<BatchInfo>().Where(b =>
                        StatusFailed.Equals(b.State, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                if (failedBatch != null || completedBatches.Count() == JobResults.Stats.Count)
                {
                    toBeContinued = false;
                    try
                    {
                        processor.CloseJob(User, JobResults.Job.JobId);
                    }
                    catch (Exception exception)
                    {
                        LoggerHelper.HandleException(exception, "Business Error");
                    }

                    if (failedBatch != null)
                    {
                        throw SalesforcePelneRexException.WithMessage(failedBatch.StatusMessage);
                    }
                }

                if (!toBeContinued)
                {
                    continue;
                }

                if (counter < MaxBatchMonitorRetries)
                {
                    counter++;
                    // 10 second wait
                    Thread.Sleep(MaxBatchMonitorInterval);
                }
                else
                {
                    try
                    {
                        processor.CloseJob(User, JobResults.Job.JobId);
                    }
                    catch (Exception exception)
                    {
                        LoggerHelper.HandleException(exception, "Business Error");
                    }

                    throw SalesforcePelneRexException.BatchMonitoringRetriesHaveReachedItsMaximumLimit();
                }
            }

            var strategy =
                new DefaultJobResultsStrategy(Channel.TraceEnabled, BulkApiVersion);
            return strategy.GetResultList(User, JobResults.Job.JobId);
        }
        catch (Exception e)
        {
            // The exception is not logged or rethrown; the caller reads it from error.
            error = e;
        }

        return new Dictionary<string, Stream>();
    }

    /// <summary>
    /// Returns the lead statuses with their id, label and converted flag. Gives an empty list when
    /// there are none and null when the query throws.
    /// </summary>
    public List<SalesforceLeadStatusMapping> GetSalesForceLeadStatusList()
    {
        try
        {
            var result = HttpClientInstance.Query("select Id, MasterLabel, IsConverted from leadstatus");
            var list = new List<SalesforceLeadStatusMapping>();
            if (result.Records == null || !result.Records.Any())
            {
                return list;
            }

            // OfType skips records not typed as SalesforceLeadStatus, and a missing IsConverted
            // counts as false.
            foreach (var record in result.Records.OfType<SalesforceLeadStatus>())
            {
                var rec = new SalesforceLeadStatusMapping
                {
                    Id = record.Id,
                    Status = record.MasterLabel,
                    IsConverted = record.IsConverted.GetValueOrDefault(false)
                };
                list.Add(rec);
            }

            return list;
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            return null;
        }
    }

    /// <summary>
    /// Lists the records of sfObj tagged with this run and client: by ChannelExecutionID__c, or by
    /// ExecutionID__c when offer history is disabled. String values are escaped for SOQL, and the
    /// integer id is inserted as it is. Returns an empty list when nothing matches and null when
    /// the query throws.
    /// </summary>
    public List<SObject> GetSalesForceObjectIdList(SalesforceObjectEnum sfObj,
        int channelExecutionId, string clientId, bool isOfferHistoryDisabled, string executionId)
    {
        try
        {
            var sObjects = new List<SObject>();
            var query =
                $"select Id, RPContactId__c, ChannelExecutionID__c from {sfObj.ToString().ToLower()} where ChannelExecutionID__c = {channelExecutionId} and ClientID__c = '{EscapeSoqlValue(clientId)}'";
            if (isOfferHistoryDisabled)
            {
                query =
                    $"select Id, AddressKey__c, ExecutionID__c from {sfObj.ToString().ToLower()} where ExecutionID__c = '{EscapeSoqlValue(executionId)}' and ClientID__c = '{EscapeSoqlValue(clientId)}'";
            }

            var queryResult = HttpClientInstance.Query(query);
            if (queryResult.Records?.Count > 0)
            {
                sObjects.AddRange(queryResult.Records);
            }

            return sObjects;
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            return null;
        }
    }

    /// <summary>
    /// Returns the campaigns whose status is In Progress or Planned, with dates as current-culture
    /// short date strings. Returns null when the query throws.
    /// </summary>
    public List<SalesforceCampaignMapping> GetSalesForceCampaignList()
    {
        try
        {
            var list = new List<SalesforceCampaignMapping>();
            var result = HttpClientInstance.Query(
                "select Id, Name, StartDate, EndDate, Status, CreatedById from campaign WHERE Status = 'In Progress' OR Status = 'Planned'");
            if (result.Records == null || !result.Records.Any())
            {
                return list;
            }

            var campaigns = result.Records.OfType<SalesforceCampaign>().ToList();
            foreach (var record in campaigns)
            {
                var rec = new SalesforceCampaignMapping
                {
                    Id = record.Id,
                    Name = record.Name,
                    Status = record.Status
                };
                // Missing dates stay unset, and UpsertCampaign then treats the campaign as no
                // match.
                if (record.StartDate.HasValue)
                {
                    rec.StartDate = record.StartDate.Value.ToShortDateString();
                }

                if (record.EndDate.HasValue)
                {
                    rec.EndDate = record.EndDate.Value.ToShortDateString();
                }

                list.Add(rec);
            }

            return list;
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            return null;
        }
    }

    /// <summary>
    /// Returns the campaign id to use: the template's own id when it is not new, an existing In
    /// Progress or Planned campaign with the same name, status and dates, or the id of a newly
    /// created campaign. Any error, including a failed create, is logged and yields an empty
    /// string.
    /// </summary>
    public string UpsertCampaign(SalesforceTemplate campaign, int channelExecutionId)
    {
        var sfCampaignId = string.Empty;
        try
        {
            if (!campaign.IsNew)
            {
                return campaign.CampaignId;
            }

            // If the campaign list lookup fails it returns null, the next call throws, and the
            // catch turns that into an empty result.
            var campaignLists = GetSalesForceCampaignList();
            var campaignExists = campaignLists.FirstOrDefault(rec =>
                rec.Name.Equals(campaign.TempCampaignName, StringComparison.InvariantCultureIgnoreCase) &&
                rec.Status.Equals(campaign.Status, StringComparison.InvariantCultureIgnoreCase));
            // Names and statuses are matched without case. Dates are compared as current-culture
            // short date strings, so times of day are ignored.
            if (campaignExists != null)
            {
                // A matched campaign without a start or end date is not reused.
                if (DateTime.TryParse(campaignExists.StartDate, out var sfStartDate) &&
                    DateTime.TryParse(campaignExists.EndDate, out var sfEndDate) &&
                    campaign.StartDate.HasValue && campaign.EndDate.HasValue &&
                    sfStartDate.ToShortDateString() == campaign.StartDate.Value.ToShortDateString() &&
                    sfEndDate.ToShortDateString() == campaign.EndDate.Value.ToShortDateString())
                {
                    return campaignExists.Id;
                }
            }

            var campaignSobject = new SalesforceCampaign
            {
                Name = campaign.TempCampaignName,
                StartDate = campaign.StartDate,
                EndDate = campaign.EndDate,
                Status = campaign.Status,
                IsActive = true,
                Type = "Other",
                ChannelExecutionID__c = channelExecutionId,
                ChannelExecutionID__cSpecified = true,
                Description = campaign.CampaignDescription
            };
            // A channel execution id of zero creates the campaign without the
            // ChannelExecutionID__c field.
            if (channelExecutionId == 0)
            {
                campaignSobject = new SalesforceCampaign
                {
                    Name = campaign.TempCampaignName,
                    StartDate = campaign.StartDate,
                    EndDate = campaign.EndDate,
                    Status = campaign.Status,
                    IsActive = true,
                    Type = "Other",
                    Description = campaign.CampaignDescription
                };
            }

            var createResult = HttpClientInstance.CreateRecords([campaignSobject]);
            if (createResult.Any(e => !e.Success))
            {
                // HandleSalesforceError throws the collected messages, so sfCampaignId stays
                // empty.
                HandleSalesforceError(createResult);
            }
            else
            {
                sfCampaignId = createResult.Count > 0 ? createResult[0].Id : "";
            }
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            return sfCampaignId;
        }

        return sfCampaignId;
    }

    /// <summary>
    /// Asks the enterprise SOAP API for the server time, using the bulk login's session. Returns
    /// the local DateTime.Now when no one is logged in or the call fails.
    /// </summary>
    public DateTime GetSalesForceCurrentDateTime()
    {
        var currentDateTime = DateTime.Now;
        try
        {
            if (User == null)
            {
                return currentDateTime;
            }

            var header = new SessionHeader
            {
                sessionId = User.Result.SessionId
            };
            // Uses transport security, with receive and buffer limits of 20,000,000 bytes.
            var basicHttpsBinding = new BasicHttpsBinding(BasicHttpsSecurityMode.Transport)
            {
                MaxReceivedMessageSize = 20000000,
                MaxBufferSize = 20000000,
                MaxBufferPoolSize = 20000000
            };
            var client =
                new ApexEnterpriseClientService(basicHttpsBinding, User.Result.ServerUrl)
                {
                    TraceEnabled = Channel.TraceEnabled
                };
            // The async call is waited on synchronously. ConfigureAwait(false) keeps its
            // continuation off any captured context while this thread waits.
            var response = client.getServerTimestampAsync(header).ConfigureAwait(false).GetAwaiter().GetResult();
            currentDateTime = response.result.timestamp;
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");
        }

        return currentDateTime;
    }

    /// <summary>
    /// True only when the id, compared without case, belongs to an In Progress or Planned campaign.
    /// A failed list lookup returns null, which makes FirstOrDefault throw.
    /// </summary>
    public bool CampaignExists(string campaignId)
    {
        var campaignLists = GetSalesForceCampaignList();
        var campaignExists = campaignLists.FirstOrDefault(rec =>
            rec.Id.Equals(campaignId, StringComparison.InvariantCultureIgnoreCase));
        return campaignExists != null;
    }

    /// <summary>
    /// Makes sure sfObj has the tracking custom fields RPContactId, ChannelExecutionID, AddressKey,
    /// ClientID and ExecutionID, plus NORTALIAExtID and NORTALIAAcctRefID on CampaignMember. Only
    /// the fields that the describe call does not list are created, and then the Admin profile gets
    /// read and edit access to all of them. Returns true, or logs and rethrows.
    /// </summary>
    public bool CreateRPFields(ActionInstanceSalesforce actionInstance, SalesforceObjectEnum sfObj,
        bool isIncrementingIdSupported)
    {
        try
        {
            var sfObjName = sfObj.ToString();
            var description =
                PelneRex.Plugins.Globalization.Shared.ThisIsThePelneRexInteractionContactIdUsedInSalesForceChannel;
            var channelExecutionIdDescription =
                PelneRex.Plugins.Globalization.Shared.ThisIsThePelneRexWorkflowAssociationIdUsedInSalesForceChannel;
            var addressKeyDescription =
                PelneRex.Plugins.Globalization.Shared.ThisIsThePelneRexInteractionAddressKeyUsedInSalesForceChannel;
            var executionIdDescription =
                PelneRex.Plugins.Globalization.Shared.ThisIsThePelnerexInteractionExecutionIDUsedInSalesforceChannel;
            // Full names take the form Object.Field__c, such as Lead.RPContactId__c. The existence
            // checks compare them with the object prefix removed.
            var customFieldIdentifier = sfObjName + "." + CustomRPContactId + CustomFieldSuffix;
            var channelExecutionIdFieldIdentifier = sfObjName + "." + CustomChannelExecutionID + CustomFieldSuffix;
            var executionIdFieldIdentifier = sfObjName + "." + CustomExecutionId + CustomFieldSuffix;
            var addressKeyFieldIdentifier = sfObjName + "." + CustomAddressKey + CustomFieldSuffix;
            var clientIdFieldIdentifier = sfObjName + "." + CustomClientId + CustomFieldSuffix;
            var customFields = new List<SfSoapCustomField>();
            actionInstance.LogCurrentActivity($"Creating custom fields for '{sfObjName}' object", true);
            SfSoapCustomField customField;
            // With incrementing integer ids, RPContactId is a non-unique number with precision 18
            // and scale 0. Otherwise it is a unique text field of 50 characters.
            if (isIncrementingIdSupported)
            {
                customField = new SfSoapCustomField
                {
                    FullName = customFieldIdentifier,
                    Description = description,
                    Label = CustomRPContactIdLabel,
                    LengthSpecified = false,
                    Type = SfSoapFieldType.Number,
                    TypeSpecified = true,
                    PrecisionSpecified = true,
                    Precision = 18,
                    ScaleSpecified = true,
                    Scale = 0,
                    CaseSensitive = false,
                    CaseSensitiveSpecified = true,
                    UniqueSpecified = true,
                    Unique = false,
                    RequiredSpecified = true,
                    Required = false
                };
            }
            else
            {
                customField = new SfSoapCustomField
                {
                    FullName = customFieldIdentifier,
                    Description = description,
                    Label = CustomRPContactIdLabel,
                    LengthSpecified = true,
                    Length = 50,
                    Type = SfSoapFieldType.Text,
                    TypeSpecified = true,
                    CaseSensitive = false,
                    CaseSensitiveSpecified = true,
                    UniqueSpecified = true,
                    Unique = true,
                    RequiredSpecified = true,
                    Required = false
                };
            }

            customFields.Add(customField);

            // ChannelExecutionID is a non-unique number with precision 18 and scale 0.
            customField = new SfSoapCustomField
            {
                FullName = channelExecutionIdFieldIdentifier,
                Description = channelExecutionIdDescription,
                Label = CustomChannelExecutionIDLabel,
                LengthSpecified = false,
                Type = SfSoapFieldType.Number,
                TypeSpecified = true,
                PrecisionSpecified = true,
                Precision = 18,
                ScaleSpecified = true,
                Scale = 0,
                CaseSensitive = false,
                CaseSensitiveSpecified = true,
                UniqueSpecified = true,
                Unique = false,
                RequiredSpecified = true,
                Required = false
            };
            customFields.Add(customField);

            // AddressKey is non-unique text of up to 100 characters.
            customField = new SfSoapCustomField
            {
                FullName = addressKeyFieldIdentifier,
                Description = addressKeyDescription,
                Label = CustomRPAddressKeyLabel,
                LengthSpecified = true,
                Length = 100,
                Type = SfSoapFieldType.Text,
                TypeSpecified = true,
                CaseSensitive = false,
                CaseSensitiveSpecified = true,
                UniqueSpecified = true,
                Unique = false,
                RequiredSpecified = true,
                Required = false
            };
            customFields.Add(customField);

            // ClientID is non-unique text of up to 50 characters and has no description.
            customField = new SfSoapCustomField
            {
                FullName = clientIdFieldIdentifier,
                Label = CustomClientIdLabel,
                LengthSpecified = true,
                Length = 50,
                Type = SfSoapFieldType.Text,
                TypeSpecified = true,
                CaseSensitive = false,
                CaseSensitiveSpecified = true,
                UniqueSpecified = true,
                Unique = false,
                RequiredSpecified = true,
                Required = false
            };

            customFields.Add(customField);

            // ExecutionID is non-unique text of up to 100 characters.
            customField = new SfSoapCustomField
            {
                FullName = executionIdFieldIdentifier,
                Description = executionIdDescription,
                Label = CustomExecutionIdLabel,
                LengthSpecified = true,
                Length = 100,
                Type = SfSoapFieldType.Text,
                TypeSpecified = true,
                CaseSensitive = false,
                CaseSensitiveSpecified = true,
                UniqueSpecified = true,
                Unique = false,
                RequiredSpecified = true,
                Required = false
            };
            customFields.Add(customField);

            // Only CampaignMember gets the external id field, marked ExternalId so upserts can key
            // on it, and the account reference field. These two sit at indexes 5 and 6.
            if (sfObj == SalesforceObjectEnum.CampaignMember)
            {
                var externalIdFieldIdentifier = sfObjName + "." + CustomNORTALIAExternalID + CustomFieldSuffix;
                const string externalIdDescription = "This is the Pelnerex External ID used in Salesforce channel";

                customField = new SfSoapCustomField
                {
                    FullName = externalIdFieldIdentifier,
                    Description = externalIdDescription,
                    Label = CustomNORTALIAExternalIDLabel,
                    LengthSpecified = true,
                    Length = 100,
                    Type = SfSoapFieldType.Text,
                    TypeSpecified = true,
                    CaseSensitive = false,
                    CaseSensitiveSpecified = true,
                    UniqueSpecified = true,
                    Unique = false,
                    RequiredSpecified = true,
                    Required = false,
                    ExternalId = true,
                    ExternalIdSpecified = true
                };
                customFields.Add(customField);

                var acctRefIdFieldIdentifier = sfObjName + "." + CustomNORTALIAAcctRefID + CustomFieldSuffix;
                const string acctRefIdDescription = "This is the Pelnerex Acct Ref ID used in Salesforce channel";

                customField = new SfSoapCustomField
                {
                    FullName = acctRefIdFieldIdentifier,
                    Description = acctRefIdDescription,
                    Label = CustomNORTALIAAcctRefIDLabel,
                    LengthSpecified = true,
                    Length = 100,
                    Type = SfSoapFieldType.Text,
                    TypeSpecified = true,
                    CaseSensitive = false,
                    CaseSensitiveSpecified = true,
                    UniqueSpecified = true,
                    Unique = false,
                    RequiredSpecified = true,
                    Required = false
                };
                customFields.Add(customField);
            }

            // The describe call lists the object's current fields by API name, without the object
            // prefix.
            var describe = HttpClientInstance.DescribeObject(sfObj.ToString());
            var existingFields = describe.Fields;
            // Each of these checks reads customFields by index, so its name holds only while the
            // fields are added in the order above.
            var contactIdFieldExists = existingFields.Any(x =>
                customFields.Count > 0 && x.Name == customFields[0].FullName.Replace(sfObjName + ".", string.Empty));
            var channelExecutionIdFieldExists = existingFields.Any(x =>
                customFields.Count > 1 && x.Name == customFields[1].FullName.Replace(sfObjName + ".", string.Empty));
            var addressKeyFieldExists = existingFields.Any(x =>
                customFields.Count > 2 && x.Name == customFields[2].FullName.Replace(sfObjName + ".", string.Empty));
            var clientIdFieldExists = existingFields.Any(x =>
                customFields.Count > 3 && x.Name == customFields[3].FullName.Replace(sfObjName + ".", string.Empty));
            var executionIdFieldExists = existingFields.Any(x =>
                customFields.Count > 4 && x.Name == customFields[4].FullName.Replace(sfObjName + ".", string.Empty));
            var externalIdFieldExists = existingFields.Any(x =>
                customFields.Count > 5 && x.Name == customFields[5].FullName.Replace(sfObjName + ".", string.Empty));
            var acctRefIdFieldExists = existingFields.Any(x =>
                customFields.Count > 6 && x.Name == customFields[6].FullName.Replace(sfObjName + ".", string.Empty));
            var newFields = new List<SfSoapMetaData>();
            if (customFields.Count > 0 && !contactIdFieldExists)
            {
                newFields.Add(customFields[0]);
            }

            if (customFields.Count > 1 && !channelExecutionIdFieldExists)
            {
                newFields.Add(customFields[1]);
            }

            if (customFields.Count > 2 && !addressKeyFieldExists)
            {
                newFields.Add(customFields[2]);
            }

            if (customFields.Count > 3 && !clientIdFieldExists)
            {
                newFields.Add(customFields[3]);
            }

            if (customFields.Count > 4 && !executionIdFieldExists)
            {
                newFields.Add(customFields[4]);
            }

            if (customFields.Count > 5 && !externalIdFieldExists)
            {
                newFields.Add(customFields[5]);
            }

            if (customFields.Count > 6 && !acctRefIdFieldExists)
            {
                newFields.Add(customFields[6]);
            }

            // When every field already exists, nothing is created and no permissions change.
            if (!newFields.Any())
            {
                return true;
            }

            HandleMetadataResult(HttpClientInstance.CreateMetaData(newFields.OfType<SfSoapCustomField>().ToArray()));
            // Permissions are set for all the fields built here, not only the newly created ones.
            SetDefaultFieldLevelPermission(actionInstance, this, customFields.ToArray());
            return true;
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Updates the standard Admin profile so that each given field is readable and editable. An
    /// empty array does nothing, and a failed result throws through HandleMetadataResult.
    /// </summary>
    private static void SetDefaultFieldLevelPermission(IInstance actionInstance, Client client,
        SfSoapCustomField[] fields)
    {
        try
        {
            if (!fields.Any())
            {
                return;
            }

            actionInstance.LogCurrentActivity("Setting custom fields default permissions");
            var profile = new SfSoapProfile
            {
                FullName = "Admin",
                Custom = false
            };
            var fieldPermissions = new List<SfSoapProfileFieldLevelSecurity>();
            foreach (var field in fields)
            {
                var fieldPermission = new SfSoapProfileFieldLevelSecurity
                {
                    Field = field.FullName,
                    Readable = true,
                    ReadableSpecified = true,
                    Editable = true
                };
                fieldPermissions.Add(fieldPermission);
            }

            profile.FieldPermissions = fieldPermissions;
            HandleMetadataResult(client.HttpClientInstance.UpdateMetaData([profile]));
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Once any result has failed, throws one message listing the status code and error of each
    /// result; otherwise does nothing.
    /// </summary>
    [Localizable(false)]
    private static void HandleMetadataResult(List<SfSoapMetaDataResponseResult> results)
    {
        if (results.Any(e => !e.Success))
        {
            var sb = new StringBuilder(128);
            foreach (var result in results)
            {
                sb.AppendFormat("Status Code: {0}, Error: {1}", result.Errors.StatusCode, result.Errors.Message)
                    .AppendLine();
            }

            throw SalesforcePelneRexException.WithMessage(sb.ToString());
        }
    }

    [Localizable(false)]
    private static void HandleMetadataResult2(IEnumerable<SaveResult> results)
    {
        var result = results?.FirstOrDefault();
        if (result?.success ?? true)
        {
            return;
        }

        var sb = new StringBuilder(128);
        if (result.errors == null || !result.errors.Any())
        {
            return;
        }

        foreach (var error in result.errors)
        {
            sb.AppendFormat("Status Code: {0}, Error: {1}", error.statusCode, error.message).AppendLine();
        }

        throw SalesforcePelneRexException.WithMessage(sb.ToString());
    }

    /// <summary>
    /// Creates one custom field named Object.Field__c from the parameters unless the object already
    /// has it, then grants Admin access to it. Precision 18 and scale 0 are always sent, whatever
    /// the type. Returns true, or logs and rethrows.
    /// </summary>
    public bool CreateCustomFields(ActionInstanceSalesforce actionInstance,
        SfSoapCustomFieldParam customFieldParam)
    {
        try
        {
            var objName = customFieldParam.ObjectName;
            var describe = HttpClientInstance.DescribeObject(objName);
            var objectFields = describe.Fields;
            var strCustomFieldIdentifier = objName + "." + customFieldParam.FieldName + CustomFieldSuffix;
            var customField = new SfSoapCustomField
            {
                FullName = strCustomFieldIdentifier,
                Description = customFieldParam.Description,
                Label = customFieldParam.Label,
                LengthSpecified = false,
                Type = customFieldParam.DataType,
                TypeSpecified = true,
                PrecisionSpecified = true,
                Precision = 18,
                ScaleSpecified = true,
                Scale = 0,
                CaseSensitive = false,
                CaseSensitiveSpecified = true,
                UniqueSpecified = true,
                Unique = customFieldParam.IsUniqueField,
                RequiredSpecified = true,
                Required = customFieldParam.IsRequiredField,
                ExternalIdSpecified = true,
                ExternalId = customFieldParam.IsExternalField
            };

            // Compares against the describe names with the object prefix stripped, so
            // Account.Score__c is checked against Score__c. The match is case-sensitive.
            var fieldExists = objectFields.Any(x =>
                x.Name == customField.FullName.Replace(objName + '.', string.Empty));
            if (fieldExists)
            {
                // we dont update the field if it exists
                return true;
            }

            actionInstance.LogCurrentActivity($"Creating custom field '{customField.FullName}' on object '{objName}'");
            HandleMetadataResult(
                HttpClientInstance.CreateMetaData(new SfSoapCustomField[] { customField }));
            SetDefaultFieldLevelPermission(actionInstance, this, new SfSoapCustomField[] { customField });
            return true;
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Lists the mappable fields of the channel's object: those that are updateable, are not
    /// references, and are not a tracking field or IsUnreadByOwner, plus Id in every case. An empty
    /// describe result gives an empty list.
    /// </summary>
    public List<SalesforceFieldMapping> GetSalesForceDataFields()
    {
        var list = new List<SalesforceFieldMapping>();
        var sfObject = (SalesforceObjectEnum)Channel.SalesForceObjectID;
        var response = HttpClientInstance.DescribeObject(sfObject.ToString().ToLower());
        if (response is not {Fields: not null} || !response.Fields.Any())
        {
            return list;
        }

        var rpContactId = CustomRPContactId + CustomFieldSuffix;
        rpContactId = rpContactId.ToLower();
        var channelExecutionId = CustomChannelExecutionID + CustomFieldSuffix;
        channelExecutionId = channelExecutionId.ToLower();
        var addressKey = CustomAddressKey + CustomFieldSuffix;
        addressKey = addressKey.ToLower();
        var executionId = CustomExecutionId + CustomFieldSuffix;
        executionId = executionId.ToLower();
        // Names are compared in lower case, such as rpcontactid__c.
        string[] exceptFields =
            ["isunreadbyowner", rpContactId, channelExecutionId, addressKey, executionId];

        foreach (var field in response.Fields)
        {
            // Operator precedence makes this (updateable and not a reference and not excepted) or
            // Id. Any other field is skipped.
            if (!(field.Updateable &&
                  (field.ReferenceTo == null || field.ReferenceTo.Count <= 0) &&
                  !exceptFields.Contains(field.Name.ToLower()) ||
                  "id".Equals(field.Name, StringComparison.InvariantCultureIgnoreCase)))
            {
                continue;
            }

            // Required means not nillable, except that booleans, Id and Status are never marked
            // mandatory.
            var isMandatory = !field.Nillable;
            if ("boolean".Equals(field.Type, StringComparison.InvariantCultureIgnoreCase) ||
                "id".Equals(field.Name, StringComparison.InvariantCultureIgnoreCase) ||
                "status".Equals(field.Name, StringComparison.InvariantCultureIgnoreCase))
            {
                isMandatory = false;
            }

            list.Add(new SalesforceFieldMapping(sfObject.ToString(), field.Label, field.Name,
                isMandatory, field.InlineHelpText, field.Type, field.Length, field.Custom));
        }

        return list;
    }

    /// <summary>
    /// For each requested name, reports whether the channel's object has a field of that name,
    /// matched without case, and returns mappings for those that exist. Duplicates are removed
    /// first with a case-sensitive Distinct, so names that differ only in case get separate
    /// entries. An empty describe result reports every name as missing.
    /// </summary>
    public Dictionary<string, bool> AreFieldsExists(IEnumerable<string> fieldNames, ChannelSalesforce channel,
        out List<SalesforceFieldMapping> fieldMappings)
    {
        fieldMappings = new List<SalesforceFieldMapping>();
        fieldNames = fieldNames.Distinct().ToArray();
        var exists = new Dictionary<string, bool>();
        var sfObject = (SalesforceObjectEnum)channel.SalesForceObjectID;
        var response = HttpClientInstance.DescribeObject(sfObject.ToString().ToLower());
        if (response is not {Fields: not null} || !response.Fields.Any())
        {
            foreach (var fieldName in fieldNames)
            {
                exists.Add(fieldName, false);
            }

            return exists;
        }

        foreach (var fieldName in fieldNames)
        {
            var sfMetadataFields = response.Fields.Where(f =>
                f.Name.Equals(fieldName, StringComparison.InvariantCultureIgnoreCase)).ToArray();
            var exist = sfMetadataFields.Any();
            exists.Add(fieldName, exist);
            if (!exist)
            {
                continue;
            }

            var field = sfMetadataFields.FirstOrDefault();
            // Mandatory means the field is not nillable.
            var isMandatory = field?.Nillable == false;
            if (field == null)
            {
                continue;
            }

            fieldMappings.Add(new SalesforceFieldMapping(sfObject.ToString(), field.Label, field.Name,
                isMandatory, field.InlineHelpText, field.Type, field.Length, field.Custom));
        }

        return exists;
    }

    /// <summary>
    /// Queries Lead, Account, or Contact for any other type, for a record that carries this address
    /// key and channel execution id. Returns true when one comes back.
    /// </summary>
    public bool CampaignMemberExists(string addressKey, SalesforceObjectEnum entityType, int channelExecutionId)
    {
        var sql =
            $"SELECT AddressKey__c FROM {(entityType == SalesforceObjectEnum.Lead ? "Lead" : entityType == SalesforceObjectEnum.Account ? "Account" : "Contact")} WHERE ChannelExecutionID__c = {channelExecutionId} AND AddressKey__c = '{EscapeSoqlValue(addressKey)}'";
        var queryResult = HttpClientInstance.Query(sql);
        return queryResult?.Records != null && queryResult.Records.Any();
    }

    /// <summary>
    /// Creates one Lead, Account or Contact (the default for other types) from memberInfo, setting
    /// the properties named by its keys through reflection. Keys with no matching property are
    /// ignored. Returns the new id, or throws the Salesforce errors.
    /// </summary>
    public string CreateMember(Dictionary<string, object> memberInfo, SalesforceObjectEnum entityType)
    {
        SObject sObject = entityType switch
        {
            SalesforceObjectEnum.Lead => new SalesforceLead(),
            SalesforceObjectEnum.Account => new SalesforceAccount(),
            _ => new SalesforceContact()
        };

        var type = sObject.GetType();
        foreach (var keyValuePair in memberInfo)
        {
            // Property lookup is case-sensitive, so keys must match the generated names, such as
            // ChannelExecutionID__c.
            var property = type.GetProperty(keyValuePair.Key);
            // A value is converted to the field's type (a channel execution id to the custom field's number).
            property?.SetValue(sObject, keyValuePair.Value is IConvertible value
                ? Convert.ChangeType(value, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType, System.Globalization.CultureInfo.InvariantCulture)
                : keyValuePair.Value, null);
            // A number field is sent only when its Specified flag is set, as UpsertCampaign sets it.
            type.GetProperty(keyValuePair.Key + "Specified")?.SetValue(sObject, true, null);
        }

        var sfMemberId = string.Empty;
        var createResult = HttpClientInstance.CreateRecords(new SObject[] { sObject });
        if (createResult.Any(e => !e.Success))
        {
            HandleSalesforceError(createResult);
        }

        if (createResult.Any())
        {
            sfMemberId = createResult[0].Id;
        }

        return sfMemberId;
    }

    /// <summary>
    /// Creates a campaign member of the campaign for the lead, contact or account that memberId names.
    /// </summary>
    public string CreateCampaignMember(string campaignId, string memberId, SalesforceObjectEnum entityType)
    {
        // User must be set even though the record is created through the REST client.
        if (User == null)
        {
            throw PelneRexException.ArgumentNullException(nameof(User));
        }

        var xmlElements = new XmlElement[2];
        var xmlDocument = new XmlDocument();
        xmlElements[0] = xmlDocument.CreateElement(CampaignId);
        xmlElements[0].InnerText = campaignId;
        // Only Lead, Contact and Account fill the second element. Any other type leaves it null,
        // and the assignment after this chain throws.
        if (entityType == SalesforceObjectEnum.Lead)
        {
            xmlElements[1] = xmlDocument.CreateElement("LeadId");
        }
        else if (entityType == SalesforceObjectEnum.Contact)
        {
            xmlElements[1] = xmlDocument.CreateElement("ContactId");
        }
        else if (entityType == SalesforceObjectEnum.Account)
        {
            xmlElements[1] = xmlDocument.CreateElement("AccountId");
        }

        xmlElements[1].InnerText = memberId;
        var campaignMemberId = string.Empty;
        // Only the id property matching entityType is set; the others stay null.
        var campaignMember = new SalesforceCampaignMember
        {
            CampaignId = campaignId,
            LeadId = entityType == SalesforceObjectEnum.Lead ? memberId : null,
            ContactId = entityType == SalesforceObjectEnum.Contact ? memberId : null,
            AccountId = entityType == SalesforceObjectEnum.Account ? memberId : null
        };

        var createResult = HttpClientInstance.CreateRecords(new SObject[] { campaignMember });
        if (createResult.Any(e => !e.Success))
        {
            HandleSalesforceError(createResult);
        }

        if (createResult is {Count: > 0})
        {
            campaignMemberId = createResult[0].Id;
        }

        return campaignMemberId;
    }

    /// <summary>
    /// Sets WorkingFolder to the default output path with the pickupdir subfolder. Both
    /// constructors call it.
    /// </summary>
    private void GetDefaultProperties()
    {
        WorkingFolder = FileOutputHelper.GetDefaultFileOutDirectoryPath(string.Empty, @"NORTALIA\pickupdir");
    }

    /// <summary>
    /// Writes the whole builder to the file, creating its directory when needed and overwriting an
    /// existing file. WriteLine adds one more line break after the content.
    /// </summary>
    private static void WriteToFile(FileInfo fileInfo, StringBuilder fileContents)
    {
        // A FileInfo without a directory throws before anything is written.
        var directoryInfo =
            new DirectoryInfo(fileInfo.DirectoryName ?? throw SalesforcePelneRexException.FileInfoIsNull());
        if (!directoryInfo.Exists)
        {
            directoryInfo.Create();
        }

        if (fileInfo.Exists)
        {
            using var sw = new StreamWriter(fileInfo.FullName);
            sw.WriteLine(fileContents.ToString());
            sw.Flush();
        }
        else
        {
            using var sw = new StreamWriter(fileInfo.Create());
            sw.WriteLine(fileContents.ToString());
            sw.Flush();
        }
    }

    /// <summary>
    /// Saves the member table with its schema as Campaign_Member_&lt;channel
    /// execution&gt;_Part_&lt;n&gt;.xml, the pattern that ExportCampaignMembers searches for. Does
    /// nothing when the folder is missing or the table is null.
    /// </summary>
    private static void WriteCampaignMemberToFile(DataTable campaignMember, string workingDirectory,
        int fileCounter, int channelExecutionId)
    {
        try
        {
            if (!Directory.Exists(workingDirectory) || campaignMember == null)
            {
                return;
            }

            var fileName =
                $"Campaign_Member_{channelExecutionId}_Part_{fileCounter}.xml";
            var fileInfo = new FileInfo(Path.Combine(workingDirectory, fileName));
            using var fileStream = File.OpenWrite(fileInfo.FullName);
            // WriteSchema stores the column types, so ReadXml later restores the long or int
            // tracking columns instead of reading them as strings.
            campaignMember.WriteXml(fileStream, XmlWriteMode.WriteSchema);
            fileStream.Flush();
            fileStream.Close();
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Throws one exception listing the code and message of every error of every failed item. It
    /// throws whenever the list is non-empty, so callers call it only after finding a failure. Null
    /// or empty input just returns.
    /// </summary>
    private static void HandleSalesforceError(List<RecordItemResult> results)
    {
        if (results == null || !results.Any())
        {
            return;
        }

        var sb = new StringBuilder(128);
        foreach (var result in results)
        {
            if (result.Success)
            {
                continue;
            }

            foreach (var error in result.Errors)
            {
                sb.AppendLine(
                    $"{PelneRex.Plugins.Globalization.Shared.ErrorCode}: {error.StatusCode}, {PelneRex.Plugins.Globalization.Shared.ErrorMessage} {error.Message}");
            }
        }

        throw SalesforcePelneRexException.WithMessage(sb.ToString());
    }

    /// <summary>
    /// Escapes backslashes first and then single quotes, so the backslash added before a quote is
    /// not doubled: ab'c\d becomes ab\'c\\d. Null stays null.
    /// </summary>
    private static string EscapeSoqlValue(string value)
    {
        return value?.Replace("\\", "\\\\").Replace("'", "\\'");
    }

    /// <summary>
    /// Sets CampaignId on every member row. When sfObjects is given, it also copies into fieldId
    /// the Id of the first record whose tracking field equals the row's: AddressKey__c without
    /// offer history, otherwise RPContactId__c compared as numbers or as strings. Rows with no
    /// match keep their id, and a stop request returns early, leaving later rows without a campaign
    /// id.
    /// </summary>
    private static void DoUpdateCampaignMembers(IReadOnlyCollection<SObject> sfObjects, DataTable campaignMemberDataTable,
        string campaignID, string fieldId, ActionInstanceSalesforce actionInstanceSalesforce)
    {
        try
        {
            var dataflowInstance = (IProcessInstanceDataflow)actionInstanceSalesforce.ProcessInstance;
            var instance = (ActionChannelExecution)actionInstanceSalesforce.ProcessAction;
            foreach (DataRow row in campaignMemberDataTable.Rows)
            {
                row[CampaignId] = campaignID;
                if (sfObjects == null)
                {
                    continue;
                }

                SObject[] records;
                if (instance.DisableOfferHistory)
                {
                    var addressKeyValue = Convert.ToString(row[CustomAddressKey]);
                    var addressKeyFieldName = CustomAddressKey + CustomFieldSuffix;
                    // search sfObject or lead or account that has same address key
                    records = sfObjects.Where(rec =>
                        (string)rec.GetType().GetProperty(addressKeyFieldName)?.GetValue(rec, null) ==
                        addressKeyValue).ToArray();
                }
                else if (dataflowInstance.QueryGenerator.IsIncrementingIntSupported)
                {
                    // Both sides are compared as doubles, so a long id stored in the table matches
                    // the number field read back from Salesforce, as 345L does 345.0.
                    var addressKeyValue = Convert.ToDouble(row[CustomRPContactId]);
                    var addressKeyFieldName = CustomRPContactId + CustomFieldSuffix;
                    // search sfObject or lead or account that has same address key
                    records = sfObjects.Where(rec =>
                        Convert.ToDouble(rec.GetType().GetProperty(addressKeyFieldName)?.GetValue(rec, null)) ==
                        addressKeyValue).ToArray();
                }
                else
                {
                    var addressKeyValue = Convert.ToString(row[CustomRPContactId]);
                    var addressKeyFieldName = CustomRPContactId + CustomFieldSuffix;
                    // search sfObject or lead or account that has same address key
                    records = sfObjects.Where(rec =>
                        (string)rec.GetType().GetProperty(addressKeyFieldName)?.GetValue(rec, null) ==
                        addressKeyValue).ToArray();
                }

                if (records.Any())
                {
                    // update the campaign member fieldId with the Salesforce Id
                    row[fieldId] = records.FirstOrDefault()?.Id;
                }

                if (!actionInstanceSalesforce.DoPerformProgressCheck())
                {
                    return;
                }
            }
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Turns each member row into a CampaignMember for the account in fieldId, copying the tracking
    /// columns the table has. The members are upserted by NORTALIAExtID__c, with progress logged
    /// after each group.
    /// </summary>
    private static void UploadAccountsAsCampaignMembers(ActionInstanceSalesforce actionInstance, Client client,
        DataTable campaignMemberDataTable, string fieldId, string fileName, string campaignId)
    {
        try
        {
            var campaignMembers = new List<SalesforceCampaignMember>();
            var externalId = CustomNORTALIAExternalID + CustomFieldSuffix;
            var uploadedCount = 0;
            foreach (DataRow dr in campaignMemberDataTable.Rows)
            {
                var campaignMember = new SalesforceCampaignMember
                {
                    CampaignId = dr[CampaignId].ToString(),
                    AccountId = dr[fieldId].ToString()
                };
                if (campaignMemberDataTable.Columns.Contains("RPContactId"))
                {
                    if (dr["RPContactId"] != null && dr["RPContactId"] != DBNull.Value)
                    {
                        // Number fields are sent only when their Specified flag is set.
                        campaignMember.RPContactId__c = Convert.ToDouble(dr["RPContactId"]);
                        campaignMember.RPContactId__cSpecified = true;
                    }
                }

                if (campaignMemberDataTable.Columns.Contains("AddressKey"))
                {
                    if (dr["AddressKey"] != null || dr["AddressKey"] != DBNull.Value)
                    {
                        campaignMember.AddressKey__c = dr["AddressKey"].ToString();
                    }
                }

                if (campaignMemberDataTable.Columns.Contains("ClientID"))
                {
                    if (dr["ClientID"] != null || dr["ClientID"] != DBNull.Value)
                    {
                        campaignMember.ClientID__c = dr["ClientID"].ToString();
                    }
                }

                if (campaignMemberDataTable.Columns.Contains("ChannelExecutionID"))
                {
                    if (dr["ChannelExecutionID"] != null && dr["ChannelExecutionID"] != DBNull.Value)
                    {
                        campaignMember.ChannelExecutionID__c = Convert.ToDouble(dr["ChannelExecutionID"]);
                        campaignMember.ChannelExecutionID__cSpecified = true;
                    }
                }

                if (campaignMemberDataTable.Columns.Contains("NORTALIAExtID"))
                {
                    if (dr["NORTALIAExtID"] != null || dr["NORTALIAExtID"] != DBNull.Value)
                    {
                        campaignMember.NORTALIAExtID__c = Convert.ToString(dr["NORTALIAExtID"]);
                    }
                }

                if (campaignMemberDataTable.Columns.Contains("NORTALIAAcctRefID"))
                {
                    if (dr["NORTALIAAcctRefID"] != null || dr["NORTALIAAcctRefID"] != DBNull.Value)
                    {
                        campaignMember.NORTALIAAcctRefID__c = Convert.ToString(dr["NORTALIAAcctRefID"]);
                    }
                }

                campaignMembers.Add(campaignMember);
                // Upserts are sent in groups of 200 keyed on NORTALIAExtID__c, so rerunning the same
                // rows updates the members instead of duplicating them.
                if (campaignMembers.Count < MaxCreateObjectCount)
                {
                    continue;
                }

                // For example, 450 rows are upserted as 200 and 200 here, then the remaining 50
                // after the loop, logging 200, 400 and 450.
                var batch = campaignMembers.OfType<SalesforceCampaignMember>().ToArray();
                uploadedCount += batch.Length;
                campaignMembers = [];
                client.HttpClientInstance.UpsertRecords(SalesforceObjectEnum.CampaignMember, externalId, batch);
                actionInstance.LogCurrentActivity(
                    $"{uploadedCount} Accounts out of {campaignMemberDataTable.Rows.Count} in file '{fileName}' have been uploaded as Campaign Members on campaign with ID '{campaignId}'");
            }

            if (campaignMembers.Count == 0)
            {
                return;
            }

            var cmBatch = campaignMembers.OfType<SalesforceCampaignMember>().ToArray();
            client.HttpClientInstance.UpsertRecords(SalesforceObjectEnum.CampaignMember,
                externalId, cmBatch);
            uploadedCount += cmBatch.Length;
            actionInstance.LogCurrentActivity(
                $"{uploadedCount} Accounts out of {campaignMemberDataTable.Rows.Count} in file '{fileName}' have been uploaded as Campaign Members on campaign with ID '{campaignId}'");
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Joins the contact id, the execution id and the first five characters of clientId with
    /// underscores: 42, 7 and ABCDEFG give 42_7_ABCDE. A clientId shorter than five characters
    /// makes the range throw.
    /// </summary>
    private static object GenerateCampaignMemberExternalId(object contactId, object executionId, string clientId)
    {
        return $"{contactId}_{executionId}_{clientId[..5]}";
    }

    /// <summary>
    /// Gives the bulk query job its single batch: the query file written by
    /// GetSalesForceFulfillmentStateResult, found again through _currentWorkingFolder and
    /// _randomNumber. The object is compared case-sensitively with the enum names Contact and
    /// Account, and anything else uses the Lead file name.
    /// </summary>
    private void GetQueryLeadBatches(SourceBatchesEventArgs e)
    {
        // WorkingFolder directory from current working directory
        e.Batches = new List<Batch>();
        var queryFileName = "querySFLeadStatusResults{0}.txt";
        if (!string.IsNullOrWhiteSpace(e.ManipulatingObject))
        {
            if (e.ManipulatingObject.Equals(SalesforceObjectEnum.Contact.ToString()))
            {
                queryFileName = "querySFContactStatusResults{0}.txt";
            }
            else if (e.ManipulatingObject.Equals(SalesforceObjectEnum.Account.ToString()))
            {
                queryFileName = "querySFAccountStatusResults{0}.txt";
            }
        }

        var fileLocation = Path.Combine(_currentWorkingFolder, string.Format(queryFileName, _randomNumber));
        e.Batches.Add(new Batch
        {
            Filename = fileLocation
        });
    }

    /// <summary>
    /// Lists as batches every file in _currentWorkingFolder whose name starts with the object's
    /// prefix and this Client's file id, including the _Part files. The object name is compared
    /// without case because callers pass it in lower case. A missing folder yields no batches.
    /// </summary>
    private void GetSourceBatches(SourceBatchesEventArgs e)
    {
        // WorkingFolder directory from current working directory
        e.Batches = new List<Batch>();
        var workingDirectory = new DirectoryInfo(_currentWorkingFolder);
        if (!workingDirectory.Exists)
        {
            return;
        }

        var downloadFileName = "SFLEAD_{0}*.csv";
        if (SalesforceObjectEnum.Contact.ToString().Equals(e.ManipulatingObject,
                StringComparison.InvariantCultureIgnoreCase))
        {
            downloadFileName = "SFCONTACT_{0}*.csv";
        }
        else if (SalesforceObjectEnum.Account.ToString().Equals(e.ManipulatingObject,
                     StringComparison.InvariantCultureIgnoreCase))
        {
            downloadFileName = "SFACCOUNT_{0}*.csv";
        }

        var fileNames =
            workingDirectory.GetFiles(
                string.Format(downloadFileName, _currentFileId.ToString().Replace("-", string.Empty)),
                SearchOption.TopDirectoryOnly);
        foreach (var file in fileNames) 
        {
            var fileLocation = file.FullName;
            e.Batches.Add(new Batch
            {
                Filename = fileLocation
            });
        }
    }

    private void GetSourceBatchesByCampaignMember(SourceBatchesEventArgs e)
    {
        // WorkingFolder directory from current working directory
        e.Batches = new List<Batch>();
        var workingDirectory = new DirectoryInfo(_currentWorkingFolder);
        if (!workingDirectory.Exists)
        {
            return;
        }

        var fileNames = workingDirectory.GetFiles("CMEMBER_" + _currentFileId.ToString().Replace("-", string.Empty) + "*.csv",
            SearchOption.TopDirectoryOnly);
        foreach (var file in fileNames)
        {
            var fileLocation = file.FullName;
            e.Batches.Add(new Batch
            {
                Filename = fileLocation
            });
        }
    }

    private void GetSourceBatchesByTask(SourceBatchesEventArgs e)
    {
        // WorkingFolder directory from current working directory
        e.Batches = new List<Batch>();
        var workingDirectory = new DirectoryInfo(_currentWorkingFolder);
        if (!workingDirectory.Exists)
        {
            return;
        }

        var fileNames = workingDirectory.GetFiles(
            "LeadActivityHistory_" + _currentFileId.ToString().Replace("-", string.Empty) + "*.csv",
            SearchOption.TopDirectoryOnly);
        foreach (var file in fileNames)
        {
            var fileLocation = file.FullName;
            e.Batches.Add(new Batch
            {
                Filename = fileLocation
            });
        }
    }
}
