/*
 * Configures and validates a channel that exports delimited files to an SFTP location and
 * distributes segments through an API. The constructor points the export target at an SFTP
 * location with a directory-based export path. Several properties write straight through to
 * TargetFileConfiguration.FTPLocation, so that object holds the SFTP state. After deserialization,
 * the export path and retry count are rebuilt from the stored properties. ValidationIssues and
 * PerformRuntimeTemplateValidation both call AddExportTemplateIssues, which checks the template's
 * format and header names against a US or EU field list chosen by FileType, and SynchroniseData
 * passes the distribution work to LiveRampHelper.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

using PelneRex.Plugins.Validation;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.Plugins;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using PelneRex.Shared.TextBuilder;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
    /// <summary>
    /// Channel plugin for LiveRamp.
    /// </summary>
    public class ChannelLiveRamp : ChannelDataExtract, IChannelLiveRamp
    {
        private string _apiBaseUrl;
        /// <summary>
        /// Created on first read of ApiKey with this channel as its Parent, so ApiKey never returns
        /// null.
        /// </summary>
        private PasswordEncryptor _apiKey;
        private string _sftpHost;
        private string _sftpUserName;
        private string _directoryPath;
        private FileTypeEnum _fileType;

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
                    return;

                _apiBaseUrl = value;
                RaisePropertyChanged(nameof(ApiBaseUrl));
            }
        }

        /// <summary>
        /// Legacy key entry: a value read under "aKy" is moved into ApiKey as clear text, and the
        /// property itself stores nothing.
        /// </summary>
        [SerializorProperty("aKy", IsEncryptionRequired = true, Order = 2)]
        public string ApiKeyLegacy_Upgrade
        {
            get
            {
                // Always null, so the legacy value is only ever written, never read back from
                // here.
                return null;
            }
            set
            {
                // A null value leaves the ApiKey that was loaded from "paKy" unchanged.
                if (value == null)
                    return;

                ApiKey.ClearTextPassword = value;
                // The clear text was already encrypted under the legacy key, so encryption is
                // switched off on the new holder.
                ApiKey.IsEncryptionRequired = false;
            }
        }

        [SerializorProperty("paKy", Order = 1)]
        public PasswordEncryptor ApiKey
        {
            get
            {
                // Lazily creates an empty encryptor the first time the key is read, setting Parent
                // to this channel.
                return _apiKey ?? (_apiKey = new PasswordEncryptor { Parent = this });
            }
            set
            {
                if (_apiKey == value)
                    return;

                // Detaches the old encryptor before replacing it, so only the current one keeps
                // this channel as Parent.
                if (_apiKey != null)
                    _apiKey.Parent = null;

                _apiKey = value;

                if (_apiKey != null)
                    _apiKey.Parent = this;

                RaisePropertyChanged(nameof(ApiKey));
            }
        }

        /// <inheritdoc />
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
                    return;

                _sftpHost = value;
                // Mirrors the host into the SFTP location that the export actually uses; this
                // needs FTPLocation to be set, which the constructor does.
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
                    return;

                _sftpUserName = value;
                // Mirrors the user name into the export's SFTP location, in the same way as
                // SftpHost.
                TargetFileConfiguration.FTPLocation.UserName = value;
                RaisePropertyChanged(nameof(SftpUserName));
            }
        }

        /// <summary>
        /// Legacy SFTP password entry, handled like ApiKeyLegacy_Upgrade but written into
        /// SftpPassword.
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
                    return;

                SftpPassword.ClearTextPassword = value;
                SftpPassword.IsEncryptionRequired = false;
            }
        }

        [SerializorProperty("sTpPe", Order = 1)]
        public PasswordEncryptor SftpPassword
        {
            // No backing field: the password lives only on the export's SFTP location.
            get
            {
                return TargetFileConfiguration.FTPLocation.Password;
            }
            set
            {
                // Unlike the other setters, there is no equality check, so every assignment raises
                // the change notification.
                TargetFileConfiguration.FTPLocation.Password = value;
                RaisePropertyChanged(nameof(SftpPassword));
            }
        }

        public ChannelLiveRamp() : base()
        {
            TargetFileConfiguration.ExtractLocationType = eExtractLocation.FTPServer;
            TargetFileConfiguration.IsFileNameMaskRequired = true;
            // Sets the API base URL from LiveRampSettings.ApiBaseUrl.
            ApiBaseUrl = LiveRampSettings.ApiBaseUrl.ToString();
            // DirectoryPath is assigned before the export path part below is built, because that
            // part copies its current value.
            DirectoryPath = "pelnerex_onboarding_pii_us";
            TargetFileConfiguration.ExportPathTextBuilder.TextParts.Add(new TextPartString
            {
                StringValue = DirectoryPath
            });
            // Replaces the SFTP location with a new one that has its own ID and does not use basic
            // FTP.
            TargetFileConfiguration.FTPLocation = new FTPLocation
            {
                ID = Guid.NewGuid(),
                Name = "LiveRamp SFTP",
                UseBasicFTP = false
            };
            TargetFileConfiguration.SuppressSampleFile = true;
            TargetFileConfiguration.SuppressSummaryFile = true;
            // IsExportRequiredInTestMode is turned off.
            IsExportRequiredInTestMode = false;
            FileType = FileTypeEnum.UsPii;
        }

        [SerializorProperty("lrDir")]
        public string DirectoryPath
        {
            get
            {
                return _directoryPath;
            }
            set
            {
                if (_directoryPath == value)
                    return;

                _directoryPath = value;
                RaisePropertyChanged(nameof(DirectoryPath));
            }
        }

        [SerializorProperty("fTy")]
        public FileTypeEnum FileType
        {
            get
            {
                return _fileType;
            }
            set
            {
                if (_fileType == value)
                    return;

                _fileType = value;
                RaisePropertyChanged(nameof(FileType));
                // After raising the change notification, also calls PropogateEditStatus.
                PropogateEditStatus();
            }
        }

        /// <summary>
        /// Runs once stored values are loaded, so settings that depend on DirectoryPath and
        /// ApiCallMaxRetry are rebuilt from what was read.
        /// </summary>
        protected override void AfterObjectDeserialization()
        {
            try
            {
                if (TargetFileConfiguration == null)
                {
                    return;
                }

                // Clears the path parts first, so the part added by the constructor is replaced
                // and not duplicated.
                TargetFileConfiguration.ExportPathTextBuilder.TextParts.Clear();
                TargetFileConfiguration.ExportPathTextBuilder.TextParts.Add(new TextPartString
                {
                    StringValue = string.IsNullOrEmpty(DirectoryPath) ? "/pelnerex_onboarding_pii_us" : DirectoryPath
                });

                // A stored retry count of zero becomes 10.
                if (this.ApiCallMaxRetry == 0)
                {
                    this.ApiCallMaxRetry = 10;
                }
            }
            catch (Exception ex)
            {
                // Errors are traced and swallowed, so a failure here does not stop the object from
                // loading.
                Trace.TraceError(typeof(ChannelLiveRamp).FullName + Environment.NewLine + ex);
            }
        }

        public override void PerformPostCopyInitialization()
        {
            // A copied channel gets a new SFTP location ID, so the copy and the original do not
            // share one ID.
            TargetFileConfiguration.FTPLocation.ID = Guid.NewGuid();
        }

        public override string DeliveryMethod
        {
            get
            {
                return "LiveRamp Onboarding";
            }
        }

        public override string DefaultDataTransferDeliveryMethod
        {
            get
            {
                return DeliveryMethod;
            }
        }

        public override bool IsListenerActivitySupported
        {
            get
            {
                return false;
            }
        }

        public override bool SupportsSeeds
        {
            get
            {
                return false;
            }
        }

        public override bool SupportsDataSynchronisation
        {
            get
            {
                return true;
            }
        }

        public override bool IsEnableTraceSupported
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

        /// <inheritdoc/>
        public override void SynchroniseData(
            InteractionWorkflowDataContext dataContext,
            ConnectionStrings connectionStrings,
            DatabaseAdapterObjects databaseObjects,
            List<ChannelExecution> activeFulfillmentActivities,
            string suppressionTable,
            XElement taskDetails)
        {
            try
            {
                // All distribution work is passed on, with only the operation database connection
                // string taken from connectionStrings.
                LiveRampHelper.DistributeSegment(
                    dataContext,
                    this,
                    databaseObjects,
                    activeFulfillmentActivities,
                    taskDetails,
                    connectionStrings.OperationDatabase);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // Logs the error, then rethrows it with its original stack so the caller still
                // sees the failure.
                throw;
            }
        }

        protected override void SetDefaultScheduleDetails()
        {
            // The default schedule is off, polls every 3600 seconds (one hour), and has a
            // scheduled time of 01:00.
            _DataSynchronisationSchedule = new TaskScheduleDetails()
            {
                ID = ID,
                IsScheduled = false,
                PollingIntervalSeconds = 3600,
                ScheduledHour = 1,
                ScheduledMinute = 0
            };
        }

        /// <inheritdoc />
        public override string CleanFileNameForChannel(string filename)
        {
            // A null filename gives an empty base name and a null extension, so the result is an
            // empty string.
            var plainFilename = Path.GetFileNameWithoutExtension(filename) ?? string.Empty;
            var extension = Path.GetExtension(filename);

            // Every character outside letters, digits, underscore and hyphen becomes an
            // underscore; "My File (1).csv" becomes "My_File__1_.csv", with the extension kept as
            // is.
            plainFilename = new Regex("[^a-zA-Z0-9_-]").Replace(plainFilename, "_");

            return plainFilename + extension;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Adds to the base class list instead of starting a new one.
                var result = base.ValidationIssues;
                // With no SFTP location, only the missing-configuration issue is added, and the
                // location and file-name checks are skipped.
                if (TargetFileConfiguration?.FTPLocation == null)
                {
                    result.Add(PluginValidationIssue.FTPConfigurationIsMissing());
                }
                else
                {
                    result.AddRange(TargetFileConfiguration.FTPLocation.ValidationIssues);

                    // The file name is checked only when a file-name builder is set; see
                    // IsValidFileName.
                    if (TargetFileConfiguration.FileNameTextBuilder != null
                        && IsValidFileName(TargetFileConfiguration.FileNameTextBuilder) == false)
                    {
                        result.Add(PluginValidationIssue.FilenameMustContainOnlyAlphanumericCharactersUnderscoresOrHyphens());
                    }
                }

                if (string.IsNullOrEmpty(ApiBaseUrl))
                {
                    result.Add(PluginValidationIssue.PleaseProvideTheAPIBaseURL());
                }
                // Checks the encrypted form, so this issue is reported when EncryptedPassword is
                // empty.
                if (string.IsNullOrEmpty(ApiKey.EncryptedPassword))
                {
                    result.Add(PluginValidationIssue.PleaseProvideAPIKey());
                }
                if (String.IsNullOrEmpty(DirectoryPath))
                {
                    result.Add(PluginValidationIssue.PleaseProvideTheSFTPFolderPath());
                }

                AddExportTemplateIssues(result);

                return result;
            }
        }

        /// <inheritdoc/>
        public override IConnectivityTester GetConnectivityTester()
        {
            return new ConnectivityTesterLiveRamp(this);
        }

        /// <inheritdoc/>
        public override IActionInstance GetActionInstance()
        {
            return new ActionInstanceLiveRamp();
        }

        /// <summary>
        /// Adds export template rules to issues: the type-specific empty-template message, the
        /// database, header row and delimiter rules, header names that are required, and header
        /// names that are not supported.
        /// </summary>
        private void AddExportTemplateIssues(List<string> issues)
        {
            try
            {
                if (ExportTemplate == null)
                {
                    return;
                }

                // A null Attributes list makes this comparison false, so only an empty list swaps
                // the generic message for the US or EU one.
                if (ExportTemplate.Attributes?.Count == 0)
                {
                    issues.Remove(PluginValidationIssue.NoAttributesHaveBeenAddedToTheExportTemplate());
                    if (FileType == FileTypeEnum.EuPii)
                    {
                        issues.Add(PluginValidationIssue.NoAttributesHaveBeenAddedToTheEUPIIExportTemplate());
                    }
                    else
                    {
                        issues.Add(PluginValidationIssue.NoAttributesHaveBeenAddedToTheUSPIIExportTemplate());
                    }
                }

                // Flags a relational template whose DatabaseID is set to something other than the
                // main database, whatever FileType is.
                if (ExportTemplate.IsDocumentDatabase == false
                    && ExportTemplate.DatabaseID != null
                    && ExportTemplate.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                {
                    issues.Add(PluginValidationIssue.TheEUPIIExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel());
                }

                if (ExportTemplate.ExportSettings.HeaderRow == false)
                {
                    issues.Add(PluginValidationIssue.ExportTemplateMustContainHeaderRow());
                }
                // Because && binds tighter than ||, this reads: delimited, and either an Unknown
                // delimiter or an Other delimiter that is not in AcceptableDelimiters.
                if (ExportTemplate.OutputFormat == OutputFormat.Delimited
                    && (ExportTemplate.ExportSettings.ColumnDelimiter == ColumnDelimiter.Unknown
                        || ExportTemplate.ExportSettings.ColumnDelimiter == ColumnDelimiter.Other && LiveRampHelper.AcceptableDelimiters.Contains(ExportTemplate.ExportSettings.OtherDelimiter) == false)
                )
                {
                    issues.Add(PluginValidationIssue.ExportTemplateCanOnlyUseCommaTabPipeOrTildeDelimiters());
                }
                if (ExportTemplate.OutputFormat != OutputFormat.Delimited)
                {
                    issues.Add(PluginValidationIssue.TheExportTemplateCanOnlyUseDelimitedFormat());
                }

                // Each read of these properties builds a new dictionary with every flag false, so
                // marking fields found below never carries over to the next validation.
                var fileFields = UsPiiRequiredFields;
                if (FileType == FileTypeEnum.EuPii)
                {
                    fileFields = EuPiiRequiredFields;
                }

                var otherFields = new List<string>();
                if (ExportTemplate.Attributes != null)
                {
                    foreach (var field in ExportTemplate.Attributes)
                    {
                        // Header names match keys ignoring case, so "email1" marks EMAIL1; a
                        // duplicate header just marks the same key again.
                        var requiredField = fileFields
                            .Where(req => req.Key.Equals(field.ExportedAttributeName, StringComparison.InvariantCultureIgnoreCase))
                            .Select(req => req.Key).FirstOrDefault();
                        if (!String.IsNullOrEmpty(requiredField))
                        {
                            fileFields[requiredField] = true;
                        }
                        else
                        {
                            otherFields.Add(field.ExportedAttributeName);
                        }
                    }
                }

                // Every key still false is reported as missing. For example, a US template with
                // CCID, FIRSTNAME and AGE gets 12 missing-field issues for the other 12 keys, plus
                // one unsupported issue for AGE.
                foreach (var requiredFile in fileFields)
                {
                    if (requiredFile.Value == false)
                    {
                        if (FileType == FileTypeEnum.UsPii)
                        {
                            issues.Add(
                                PluginValidationIssue.TheUSPIIExportTemplateSHeaderRowValuesMustContainTheValue(
                                    requiredFile.Key));
                        }
                        else
                        {
                            issues.Add(
                                PluginValidationIssue.TheEUPIIExportTemplateSHeaderRowValuesMustContainTheValue(
                                    requiredFile.Key));
                        }
                    }
                }

                foreach (var field in otherFields)
                {
                    if (FileType == FileTypeEnum.UsPii)
                    {
                        issues.Add(PluginValidationIssue.TheUSPIIExportTemplateSHeaderRowValue0IsNotSupported(field));
                    }
                    else
                    {
                        issues.Add(PluginValidationIssue.TheEUPIIExportTemplateSHeaderRowValue0IsNotSupported(field));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static bool IsValidFileName(TextBuilder fileConfig)
        {
            try
            {

                // Works on a copy so that SetContext below does not change the caller's builder.
                var serializedConfig = (TextBuilder)fileConfig.CopySerializorObject(false, false, false);
                // Fills the builder's placeholders with sample values so a concrete file name can
                // be rendered and checked.
                serializedConfig.SetContext(ExportTargetFileConfiguration.GetTextContext("X", "X", "X", "X", "X", "X", "1", "1", "1", "X"));
                var fileName = serializedConfig.Text;

                // If ValidateFileName rejects the rendered name, this method returns true without
                // checking characters.
                if (!ExportTargetFileConfiguration.ValidateFileName(fileName)) return true;

                var nameWithoutExt = Path.GetFileNameWithoutExtension(fileName);

                // An empty base name counts as valid; otherwise the same character class as
                // CleanFileNameForChannel must not match anywhere.
                return string.IsNullOrEmpty(nameWithoutExt) || !(new Regex("[^a-zA-Z0-9_-]")).IsMatch(nameWithoutExt);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected override List<string> PerformRuntimeTemplateValidation(IOfferTemplate template,
            ChannelExecution channelExecution)
        {
            var results = base.PerformRuntimeTemplateValidation(template, channelExecution);

            // The explicit cast throws InvalidCastException if the template is not a
            // LiveRampOffer.
            LiveRampOffer trueTemplate = (LiveRampOffer)template;
            if (trueTemplate.IsDistributeSegment)
            {
                // A segment-distribution offer tied to a different channel returns at once, so
                // export template checks are skipped for it.
                if (!trueTemplate.SelectedChannelId.Equals(this.ID))
                {
                    results.Add(PluginValidationIssue.OfferActivityIsConfiguredWithAMismatchedChannel());
                    return results;
                }
            }

            AddExportTemplateIssues(results);

            return results;
        }

        public override IOfferTemplate CreateEmptyOfferTemplate()
        {
            return new LiveRampOffer();
        }

        /// <summary>
        /// EU header names the template may use, keyed upper case; each value starts false and is
        /// set true when a matching attribute is found.
        /// </summary>
        private Dictionary<string, bool> EuPiiRequiredFields
        {
            get
            {
                return new Dictionary<string, bool>
                {
                    { "CUSTOMERID", false },
                    { "FIRSTNAME", false },
                    { "LASTNAME", false },
                    { "ADDRESS1", false },
                    { "ADDRESS2", false },
                    { "ADDRESS3", false },
                    { "ADDRESS4", false },
                    { "TOWN", false },
                    { "COUNTY", false },
                    { "POSTCODE", false },
                    { "EMAIL1", false },
                    { "EMAIL2", false },
                    { "EMAIL3", false },
                    { "MOBILE1", false },
                    { "MOBILE2", false },
                    { "LANDLINE1", false },
                    { "MD5EMAIL1", false },
                    { "MD5EMAIL2", false },
                    { "MD5EMAIL3", false },
                    { "SHA1EMAIL1", false },
                    { "SHA1EMAIL2", false },
                    { "SHA1EMAIL3", false },
                    { "SHA256EMAIL1", false },
                    { "SHA256EMAIL2", false },
                    { "SHA256EMAIL3", false },
                };
            }
        }

        /// <summary>
        /// US header names, used in the same way as the EU list; this list is also used for any
        /// FileType other than EuPii.
        /// </summary>
        private Dictionary<string, bool> UsPiiRequiredFields
        {
            get
            {
                return new Dictionary<string, bool>
                {
                    { "CCID", false },
                    { "FIRSTNAME", false },
                    { "LASTNAME", false },
                    { "ADDRESS1", false },
                    { "ADDRESS2", false },
                    { "CITY", false },
                    { "STATE", false },
                    { "ZIP", false },
                    { "ZIP4", false },
                    { "EMAIL1", false },
                    { "EMAIL2", false },
                    { "EMAIL3", false },
                    { "PHONE1", false },
                    { "PHONE2", false },
                };
            }
        }
    }
}
