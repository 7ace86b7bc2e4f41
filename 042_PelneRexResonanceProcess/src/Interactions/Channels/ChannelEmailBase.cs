/*
 * Defines the shared behavior of email delivery channels: their settings, the checks they run on
 * channel and email offer setup, the cleanup of campaign tracking parameters from URLs, and the
 * handoff of result files to a data management import. Settings are properties that call
 * RaisePropertyChanged only when the stored value changes. The recipient address field doubles as
 * the channel's contact key and also triggers validation and database status updates. Each
 * capability flag (abstract or virtual) is read by the validation members and can switch off
 * checks per derived channel. The file import overloads chain to the last one, which stages files
 * locally or over SFTP and then requests a remote data management run.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Validation;
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Channels;

/// <summary>
/// A channel that sends email.
/// </summary>
public abstract class ChannelEmailBase : ChannelDataflowBase, IChannelEmail
{
    /// <summary>
    /// Email address validator regular expression
    /// </summary>
    private const string EmailValidatorRegexPattern = @"^([a-zA-Z0-9_\-\.$+]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,10}|[0-9]{1,3})(\]?)$";

    /// <summary>
    /// Built once and shared by all instances. The pattern accepts a local part of letters, digits
    /// and the symbols _ - . $ +, then an @, then either dotted name labels or a bracketed
    /// dotted-number prefix, and finally a 2–10 letter or 1–3 digit ending with an optional closing
    /// bracket.
    /// </summary>
    private static readonly Regex EmailAddressValidator = new(EmailValidatorRegexPattern);

    /// <summary>
    /// Backing field for EmailAddressField. The validation members read it directly, and a null
    /// value is reported at runtime by AddRuntimeValidationForActivity rather than by
    /// ValidationIssues.
    /// </summary>
    private IAttribute? _emailAddressField;

    /// <summary>
    /// Create a new instance of the ChannelEmailBase class
    /// </summary>
    protected ChannelEmailBase()
        : base()
    {
        // These defaults apply before deserialization, so a saved channel overrides them. A new
        // channel therefore auto-suppresses every offer purpose, and offers marked
        // UseChannelDefault resolve to Marketing in GetEffectiveOfferPurpose.
        IsAutoSuppressionRequired = true;
        IsAutoSuppressMarketingOnly = false;
        DefaultOfferPurpose = MessageType.Marketing;
    }

    /// <summary>
    /// Returns true for email channels that support containing other email content.
    /// </summary>
    public abstract bool IsSharingEmailContentSupported { get; }

    /// <summary>
    /// Returns false for email channels that do not support forward to a friend, for
    /// example Sailthru.
    /// </summary>
    public abstract bool IsForwardToAFriendSupported { get; }

    /// <summary>
    /// Returns false for email channels that do not support hosting of images, (those
    /// that expect all images be externally hosted).
    /// </summary>
    public abstract bool IsImageHostingSupported { get; }

    /// <summary>
    /// When false, PerformRuntimeTemplateValidation reports any email offer that sets
    /// UseDynamicSenderDetails.
    /// </summary>
    public abstract bool IsDynamicSenderAddressSupported { get; }

    /// <summary>
    /// The configured email address for receiving test fulfillment messages.
    /// </summary>
    [SerializorProperty("eAF", IsDynamic = true)]
    public IAttribute? EmailAddressField
    {
        get
        {
            return _emailAddressField;
        }
        set
        {
            // The comparison is reference equality on the interface, so assigning the same
            // attribute instance raises no events and leaves validation and database status
            // untouched.
            if (_emailAddressField == value)
            {
                return;
            }
            _emailAddressField = value;
            // Explicitly raise on PropertyChanged event so this property can be bound to a read only text box
            RaisePropertyChanged("EmailAddressField");
            // The field feeds both ValidationIssues and ContactKey, so validation state and
            // database status are refreshed after every real change.
            this.ValidationStateChanged();
            DatabaseStatusChanged();
        }
    }

    /// <summary>
    /// Stays 0 until the setter runs, so a channel whose timeout was never assigned reports 0
    /// rather than the 60 that the setter substitutes.
    /// </summary>
    private int _requestTimeout;

    [SerializorProperty("rqT")]
    public int RequestTimeout
    {
        get
        {
            return _requestTimeout;
        }
        set
        {
            // Zero means unset and is stored as 60; for example, a deserialized value of 0 becomes
            // 60. Negative values pass through unchanged.
            if (value == 0)
            {
                value = 60;
            }

            if (_requestTimeout == value)
            {
                return;
            }
            _requestTimeout = value;
            RaisePropertyChanged("RequestTimeout");
        }
    }

    /// <summary>
    /// When set, this folder lets PerformRuntimeTemplateValidation accept image assets on channels
    /// that neither host images nor use built-in hosting.
    /// </summary>
    private ContentManagementFolderSerializor? _externalFolder;

    [SerializorProperty("exF")]
    public ContentManagementFolderSerializor? ExternalFolder
    {
        get
        {
            return _externalFolder;
        }
        set
        {
            if (_externalFolder == value)
            {
                return;
            }
            _externalFolder = value;
            RaisePropertyChanged("ExternalFolder");
        }
    }

    private ContentManagementConnectorRoot? _externalRootFolder;

    public ContentManagementConnectorRoot? ExternalRootFolder
    {
        get
        {
            return _externalRootFolder;
        }
        set
        {
            if (_externalRootFolder == value)
            {
                return;
            }
            _externalRootFolder = value;
            // This uses the two-argument RaisePropertyChanged overload, unlike most setters here,
            // which pass only the property name.
            RaisePropertyChanged(this, "ExternalRootFolder");
        }
    }

    private string? _externalRootFolderID;

    /// <summary>
    /// Required when using external folder
    /// root/0
    /// other connectors/and nodeID
    /// </summary>
    [SerializorProperty("extFID")]
    public string? ExternalRootFolderID
    {
        get
        {
            return _externalRootFolderID;
        }
        set
        {
            if (_externalRootFolderID == value)
            {
                return;
            }
            _externalRootFolderID = value;
            RaisePropertyChanged("ExternalRootFolderID");
        }
    }

    /// <summary>
    /// Formatted full path that can be displayed in the UI only,
    ///  should be associated with @ExternalRootFolderID
    /// </summary>
    private string? _externalFolderFormattedName;

    public string? ExternalFolderFormattedName
    {
        get
        {
            return _externalFolderFormattedName;
        }
        set
        {
            if (_externalFolderFormattedName == value)
            {
                return;
            }
            _externalFolderFormattedName = value;
            RaisePropertyChanged(this, "ExternalFolderFormattedName");
        }
    }


    /// <summary>
    /// Does an email channel support HTTP Request timeout.
    /// </summary>
    public virtual bool IsRequestTimeoutSupported
    {
        // Derived channels override these capability flags. The base defaults turn off request
        // timeouts, BCC, built-in image hosting, reply-to address and dynamic reply-to name, and
        // turn on region sharing and single-mode formats.
        get { return false; }
    }


    /// <summary>
    /// A semicolon-separated list of addresses. ValidationIssues checks it only when IsBCCSupported
    /// is true.
    /// </summary>
    private string? _bccEmail;

    /// <summary>
    /// Does an email channel support BCC email addresses
    /// </summary>
    public virtual bool IsBCCSupported
    {
        get { return false; }
    }

    /// <summary>
    /// Email Address used for BCC Email Address
    /// </summary>
    [SerializorProperty("bCC")]
    public string? BCCEmail
    {
        get
        {
            return _bccEmail;
        }
        set
        {
            if (_bccEmail == value)
            {
                return;
            }
            _bccEmail = value;
            RaisePropertyChanged("BCCEmail");
        }
    }

    /// <summary>
    /// Does an email channel support containing other email region content.
    /// </summary>
    public virtual bool IsSharingEmailRegionsSupported
    {
        get { return true; }
    }


    /// <summary>
    /// Does an email channel support hosting of built-in images
    /// </summary>
    public virtual bool UseBuiltInImageHosting
    {
        get { return false; }
    }

    /// <summary>
    /// Does the channel allow setting the reply address for a message.
    /// </summary>
    public virtual bool IsReplyToAddressSupported
    {
        get { return false; }
    }


    /// <summary>
    /// Dynamic Reply Name Is Supported.
    /// </summary>
    public virtual bool IsDynamicReplyToNameSupported
    {
        get { return false; }
    }


    /// <summary>
    /// Does the email channel support setting the message mode to single mode?
    /// </summary>
    public virtual bool IsSingleModeFormatSupported
    {
        get { return true; }
    }


    /// <summary>
    /// Read by IsAutoSuppressionEnabledForOffer. When true, email offers whose effective purpose is
    /// Operational are exempt from auto suppression.
    /// </summary>
    private bool _isAutoSuppressMarketingOnly;

    /// <summary>
    /// Configure whether only outbound marketing offers will trigger auto suppression
    /// </summary>
    [SerializorProperty("iASMO")]
    public bool IsAutoSuppressMarketingOnly
    {
        get { return _isAutoSuppressMarketingOnly; }
        set
        {
            if (_isAutoSuppressMarketingOnly == value)
            {
                return;
            }
            _isAutoSuppressMarketingOnly = value;
            RaisePropertyChanged("IsAutoSuppressMarketingOnly");
        }
    }

    private bool _urlRewriteLWithHashtagEnabled;

    /// <summary>
    /// Returns True if URL Rewrite with Hashtag is Enabled
    /// </summary>
    [SerializorProperty("uRWH")]
    public bool URLRewriteLWithHashtagEnabled
    {
        get { return _urlRewriteLWithHashtagEnabled; }
        set
        {
            if (_urlRewriteLWithHashtagEnabled == value)
            {
                return;
            }
            _urlRewriteLWithHashtagEnabled = value;
            RaisePropertyChanged("URLRewriteLWithHashtagEnabled");
        }
    }

    /// <summary>
    /// Used as the fallback purpose whenever an email template is null or set to
    /// MessageType.UseChannelDefault.
    /// </summary>
    private MessageType _defaultOfferPurpose;

    /// <summary>
    /// Email channel default purpose for messages
    /// </summary>
    [SerializorProperty("dOP")]
    public MessageType DefaultOfferPurpose
    {
        get { return _defaultOfferPurpose; }
        set
        {
            if (_defaultOfferPurpose == value)
            {
                return;
            }
            _defaultOfferPurpose = value;
            RaisePropertyChanged("DefaultOfferPurpose");
        }
    }

    /// <summary>
    /// Removes from an absolute URL every query parameter that any web adaptor reports as a
    /// campaign attribute. Matching ignores case, and the result has trailing slashes trimmed.
    /// Strings that do not parse as absolute URIs come back unchanged, without trimming.
    /// </summary>
    public string CleanURLAttributes(string opsConnection, string URL, Guid clientID)
    {
        try
        {
            // TryCreate also screens out relative and malformed input, which then skips straight
            // to the return with no trimming.
            if (Uri.TryCreate(URL, UriKind.Absolute, out Uri? uri))
            {
                if (!string.IsNullOrEmpty(uri.Query))
                {
                    // Keys and values come from the URL as it was first parsed, so keys removed
                    // earlier in the loop are still visited; their replacements simply find
                    // nothing.
                    var queryParams = System.Web.HttpUtility.ParseQueryString(uri.Query);

                    foreach (string? key in queryParams.AllKeys)
                    {
                        if (key != null)
                        {
                            foreach (var adaptor in WebAdaptors)
                            {
                                // The adaptor is queried with a placeholder execution (ID 0, "NA"
                                // names) and a constant integer attribute. Only the returned
                                // parameter names are used here, and the query is repeated for
                                // every key and adaptor pair.
                                var attributes = adaptor.GetURLCampaignAttributes(opsConnection, new ChannelExecution()
                                {
                                    ChannelExecutionID = 0,
                                    OfferActivityName = "NA",
                                    OfferChannelSubName = "NA"
                                }, this, new AttributeConstant(1, ColumnDataType.Integer), clientID, true);
                                // Parameter names and query keys are lowercased before comparing,
                                // so a key differing only in case is still removed.
                                if (attributes.Where(attr => attr.ParameterName.ToLower() == key.ToLower()).Any())
                                {
                                    URL = URL.Replace($"?{key}={queryParams[key]}&", "?");
                                    URL = URL.Replace($"?{key}={queryParams[key]}", "");
                                    URL = URL.Replace($"&{key}={queryParams[key]}", "");
                                }
                            }
                        }
                    }
                }

                // Trimming runs even when no parameter was removed, so any absolute URL ending in
                // "/" loses its trailing slashes.
                URL = URL.TrimEnd('/');
            }
            return URL;
        }
        catch (Exception ex)
        {
            // The error is logged and then rethrown with its original stack, so callers still see
            // the failure.
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Static check against the shared pattern. ValidateListenerSendDefinition uses it, while BCC
    /// validation in ValidationIssues goes through ContentHelper's check instead.
    /// </summary>
    public static bool IsEmailAddressValid(string inputEmail)
    {
        // Null and empty input return false before the regex runs, since Regex.IsMatch would throw
        // on null.
        if (string.IsNullOrEmpty(inputEmail))
        {
            return false;
        }
        if (EmailAddressValidator.IsMatch(inputEmail))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Convenience overload that passes an empty extended-parameter dictionary. Failures come back
    /// in error rather than being thrown.
    /// </summary>
    protected void ExecuteDataManagementFileImport(DatabaseAdapterObjects databaseObjects, FileOutputWriter outputWriter, string dataProject, Dictionary<string, string> sourceFileDictionary, out Exception? error)
    {
        ExecuteDataManagementFileImport(databaseObjects, outputWriter, dataProject, sourceFileDictionary, new Dictionary<string, string>(), out error);
    }

    /// <summary>
    /// Performs data management file import to a table built from the name of the channel and optional suffix.
    /// </summary>
    /// <param name="dataProject">The data management project to be run with input file</param>
    /// <param name="sourceFileDictionary">A mapping of internal file names to their full path</param>
    /// <param name="error">The error that occurred during import</param>
    /// <param name="extendedParameters">Parameters that need to added to pass into the JSON for importing</param>
    protected void ExecuteDataManagementFileImport(DatabaseAdapterObjects databaseObjects, FileOutputWriter outputWriter, string dataProject, Dictionary<string, string> sourceFileDictionary, Dictionary<string, string> extendedParameters, out Exception? error)
    {
        // Capacity is only the builder's starting size; longer names still grow normally.
        StringBuilder builder = new(Capacity);
        // Builds the import table name from a fixed prefix, the channel label with spaces removed,
        // and the suffix with spaces turned into underscores. For example, label "My Channel" with
        // suffix "Opens Daily" gives "RPIDMMyChannelOpens_Daily".
        builder.Append("RPIDM");
        builder.Append(ChannelLabel.Replace(" ", string.Empty));
        if (!string.IsNullOrEmpty(DataManagementImportTableSuffix))
        {
            builder.Append(DataManagementImportTableSuffix.Replace(" ", "_"));
        }
        var tableName = builder.ToString();

        // The table goes in the query generator's write schema; illegal characters are stripped by
        // the final overload.
        ExecuteDataManagementFileImport(databaseObjects, outputWriter, dataProject, tableName, databaseObjects.QueryGenerator.WriteSchema, sourceFileDictionary, extendedParameters, out error);
    }

    private const int Capacity = 128;

    /// <summary>
    /// Performs data management file import for the data passed in
    /// </summary>
    /// <exception cref="InteractionsException"></exception>
    /// <exception cref="FileNotFoundException"></exception>
    /// <exception cref="IOException"></exception>
    /// <exception cref="Exception"></exception>
    protected void ExecuteDataManagementFileImport(DatabaseAdapterObjects databaseObjects, FileOutputWriter outputWriter, string dataProject, string tableName, string schema, Dictionary<string, string> sourceFileDictionary, Dictionary<string, string> extendedParameters, out Exception? error)
    {
        // Cleared first so callers can treat a null error as success. Every exception raised
        // below, including the documented ones, is caught and returned through this parameter
        // instead of being thrown.
        error = null;
        try
        {
            // Illegal characters are removed silently here. ValidationIssues separately reports a
            // suffix containing them, so a saved channel can still import under a sanitized name.
            if (QueryGeneratorHelper.HasIllegalCharacters(tableName))
            {
                tableName = QueryGeneratorHelper.RemoveIllegalCharacters(tableName);
            }
            // An unsupported channel yields an InteractionsException in error. A disabled import
            // or an empty file set returns quietly with a null error.
            if (!IsDataManagementFileImportSupported)
            {
                throw InteractionsException.DataManagementFileImportIsNotSupportedByThisEmailChannel();
            }

            if (!DataManagementImportFileEnabled || sourceFileDictionary == null || sourceFileDictionary.Count == 0)
            {
                return;
            }

            // Files are grouped per channel type and channel: label without spaces, then channel
            // name with spaces as underscores, under the fixed DataManagement Exports path.
            string channelName = this.Name.Replace(" ", "_");
            string uploadDirName = Path.Combine(ChannelLabel.Replace(" ", string.Empty), channelName);

            string uploadConfigPath = @"PelneRex\DataManagement\Exports\";

            List<string> configKeys = new()
            {
                "DataManagementUploadDirectory",
                "DataManagementDataConnection"
            };

            // Both keys are read from operations configuration. A missing or non-string value
            // falls back to AppData for the directory or omits the dataconnection parameter.
            var connectionConfigValues = ConfigurationHelper.GetValues(databaseObjects.DatabaseMapping.OperationsConnectionString, configKeys);

            FTPLocation? rootFTP = null;
            // An FTP location is used only when one is configured and the lookup finds it;
            // otherwise files are staged on the local or configured file system.
            if (DataManagementImportFileEnabled && DataManagementFtpLocation != null)
            {
                var objects = new StorageDataContext(databaseObjects.DatabaseMapping.OperationsConnectionString).GetObjectCollection(typeof(FTPLocations)) as FTPLocations;
                if (objects != null)
                {
                    rootFTP = objects.GetObject(DataManagementFtpLocation.ID);
                }
            }

            string destinationBasePath = string.Empty;

            if (rootFTP != null)
            {
                // SFTP paths use forward slashes, so the Windows-style config path is converted.
                destinationBasePath = (uploadConfigPath + uploadDirName).Replace(@"\", "/");

                // Be sure to create Suppression uploads directory on the FTP server if it doesn't already exist
                var credit = rootFTP.GetCreatSFTPDirectoryCommand(destinationBasePath, true);
                // The directory-create command must succeed before any upload; its error is
                // rethrown and so ends up in error.
                RequestCommand(credit, out Exception creditEx);
                if (creditEx != null)
                {
                    throw creditEx;
                }
            }
            else
            {

                // Output the file to a directory that Operations can import
                if (connectionConfigValues.ContainsKey("DataManagementUploadDirectory") && connectionConfigValues["DataManagementUploadDirectory"] is string && ((string)connectionConfigValues["DataManagementUploadDirectory"]).Length > 0)
                {
                    // A configured upload directory takes precedence over the user's AppData
                    // folder.
                    destinationBasePath = Path.Combine((string)connectionConfigValues["DataManagementUploadDirectory"], Path.Combine(uploadConfigPath, uploadDirName));
                }
                else
                {
                    destinationBasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Path.Combine(uploadConfigPath, uploadDirName));
                }

                // Validate that the file path we're creating doesn't contain any invalid path characters
                if (destinationBasePath.IndexOfAny(Path.GetInvalidPathChars()) != -1)
                {
                    throw new IOException(string.Format("Upload directory path '{0}' is not valid", destinationBasePath));
                }
                // Created on demand so the first import for a channel does not fail on a missing
                // folder.
                if (!Directory.Exists(destinationBasePath))
                {
                    Directory.CreateDirectory(destinationBasePath);
                }
            }

            // Move each file in the dictionary to a 'sendpi' export directory with the necessary filename
            Dictionary<string, string> replacementDictionary = new();
            // Each entry maps a project parameter name to a local source file. A missing file
            // stops the whole import, and files already staged in earlier iterations are left in
            // place.
            foreach (var kv in sourceFileDictionary)
            {
                var sourceFile = new FileInfo(kv.Value);
                if (!sourceFile.Exists)
                {
                    throw new FileNotFoundException(string.Format("Data Management file import has failed. File with name '{0}' is no longer available", sourceFile.Name));
                }

                // Operations imports all files from the server directory at once, no need to include the Email name, offer execution ID or Audience execution ID in the filename uploaded
                string importFileName = $"EmailResults-{DateTime.Now.ToString("MMMddyyyyHHmmss").ToUpper()}-{this.ID.ToString()[..8].ToUpper()}-{Guid.NewGuid().ToString()[..8].ToUpper()}{sourceFile.Extension}";

                // The SFTP branch uploads under the source file's own name. The generated
                // EmailResults name (timestamp, first eight characters of the channel ID, then
                // eight characters of a new GUID) is used only by the local copy below, where the
                // random part keeps files from the same second apart.
                if (rootFTP != null)
                {
                    var sendpifile = rootFTP.GetSendToSFTPCommand(outputWriter, sourceFile.Name, destinationBasePath, kv.Value, false, true);
                    RequestCommand(sendpifile, out Exception sendException);
                    if (sendException != null)
                    {
                        throw sendException;
                    }
                    // The parameter value is the remote path with the FTP location's root folder
                    // added, so the remote project can resolve the file.
                    replacementDictionary.Add(kv.Key, rootFTP.AddRootFolder(destinationBasePath + "/" + sourceFile.Name));
                }
                else
                {
                    var destinationFilePath = Path.Combine(destinationBasePath, importFileName);
                    replacementDictionary.Add(kv.Key, destinationFilePath);
                    // Overwrite is enabled, so an existing file with the same generated name is
                    // replaced rather than causing an error.
                    System.IO.File.Copy(sourceFile.FullName, destinationFilePath, true);
                }
            }

            // Request Operations performs the import through a DM project
            var dmCommand = DataManagementCommandHelper.GetDMRunCommand(databaseObjects.DatabaseMapping.OperationsConnectionString);
            // Path with dm extension
            dmCommand.ProjectPath = dataProject;
            // The project runs remotely against the staged files, with paths recorded in
            // replacementDictionary rather than the original source paths.
            dmCommand.Location = Location.Remote;

            if (connectionConfigValues.ContainsKey("DataManagementDataConnection") && connectionConfigValues["DataManagementDataConnection"] is string)
            {
                dmCommand.ProjectParameters.Add("dataconnection", (string)connectionConfigValues["DataManagementDataConnection"]);
            }
            // Project parameters collection
            dmCommand.ProjectParameters.Add("schema", schema);
            // Parameters are added in this order: data connection, schema and table name, then
            // file parameters, then extended parameters.
            dmCommand.ProjectParameters.Add("tablename", tableName);

            // Add File names
            foreach (var kv in replacementDictionary)
            {
                // Each source key becomes a project parameter whose value is the staged path, so
                // the project refers to files by these keys.
                dmCommand.ProjectParameters.Add(kv.Key, kv.Value);
            }

            // Add all extended parameters to run the data management file import
            if (extendedParameters != null && extendedParameters.Any())
            {
                // Extended parameters are optional; a null or empty dictionary adds nothing.
                foreach (var kv in extendedParameters)
                {
                    dmCommand.ProjectParameters.Add(kv.Key, kv.Value);
                }
            }

            // A failed run is rethrown and then captured in error. Files already staged remain
            // where they were placed.
            RequestCommand(dmCommand, out Exception dmEx);
            if (dmEx != null)
            {
                throw dmEx;
            }
        }
        catch (Exception e)
        {
            // Swallowed into the out parameter; callers must inspect error to learn of any
            // failure.
            error = e;
        }
    }

    public override bool RequiresDatabaseObjects
    {
        get { return true; }
    }

    /// <summary>
    /// Returns true for Email as they will be able to accept a Seed List as a Test Planner
    /// </summary>
    public override bool SupportsSeeds
    {
        get { return true; }
    }

    /// <summary>
    /// Returns true for Email as they support Dynamic content
    /// </summary>
    public override bool SupportsDynamicContent
    {
        get { return true; }
    }

    public override string DeliveryMethod
    {
        get { return "Email"; }
    }

    /// <summary>
    /// Returns true as an Email will need to have associated template
    /// </summary>
    public override bool RequiresTemplate
    {
        get { return true; }
    }

    public override bool IsFileExportRequired
    {
        get { return true; }
    }

    public override bool RequiresSelectAttributes
    {
        get { return true; }
    }

    /// <summary>
    /// Returns true as will be able to test fulfillment activities
    /// </summary>
    public override bool SupportsTestFulfillment
    {
        get { return true; }
    }

    /// <summary>
    /// The recipient email attribute serves as the contact key for this channel.
    /// </summary>
    public override IAttribute? ContactKey
    {
        get { return EmailAddressField; }
    }

    /// <summary>
    /// Is URLRewriteWithHashtag Supported
    /// </summary>
    public override bool IsUrlRewriteWithHashtagSupported => true;

    public override bool IsDefaultOfferPurposeSupported => true;

    /// <summary>
    /// Defaults to false, so AddRuntimeValidationForActivity flags email offers set to
    /// UseChannelDefault even though GetEffectiveOfferPurpose can resolve that value.
    /// </summary>
    public virtual bool IsUseChannelDefaultPurposeSupported => false;

    /// <summary>
    /// Indicates whether the channel requires a default data transfer offer setting in order to be used.
    /// </summary>
    public override bool RequiresDefaultDataTransferOffer => true;

    /// <summary>
    /// Maps four fixed reporting metric IDs onto channel states named Opened, Click Through, Bounce
    /// and Unsubscribed. The first metric set pointing at a state adds that state to metrics and is
    /// rewritten to the state's ID and name; sets found once the state is already present are
    /// removed from reportingMetrics.
    /// </summary>
    public override void GetFulfillmentMetricsForReportingMetrics(List<ReportMetric> reportingMetrics, ref List<IFulfillmentMetric> metrics)
    {
        // Returns immediately when the list is empty or every reporting metric is already a
        // fulfilment metric.
        if (!reportingMetrics.Where(mtc => !mtc.IsFulfilmentMetric).Any())
        {
            return;
        }

        // States are fetched once and shared by all four lookups below.
        var allState = GetCombinedMetricsAndStates(false).GetAllStates();
        // ToList snapshots the matches so reportingMetrics can be changed inside the loops without
        // breaking enumeration.
        var mtcs = reportingMetrics.Where(mtc => mtc.ID == new Guid("b4a02a0e-fae3-4ba3-ba9c-6b4a0ce3fcf3")).ToList();
        if (mtcs.Any())
        {
            // State names are compared ignoring case. If no state matches, the reporting metrics
            // keep their original IDs and nothing is added.
            var executedState = allState.Where(ste => ste.Name.Equals("Opened", StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
            if (executedState != null)
            {
                // A state is added only once. For example, if Opened is already in metrics, the
                // reporting metrics with this ID are removed instead of being rewritten.
                if (!metrics.Where(allSt => allSt.ID == executedState.ID).Any())
                {
                    metrics.Add(executedState);
                    foreach (var mtc in mtcs)
                    {
                        mtc.ID = executedState.ID;
                        mtc.Name = executedState.Name;
                        mtc.IsFulfilmentMetric = true;
                    }
                }
                else
                {
                    foreach (var mtc in mtcs)
                    {
                        reportingMetrics.Remove(mtc);
                    }
                }
            }
        }

        // Lookups use the original IDs, so metrics rewritten by the block above are not matched
        // again here.
        mtcs = reportingMetrics.Where(mtc => mtc.ID == new Guid("c068b971-9f31-4a94-86c2-4953e873e552")).ToList();
        if (mtcs.Any())
        {
            var executedState = allState.Where(ste => ste.Name.Equals("Click Through", StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
            if (executedState != null)
            {
                if (!metrics.Where(allSt => allSt.ID == executedState.ID).Any())
                {
                    metrics.Add(executedState);
                    foreach (var mtc in mtcs)
                    {
                        mtc.ID = executedState.ID;
                        mtc.Name = executedState.Name;
                        mtc.IsFulfilmentMetric = true;
                    }
                }
                else
                {
                    foreach (var mtc in mtcs)
                    {
                        reportingMetrics.Remove(mtc);
                    }
                }
            }
        }

        // Same mapping as above, for the Bounce state.
        mtcs = reportingMetrics.Where(mtc => mtc.ID == new Guid("3b6a7fca-c2b7-4707-aee0-ff9825524fab")).ToList();
        if (mtcs.Any())
        {
            var executedState = allState.Where(ste => ste.Name.Equals("Bounce", StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
            if (executedState != null)
            {
                if (!metrics.Where(allSt => allSt.ID == executedState.ID).Any())
                {
                    metrics.Add(executedState);
                    foreach (var mtc in mtcs)
                    {
                        mtc.ID = executedState.ID;
                        mtc.Name = executedState.Name;
                        mtc.IsFulfilmentMetric = true;
                    }
                }
                else
                {
                    foreach (var mtc in mtcs)
                    {
                        reportingMetrics.Remove(mtc);
                    }
                }
            }
        }

        // Same mapping as above, for the Unsubscribed state.
        mtcs = reportingMetrics.Where(mtc => mtc.ID == new Guid("792f7280-56f5-4ca6-b0dc-04c4f3d9eeb6")).ToList();
        if (mtcs.Any())
        {
            var executedState = allState.Where(ste => ste.Name.Equals("Unsubscribed", StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
            if (executedState != null)
            {
                if (!metrics.Where(allSt => allSt.ID == executedState.ID).Any())
                {
                    metrics.Add(executedState);
                    foreach (var mtc in mtcs)
                    {
                        mtc.ID = executedState.ID;
                        mtc.Name = executedState.Name;
                        mtc.IsFulfilmentMetric = true;
                    }
                }
                else
                {
                    foreach (var mtc in mtcs)
                    {
                        reportingMetrics.Remove(mtc);
                    }
                }
            }
        }
    }

    protected override void SetDefaultReportingMetrics(List<ReportMetric> metrics)
    {
        base.SetDefaultReportingMetrics(metrics);

        // Unlike the state lookups above, this name match is case-sensitive, and only the first
        // metric named Opened becomes a default.
        var openMetric = metrics.Where(metric => metric.Name == "Opened").FirstOrDefault();
        if (openMetric != null)
        {
            openMetric.IsDefault = true;
        }
    }

    /// <summary>
    /// Returns IsAutoSuppressionRequired, with one exception: when marketing-only suppression is on
    /// and the offer is an EmailTemplate whose effective purpose is Operational, it returns false.
    /// Non-email templates follow the channel setting unchanged.
    /// </summary>
    public override bool IsAutoSuppressionEnabledForOffer(IOfferTemplate offer)
    {
        if (IsAutoSuppressionRequired && IsAutoSuppressMarketingOnly)
        {
            var email = offer as EmailTemplate;
            if (email != null)
            {
                var purpose = GetEffectiveOfferPurpose(email);
                // For example, a template set to UseChannelDefault on a channel whose default is
                // Operational resolves to Operational here, so it is exempt.
                if (purpose == MessageType.Operational)
                {
                    return false;
                }
            }
        }
        return IsAutoSuppressionRequired;
    }

    /// <summary>
    /// A null template or one set to UseChannelDefault yields the channel's DefaultOfferPurpose;
    /// any other value is returned as set on the template.
    /// </summary>
    public MessageType GetEffectiveOfferPurpose(EmailTemplate? template)
    {
        if (template == null)
        {
            return DefaultOfferPurpose;
        }
        else
        {
            return template.EmailMessageType switch
            {
                MessageType.UseChannelDefault => DefaultOfferPurpose,
                _ => template.EmailMessageType,
            };
        }
    }

    public override List<string> ValidationIssues
    {
        get
        {
            // Adds channel-level checks to whatever the base class reports.
            var issues = base.ValidationIssues;
            if (_emailAddressField != null)
            {
                // Only one issue is reported per field: a non-string field is not also checked for
                // its database source.
                if (_emailAddressField.DataType != ColumnDataType.String)
                {
                    issues.Add(ValidationIssue.TheRecipientEmailFieldShouldContainStringValues());
                }
                else if (_emailAddressField is not AttributeColumn &&
                         (_emailAddressField is not AttributeParameter || ((AttributeParameter)_emailAddressField).DocumentAttributeID == null))
                {
                    // Reached when the field is neither a column attribute nor a parameter
                    // attribute that carries a DocumentAttributeID.
                    issues.Add(ValidationIssue.TheRecipientEmailFieldShouldBeSetToAnAttributeBasedOnADatabaseField());
                }
            }
            // Checked only when the import is supported and enabled, matching the cases where the
            // suffix is actually used in a table name.
            if (IsDataManagementFileImportSupported &&
                DataManagementImportFileEnabled &&
                !string.IsNullOrEmpty(DataManagementImportTableSuffix) &&
                QueryGeneratorHelper.HasIllegalCharacters(DataManagementImportTableSuffix))
            {
                issues.Add(ValidationIssue.TheImportTableSuffixContainsIllegalCharacters());
            }

            // Validation of BCC Email Addresses. BCC may be empty
            if (IsBCCSupported && !string.IsNullOrWhiteSpace(BCCEmail))
            {
                // Blank entries, such as the empty one after a trailing semicolon, are skipped by
                // the validity check below.
                string[] split = BCCEmail.Split(';');
                foreach (string email in split)
                {
                    // A single entry can raise only one issue: an invalid address is not also
                    // checked for length.
                    if (!string.IsNullOrWhiteSpace(email) && !ContentHelper.IsEmailAddressValid(email))
                    {
                        issues.Add(ValidationIssue.TheBCCEmailAddressIsInvalid(email));
                    }
                    else if (email.Length > 100)
                    {
                        issues.Add(ValidationIssue.TheBCCEmailAddressIsGreaterThan100Characters(email));
                    }
                }
            }

            return issues;
        }
    }


    /// <summary>
    /// Applies only to offer and message list activities; other activity types get no email checks
    /// here.
    /// </summary>
    protected override void AddRuntimeValidationForActivity(List<string> issues, IInteractionActivity activity, IOfferTemplate template)
    {
        if (activity is OfferActivity || activity is MessageListActivity)
        {
            EmailTemplate? email = template as EmailTemplate;
            // Offers set to UseChannelDefault are flagged unless a derived channel overrides
            // IsUseChannelDefaultPurposeSupported to return true.
            if (email != null && email.EmailMessageType == MessageType.UseChannelDefault && !IsUseChannelDefaultPurposeSupported)
            {
                issues.Add(ValidationIssue.ThisChannelDoesNotSupportADefaultOfferPurpose());
            }

            // A missing channel address field is acceptable when the template supplies
            // ContactKeyOverride. That early return also skips the smart asset check below.
            if (_emailAddressField == null)
            {
                if (template != null && template.ContactKeyOverride != null)
                {
                    return;
                }
                issues.Add(ValidationIssue.NoEmailAddressHasBeenConfiguredForThisChannelOrOffer());
            }

            try
            {
                if (template is EmailTemplate)
                {
                    IAudience? parentDataflow = activity.ParentDataflowTemplate;

                    List<DynamicContent>? dynamicContents = (template as EmailTemplate)?.GetEmbeddedObjects<DynamicContent>();
                    if(dynamicContents != null)
                    {
                        foreach (var dynamicContent in dynamicContents)
                        {
                            if (!(dynamicContent.IsOutboundRealtimeActivated))
                            {
                                // Only rule-mode content that is not realtime-activated, under a
                                // DataflowTemplate parent, is checked. Rules that are not
                                // IDatabaseRule give null for the comparison and are not flagged.
                                if (parentDataflow != null &&
                                parentDataflow is DataflowTemplate && dynamicContent.ContentSelectionMode == DynamicContentMode.Rule &&
                                dynamicContent.ContentList.Where(i => i.Rule != null && (i.Rule as Resonance.SelectionRules.IDatabaseRule)?.IsSQLRule == false).Any())
                                {
                                    issues.Add("The smart asset '" + dynamicContent.Name + "' references a NoSQL selection rule");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are logged and swallowed, so issues added earlier are still
                // returned.
                LoggerHelper.HandleException(ex);
            }
        }
    }

    /// <summary>
    /// Runs after the base template checks and adds one issue for each email feature the channel
    /// cannot deliver. Templates that are not email templates are returned with only the base
    /// issues.
    /// </summary>
    protected override List<string> PerformRuntimeTemplateValidation(IOfferTemplate template, ChannelExecution channelExecution)
    {
        List<string> issues = base.PerformRuntimeTemplateValidation(template, channelExecution);
        if (template is EmailTemplate)
        {
            EmailTemplate? email = template as EmailTemplate;
            // Image assets are rejected only when all three hosting routes are unavailable:
            // channel hosting, an external folder, and built-in hosting.
            if (!IsImageHostingSupported && ExternalFolder == null && !UseBuiltInImageHosting)
            {
                if (email!.GetEmbeddedImageContent(new List<DynamicContentInstanceAttribute>(), true, false).Any())
                {
                    issues.Add(ValidationIssue.ChannelMustBeConfiguredWithAnExternalContentProviderInOrderToUseImageAssetsWithinTheEmailContent());
                }
            }
            if (!IsForwardToAFriendSupported && email!.GetEmbeddedObjects<ForwardToFriendInsert>().Any())
            {
                issues.Add(ValidationIssue.ForwardToFriendButtonsAreNotSupportedByTheSelectedEmailChannel());
            }
            // Sharing checks are layered: with no content sharing, every share button is flagged;
            // with content sharing but no region sharing, only buttons that share part of the
            // content are flagged.
            if (!IsSharingEmailContentSupported)
            {
                if (email!.GetEmbeddedObjects<IContentInsert>().Where(btn => btn.IsShareContentButton).Any())
                {
                    issues.Add(ValidationIssue.ShareContentButtonsAreNotSupportedByTheSelectedEmailChannel());
                }
            }
            else if (!IsSharingEmailRegionsSupported)
            {
                if (email!.GetEmbeddedObjects<IContentInsert>().Where(btn => btn.IsShareContentButton && !btn.IsEntireContentShared).Any())
                {
                    issues.Add(ValidationIssue.SharingCellContentIsNotSupportedByTheSelectedEmailChannelOnlyTheEntireEmailContentMayBeShared());
                }
            }

            if (!IsDynamicSenderAddressSupported && email!.UseDynamicSenderDetails)
            {
                issues.Add(ValidationIssue.DynamicSenderDetailsAreNotSupportedByTheSelectedEmailChannel());
            }

            if (!IsReplyToAddressSupported && !string.IsNullOrWhiteSpace(email!.ReplyToAddress))
            {
                issues.Add("The selected email channel does not support the setting of the reply to address at the offer");
            }

            if (!IsDynamicReplyToNameSupported && email!.ReplyToNameAttribute != null)
            {
                issues.Add("The selected email channel does not support the setting of reply to name personalization at the offer");
            }
            // Both single modes are rejected when unsupported, so such channels accept only
            // multipart content.
            if (!IsSingleModeFormatSupported && email!.ContentMode == MultiPartMode.HTMLOnly)
            {
                issues.Add(ValidationIssue.HTMLOnlyEmailsAreNotSupportedByTheSelectedEmailChannel());
            }
            else if (!IsSingleModeFormatSupported && email!.ContentMode == MultiPartMode.TextOnly)
            {
                issues.Add(ValidationIssue.TextOnlyEmailsAreNotSupportedByTheSelectedEmailChannel());
            }

            // IF not supported but overridden BCC and filled then BCC is used. This error only occurs if no BCC in the channel and the BCC at message level is required
            if (!IsBCCSupported && email!.IsBCCOverridden && !string.IsNullOrWhiteSpace(email!.BCCEmailOverride))
            {
                // Also reported when the channel lacks BCC support but the override is set, even
                // though the comment above describes the override as taking effect.
                issues.Add(ValidationIssue.BCCIsNotSupportedByTheSelectedEmailChannel());
            }

        }
        // An empty list means the template passed every check.
        return issues;
    }

    /// <summary>
    /// Accepts the send definition when at least one address passes IsEmailAddressValid. Null
    /// entries are skipped, and an empty list fails with a message.
    /// </summary>
    public override bool ValidateListenerSendDefinition(TestSendDefinition sendDefinition, IOfferTemplate template, out string message)
    {
        try
        {
            bool foundAddress = false;
            foreach (var address in sendDefinition.SendAddresses)
            {
                if (address != null && IsEmailAddressValid(address))
                {
                    foundAddress = true;
                    break;
                }
            }

            // The message is set on both outcomes, empty on success, so the out parameter is
            // always assigned.
            if (!foundAddress)
            {
                message = "No valid email address supplied";
                return false;
            }

            message = "";
            return true;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }


    public override string SuppressionTableConfigName
    {
        get { return "EmailUnsubscribersTable"; }
    }


    /// <summary>
    /// A new list is built on every access, so callers may change it without affecting other
    /// callers.
    /// </summary>
    public override List<ContactColumn> UnsubscribersTableColumns
    {
        get
        {
            // The key column takes its name from SuppressionTableKey and holds up to 100
            // characters. It is followed by an unsubscribe timestamp and a method column of up to
            // 30 characters.
            return new List<ContactColumn>()
			{
				new()
				{
					ColumnName = SuppressionTableKey,
					Datatype = ColumnDataType.String,
					Length = 100
				},
				new()
				{
					ColumnName = "DateUnsubscribed",
					Datatype = ColumnDataType.DateTime,
					Length = 0
				},
				new()
				{
					ColumnName = "UnsubscribedMethod",
					Datatype = ColumnDataType.String,
					Length = 30
				}
			};
        }
    }


    /// <summary>
    /// Also used as the key column name in UnsubscribersTableColumns, so both stay in step.
    /// </summary>
    public override string SuppressionTableKey
    {
        get { return "EmailAddress"; }
    }
}
