/*
 * Defines a LiveRamp identity-link delivery channel that holds the API settings and the SFTP
 * settings, and writes the SFTP values into the FTP location of its export target file
 * configuration. Validation combines the base issues with checks on the FTP location, the file
 * name, the API base URL, the API key, the folder path and the export template. The export
 * template must be delimited, have a header row and carry only an IDENTITYLINK column. Segments
 * are listed through a fresh ChannelLiveRampIdentityLinkInstance. Data synchronisation records
 * exported counts read from each execution's details and then hands off to
 * LiveRampHelper.DistributeSegment. After deserialization the export path is rebuilt from
 * DirectoryPath, so DirectoryPath is the only stored source for that path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.EntityFrameworkCore.Storage;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using System.IO;
using PelneRex.Shared.Configuration;
using System.Text.RegularExpressions;
using PelneRex.Plugins.Validation;
using PelneRex.Shared.HealthCheck;
using System.Diagnostics;
using PelneRex.Shared.TextBuilder;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
    public class ChannelLiveRampIdentityLink : ChannelSubscriptionBase, ICloneable, IChannelLiveRamp
    {
        private string _apiBaseUrl;
        private PasswordEncryptor _apiKey;
        private ExportTemplate _exportTemplate;
        private string _directoryPath;
        private ExportTargetFileConfiguration _targetFileConfiguration;
        private bool _areDuplicateOnResolutionPermitted;
        private string _sftpHost;
        private string _sftpUserName;
        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares the same
        /// TargetFileConfiguration, FTPLocation and ApiKey objects with the original until those
        /// references are replaced.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        public ChannelLiveRampIdentityLink()
            : base()
        {
            // Reading TargetFileConfiguration here runs its lazy getter, which creates the
            // configuration and subscribes to its edit and validation events before any defaults
            // are written into it.
            this.TargetFileConfiguration.ExtractLocationType = eExtractLocation.FTPServer;
            this.TargetFileConfiguration.IsFileNameMaskRequired = true;
            // The default base URL comes from the shared LiveRamp plugin settings and can be
            // overwritten later through the property setter.
            this.ApiBaseUrl = PelneRex.Shared.Configuration.Plugins.LiveRampSettings.ApiBaseUrl.ToString();

            this.DirectoryPath = "onboard-idl";

            // Seeds the export path with the default folder; AfterObjectDeserialization later
            // clears these parts and rebuilds them from whatever DirectoryPath then holds.
            this.TargetFileConfiguration.ExportPathTextBuilder.TextParts.Add(new TextPartString { StringValue = DirectoryPath });

            // The FTP location gets its own new GUID here; SftpHost, SftpUserName and SftpPassword
            // all read or write fields of this object, so it must exist before those setters run.
            this.TargetFileConfiguration.FTPLocation = new FTPLocation
            {
                ID = Guid.NewGuid(),
                Name = "LiveRamp SFTP",
                UseBasicFTP = false
            };
            this.TargetFileConfiguration.SuppressSampleFile = true;
            this.TargetFileConfiguration.SuppressSummaryFile = true;
        }

        #region Properties


        [SerializorProperty("aBu")]
        public string ApiBaseUrl
        {
            get
            {
                return _apiBaseUrl;
            }
            set
            {
                if (_apiBaseUrl == value)
                {
                    return;
                }
                _apiBaseUrl = value;
                RaisePropertyChanged(nameof(ApiBaseUrl));
            }
        }

        /// <summary>
        /// This property always reads as null, so it is only ever written. A non-null incoming
        /// value is copied as clear text into the ApiKey encryptor, and that encryptor's
        /// IsEncryptionRequired flag is set to false. A null value is ignored.
        /// </summary>
        [SerializorProperty("aKy", IsEncryptionRequired = true, Order = 2)]
        public string ApiKey_LegacyUpgrade
        {
            get
            {
                return null;
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                ApiKey.ClearTextPassword = value;
                ApiKey.IsEncryptionRequired = false;
            }
        }

        [SerializorProperty("paKy", Order = 1)]
        public PasswordEncryptor ApiKey
        {
            // Created on first read with this channel as Parent, so the getter never returns null
            // and ValidationIssues can read EncryptedPassword without a null check.
            get
            {
                if (_apiKey == null)
                {
                    _apiKey = new PasswordEncryptor
                    {
                        Parent = this
                    };
                }
                return _apiKey;
            }
            // When the encryptor is replaced, the old one is detached from this channel by
            // clearing its Parent, and the new one is attached as a child.
            set
            {
                if (_apiKey == value)
                {
                    return;
                }
                if (_apiKey != null)
                {
                    _apiKey.Parent = null;
                }
                _apiKey = value;
                if (_apiKey != null)
                {
                    _apiKey.Parent = this;
                }
                RaisePropertyChanged(nameof(ApiKey));
            }
        }

        [SerializorProperty("eTp", IsDynamic = true)]
        public ExportTemplate ExportTemplate
        {
            get
            {
                return _exportTemplate;
            }
            set
            {
                if (_exportTemplate == value)
                {
                    return;
                }
                _exportTemplate = value;
                RaisePropertyChanged(nameof(ExportTemplate));
            }
        }

        [SerializorProperty("ePdp")]
        public string DirectoryPath
        {
            get
            {
                return _directoryPath;
            }
            set
            {
                if (_directoryPath == value)
                {
                    return;
                }
                _directoryPath = value;
                RaisePropertyChanged(nameof(DirectoryPath));
            }
        }

        [SerializorProperty("tFC", PropogateSaveStatus = true)]
        public ExportTargetFileConfiguration TargetFileConfiguration
        {
            // The configuration is created lazily and its edit and validation events are forwarded
            // to this channel, so a change inside it reaches this object's status.
            get
            {
                if (_targetFileConfiguration == null)
                {
                    _targetFileConfiguration = new ExportTargetFileConfiguration();
                    MonitorChildObjectEditStatusEvents(_targetFileConfiguration);
                    MonitorChildObjectValidationStatusEvents(_targetFileConfiguration);
                }
                return _targetFileConfiguration;
            }
            set
            {
                if (_targetFileConfiguration == value)
                {
                    return;
                }
                // The old configuration is unsubscribed before it is replaced, so events from a
                // discarded configuration no longer reach this channel; the new one is then
                // subscribed.
                if (_targetFileConfiguration != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_targetFileConfiguration);
                    UnmonitorChildObjectValidationStatusEvents(_targetFileConfiguration);
                }
                _targetFileConfiguration = value;
                if (_targetFileConfiguration != null)
                {
                    MonitorChildObjectEditStatusEvents(_targetFileConfiguration);
                    MonitorChildObjectValidationStatusEvents(_targetFileConfiguration);
                }
                RaisePropertyChanged(nameof(TargetFileConfiguration));
            }
        }






        [SerializorProperty("aDRP")]
        public bool AreDuplicateOnResolutionPermitted
        {
            get
            {
                return _areDuplicateOnResolutionPermitted;
            }
            set
            {
                if (_areDuplicateOnResolutionPermitted == value)
                {
                    return;
                }
                _areDuplicateOnResolutionPermitted = value;
                RaisePropertyChanged(nameof(AreDuplicateOnResolutionPermitted));
            }
        }

        /// <summary>
        /// Exposes the inherited ID as its string form.
        /// </summary>
        public string ChannelId
        {
            get
            {
                return ID.ToString();
            }
        }

        [SerializorProperty("sTh")]
        public string SftpHost
        {
            get
            {
                return _sftpHost;
            }
            set
            {
                if (_sftpHost == value)
                {
                    return;
                }
                _sftpHost = value;
                // The host is stored twice: in this field, and in the FTP location that the export
                // uses. A null FTPLocation here would throw.
                TargetFileConfiguration.FTPLocation.Host = value;
                RaisePropertyChanged(nameof(SftpHost));
            }
        }

        [SerializorProperty("sTu")]
        public string SftpUserName
        {
            get
            {
                return _sftpUserName;
            }
            set
            {
                if (_sftpUserName == value)
                {
                    return;
                }
                // Like SftpHost, the user name is stored both in this field and in the FTP
                // location.
                _sftpUserName = value; TargetFileConfiguration.FTPLocation.UserName = value;
                RaisePropertyChanged(nameof(SftpUserName));
            }
        }

        /// <summary>
        /// Like ApiKey_LegacyUpgrade: it always reads as null, and a non-null value becomes clear
        /// text in the SftpPassword encryptor with IsEncryptionRequired set to false.
        /// </summary>
        [SerializorProperty("sTp", IsEncryptionRequired = true, Order = 2)]
        public string SftpPasswordLegacyUpgrade
        {
            get
            {
                return null;
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                SftpPassword.ClearTextPassword = value;
                SftpPassword.IsEncryptionRequired = false;
            }
        }

        /// <summary>
        /// No backing field exists; the password lives only in the FTP location. The setter has no
        /// equality check, so it raises PropertyChanged on every assignment.
        /// </summary>
        [SerializorProperty("sTpPe", Order = 1)]
        public PasswordEncryptor SftpPassword
        {
            get { return TargetFileConfiguration.FTPLocation.Password; }
            set
            {
                TargetFileConfiguration.FTPLocation.Password = value;
                RaisePropertyChanged(nameof(SftpPassword));
            }
        }

        public override string DeliveryMethod
        {
            get { return "LiveRamp RampID"; }
        }

        public override bool IsConnectivityTestSupported
        {
            get { return true; }
        }

        public override IConnectivityTester GetConnectivityTester()
        {
            return new ConnectivityTesterLiveRampIdentityLink(this);
        }

        public override bool RequiresTemplate
        {
            get
            {
                return false;
            }
        }

        public override string SubscribersMetricName
        {
            get { return PelneRex.Plugins.Globalization.Shared.TotalExported; }
        }

        public override bool IsEnableTraceSupported
        {
            get
            {
                return true;
            }
        }

        public override bool SupportsDataSynchronisation
        {
            get
            {
                return true;
            }
        }

        public override bool IsApiCallRetrySupported
        {
            get
            {
                return true;
            }
        }


        #endregion

        #region Overrides

        /// <summary>
        /// Starts from the base list and appends issues. When the FTP location is missing, only one
        /// FTP issue is added and the file-name check is skipped, because that check sits in the
        /// branch that needs the location.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                if (TargetFileConfiguration?.FTPLocation == null)
                {
                    issues.Add(PluginValidationIssue.FTPConfigurationIsMissing());
                }
                else
                {
                    issues.AddRange(TargetFileConfiguration.FTPLocation.ValidationIssues);
                    // A null FileNameTextBuilder skips the file-name check; otherwise
                    // IsValidFileName renders a sample name and tests it.
                    if (TargetFileConfiguration.FileNameTextBuilder != null && !IsValidFileName(TargetFileConfiguration.FileNameTextBuilder))
                    {
                        issues.Add(PluginValidationIssue.FilenameMustContainOnlyAlphanumericCharactersUnderscoresOrHyphens());
                    }
                }

                if (string.IsNullOrEmpty(ApiBaseUrl))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheAPIBaseURL());
                }

                // ApiKey is never null because of its lazy getter, so only an empty or null
                // encrypted value raises this issue.
                if (string.IsNullOrEmpty(ApiKey.EncryptedPassword))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideAPIKey());
                }

                if (string.IsNullOrEmpty(DirectoryPath))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheSFTPFolderPath());
                }

                // The export template checks are shared with
                // PerformRuntimeSubscriptionGroupValidation.
                AddExportTemplateIssues(issues);

                return issues;
            }
        }

        /// <summary>
        /// Each segment string returned by the instance serves as both SubscriptionGroupID and
        /// Name. DateCreated is the local time of this call, so it changes on every call.
        /// Exceptions are logged and rethrown.
        /// </summary>
        public override List<SubscriptionGroupSummary> GetActiveSubscriptionGroups()
        {
            try
            {
                var instance = GetNewSubscriptionGroupInstance() as ChannelLiveRampIdentityLinkInstance;
                return new List<SubscriptionGroupSummary>(
                    instance.GetAllSegments().ConvertAll(c => new SubscriptionGroupSummary
                    {
                        SubscriptionGroupID = c,
                        Name = c,
                        DateCreated = DateTime.Now
                    })
                );
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Only groups that distribute a segment are checked, and they must name this channel. Any
        /// exception, including a failed cast of the group, becomes the returned message with a
        /// false result instead of being thrown.
        /// </summary>
        public override bool ValidateSubsciptionGroup(ISubscriptionGroup subscriptionGroup, out string message)
        {
            message = string.Empty;
            try
            {
                var channelInstance = GetNewSubscriptionGroupInstance() as ChannelLiveRampIdentityLinkInstance;
                var subscriptionGroupToSave = (LiveRampIdentityLinkSubscriptionGroup)subscriptionGroup;
                if (subscriptionGroupToSave.IsDistributeSegment)
                {
                    if (!ID.Equals(subscriptionGroupToSave.SelectedChannelId))
                    {
                        message = PelneRex.Plugins.Globalization.Shared.SelectedChannelDoesNotMatchTheSubscriptionChannel;
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }

            return true;
        }


        /// <summary>
        /// For each active activity, the Details string is parsed as XML and the LiveRamp element
        /// is read from the first child element. Only elements carrying both rpiexecutionid and
        /// count update the exported metric.
        /// </summary>
        public override void SynchroniseData(InteractionWorkflowDataContext dataContext,
            ConnectionStrings connectionStrings,
            DatabaseAdapterObjects databaseObjects,
            List<ChannelExecution> activeFulfillmentActivities,
            string suppressionTable,
            XElement taskDetails)
        {
            try
            {
                // A null or empty activity list skips the metric updates, but segment distribution
                // below still runs.
                if (activeFulfillmentActivities != null && activeFulfillmentActivities.Any())
                {
                    foreach (var channelExecution in activeFulfillmentActivities)
                    {
                        var details = ContextHelper.ConvertStringtoXML(channelExecution.Details);
                        if (details?.Elements().First().Element("LiveRamp") != null)
                        {
                            if (details?.Elements().First().Element("LiveRamp")?.Attribute("rpiexecutionid") != null)
                            {
                                var recordsCount = details?.Elements().First().Element("LiveRamp")?.Attribute("count");

                                if (recordsCount != null)
                                {
                                    // The count attribute must parse as a decimal; a value that
                                    // does not parse throws, is logged by the catch below and is
                                    // rethrown. Changes are submitted after each activity, not
                                    // once at the end.
                                    PlanFulfillmentHelper.UpdateStateResults(dataContext, channelExecution, this.ID, SubscribersMetricName, Name, decimal.Parse(recordsCount.Value), DateTime.UtcNow, false, true);
                                    dataContext.SubmitChanges();
                                }
                            }
                        }
                    }
                }

                // Segment distribution runs after all metric updates, with the operation database
                // connection string.
                LiveRampHelper.DistributeSegment(dataContext, this, databaseObjects, activeFulfillmentActivities, taskDetails, connectionStrings.OperationDatabase);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The channel declares no subscriber fields of its own, so this returns a new empty list
        /// on each read.
        /// </summary>
        protected override List<SubscriberField> ChannelSubscriberFields
        {
            get
            {
                return new List<SubscriberField>();
            }
        }

        /// <summary>
        /// Each call builds a new instance bound to this channel; GetActiveSubscriptionGroups and
        /// ValidateSubsciptionGroup both cast its result to ChannelLiveRampIdentityLinkInstance.
        /// </summary>
        protected override IChannelSubscriptionInstance GetNewSubscriptionGroupInstance()
        {
            return new ChannelLiveRampIdentityLinkInstance(this);
        }

        protected override FulfillmentStateFlow BuildChannelFulfillmentStates()
        {
            return new FulfillmentStateFlow();
        }

        /// <summary>
        /// The default schedule reuses the channel ID and is not scheduled. It polls every 3600
        /// seconds and has a scheduled time of hour 1, minute 0.
        /// </summary>
        protected override void SetDefaultScheduleDetails()
        {
            _DataSynchronisationSchedule = new TaskScheduleDetails
            {
                ID = ID,
                IsScheduled = false,
                PollingIntervalSeconds = 3600, // 1 hour
                ScheduledHour = 1,
                ScheduledMinute = 0
            };
        }

        /// <summary>
        /// Errors here are written to the trace and swallowed, so a failure does not stop
        /// deserialization from finishing.
        /// </summary>
        protected override void AfterObjectDeserialization()
        {
            try
            {
                if (TargetFileConfiguration != null)
                {
                        // Clearing first stops the folder part from being added once more on each
                        // load. An empty DirectoryPath falls back to "/uploads", which differs
                        // from the constructor default "onboard-idl".
                        TargetFileConfiguration.ExportPathTextBuilder.TextParts.Clear();
                        TargetFileConfiguration.ExportPathTextBuilder.TextParts.Add(new TextPartString { StringValue = string.IsNullOrEmpty(DirectoryPath) ? "/uploads" : DirectoryPath });
                }

                // A stored retry count of 0 is read as unset and becomes 10; any other stored
                // value is kept.
                if (ApiCallMaxRetry == 0)
                {
                    ApiCallMaxRetry = 10;
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError(typeof(ChannelLiveRamp).FullName + Environment.NewLine + ex);
            }
        }

        /// <summary>
        /// A copied channel gets a new FTP location ID, so the copy and its source do not share
        /// that location's identity.
        /// </summary>
        public override void PerformPostCopyInitialization()
        {
            // Generate a new GUID for the FTP location
            TargetFileConfiguration.FTPLocation.ID = Guid.NewGuid();
        }

        /// <summary>
        /// Replaces each character outside letters, digits, underscore and hyphen in the base name,
        /// keeping the extension. For example, "my file.v2.csv" gives the name "my file.v2" and the
        /// extension ".csv", and the result is "my_file_v2.csv". A null filename yields an empty
        /// string.
        /// </summary>
        public string CleanFileNameForChannel(string filename)
        {
            try
            {
                string name = (Path.GetFileNameWithoutExtension(filename) ?? string.Empty);
                string ext = Path.GetExtension(filename);

                Regex r = new Regex(@"[^a-zA-Z0-9_-]");
                name = r.Replace(name, "_");

                return name + ext;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Renders a copy of the builder with placeholder context values ("X" and "1"), so the
        /// original builder's context is left untouched. A rendered name that
        /// ExportTargetFileConfiguration.ValidateFileName rejects, or one with an empty base name,
        /// returns true here. Otherwise the base name, without its extension, must contain only
        /// letters, digits, underscores and hyphens.
        /// </summary>
        public static bool IsValidFileName(TextBuilder fileConfig)
        {
            try
            {
                TextBuilder testFileName = (TextBuilder)fileConfig.CopySerializorObject(false, false, false);
                testFileName.SetContext(ExportTargetFileConfiguration.GetTextContext("X", "X", "X", "X", "X", "X", "1", "1", "1", "X"));
                string text = testFileName.Text;
                string fileNameWithoutExtension;

                if (!ExportTargetFileConfiguration.ValidateFileName(text))
                {
                    return true;
                }

                fileNameWithoutExtension = Path.GetFileNameWithoutExtension(text);
                if (String.IsNullOrEmpty(fileNameWithoutExtension))
                {
                    return true;
                }

                Regex r = new Regex(@"[^a-zA-Z0-9_-]");
                return !r.IsMatch(fileNameWithoutExtension);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A distributing group that names another channel returns right after the mismatch issue,
        /// so the export template issues are not added in that case.
        /// </summary>
        public override List<string> PerformRuntimeSubscriptionGroupValidation(ISubscriptionGroup subscriptionGroup)
        {
            var result = base.PerformRuntimeSubscriptionGroupValidation(subscriptionGroup);
            var liveRampSubGrp = (LiveRampIdentityLinkSubscriptionGroup)subscriptionGroup;
            if (liveRampSubGrp.IsDistributeSegment)
            {
                if (!liveRampSubGrp.SelectedChannelId.Equals(ID))
                {
                    result.Add(PluginValidationIssue.OfferActivityIsConfiguredWithAMismatchedChannel());
                    return result;
                }
            }

            AddExportTemplateIssues(result);

            return result;

        }

        /// <summary>
        /// A missing template adds a single issue. Otherwise every rule is checked and each broken
        /// rule adds its own issue, so one template can produce several issues.
        /// </summary>
        private void AddExportTemplateIssues(ICollection<string> issues)
        {
            try
            {
                if (ExportTemplate != null)
                {
                    if (ExportTemplate.Attributes.Count == 0)
                    {
                        issues.Add(PluginValidationIssue.NoAttributesHaveBeenAddedToTheExportTemplate());
                    }

                    if (!ExportTemplate.ExportSettings.HeaderRow)
                    {
                        issues.Add(PluginValidationIssue.ExportTemplateMustContainHeaderRow());
                    }

                    // Only delimited output is checked for delimiters. Semicolon is rejected
                    // outright, and an Other delimiter must appear in
                    // LiveRampHelper.AcceptableDelimiters.
                    if (ExportTemplate.OutputFormat == OutputFormat.Delimited)
                    {
                        if (ExportTemplate.ExportSettings.ColumnDelimiter == ColumnDelimiter.Semicolon
                            || (ExportTemplate.ExportSettings.ColumnDelimiter == ColumnDelimiter.Other
                                && !LiveRampHelper.AcceptableDelimiters.Contains(ExportTemplate.ExportSettings.OtherDelimiter)))
                        {
                            issues.Add(PluginValidationIssue.ExportTemplateCanOnlyUseCommaTabPipeOrTildeDelimiters());
                        }
                    }

                    if (ExportTemplate.OutputFormat != OutputFormat.Delimited)
                        issues.Add(PluginValidationIssue.TheExportTemplateCanOnlyUseDelimitedFormat());

                    // IDENTITYLINK is the only accepted header; each attribute name is compared
                    // with it ignoring case.
                    var requiredHeaderValues = new Dictionary<string, bool>() {
                        { "IDENTITYLINK", false }
                    };

                    var unsupportedHeaderValues = new List<string>();

                    // For example, attributes "IdentityLink" and "Email" mark IDENTITYLINK as
                    // found and add one issue saying "Email" is not supported. A template without
                    // IDENTITYLINK gets a missing-value issue. Duplicate unsupported names each
                    // add their own issue.
                    foreach (var field in ExportTemplate.Attributes)
                    {
                        var fieldName = requiredHeaderValues
                            .Where(req => req.Key.Equals(field.ExportedAttributeName, StringComparison.InvariantCultureIgnoreCase))
                            .Select(req => req.Key)
                            .FirstOrDefault();

                        if (!string.IsNullOrEmpty(fieldName))
                            requiredHeaderValues[fieldName] = true;
                        else
                            unsupportedHeaderValues.Add(field.ExportedAttributeName);
                    }

                    foreach (var req in requiredHeaderValues)
                    {
                        if (!req.Value)
                            issues.Add(PluginValidationIssue.TheExportTemplateSHeaderRowValuesMustContainTheValue(req.Key));
                    }

                    foreach (var unReq in unsupportedHeaderValues)
                        issues.Add(PluginValidationIssue.TheExportTemplateSHeaderRowValue0IsNotSupported(unReq));
                }
                else
                {
                    issues.Add(PluginValidationIssue.NoExportTemplateHasBeenConfigured());
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and rethrown, so a failure here stops the whole validation
                // call instead of returning a partial list.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion
    }
}
