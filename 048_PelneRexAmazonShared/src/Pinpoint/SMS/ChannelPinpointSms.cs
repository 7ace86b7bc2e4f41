/*
 * Defines the SMS channel that sends through AWS End User Messaging and reports on what it sent.
 * Its settings are serialized properties that raise change notifications, and ValidationIssues
 * checks them. It extends the base fulfillment model with Sent and Undelivered as initial metrics
 * and with one following state per SMS event outcome. In a synchronisation task,
 * ValidateChannelOnSynchTask creates the send lookup table once per task element. SynchroniseData
 * then imports send-level reporting and, when an event folder is set, the SMS events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Amazon.Shared.Pinpoint.Api;
using PelneRex.Plugins.Enums;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;

namespace PelneRex.Amazon.Shared.Pinpoint.SMS
{
    /// <summary>
    /// The Amazon Pinpoint (AWS End User Messaging) SMS channel: its AWS credentials, region and
    /// service address, the Pinpoint application, the segment import role, the S3 folder of its
    /// export files and the S3 folder its SMS events are streamed to. Synchronisation reads the
    /// campaigns' activity (send-level reporting) and imports the SMS events as fulfillment states.
    /// </summary>
    public class ChannelPinpointSms : ChannelSMSBase, IChannelAmazonPinpointEvent, IChannelConnection
    {
        /// <summary>
        /// The fulfillment states the SMS events are imported as (PinpointHelper.ImportSmsTrackingData),
        /// with the fixed IDs their stored results are matched by.
        /// </summary>
        private static readonly (string Name, string ID, eFulfillmentStateType Type)[] EventStates =
        {
            ("InvalidPhoneNumbers", "F2ED2FB1-92A6-48CA-AC58-F843C06E0462", eFulfillmentStateType.NegativeEndState),
            ("Invalid", "52BDFB30-EBC3-4488-8CB5-E7447A30D4BD", eFulfillmentStateType.NegativeEndState),
            ("Delivered", "4F5EB12B-2075-4F4E-8BED-C94E6ACFBC49", eFulfillmentStateType.PositiveEndState),
            ("Pending", "90643A6E-DFAF-4FA4-BE79-64620C8FD27D", eFulfillmentStateType.TransitionalState),
            ("Unreachable", "BDF9C3C2-E6EF-452D-B84B-824B9877B6DB", eFulfillmentStateType.NegativeEndState),
            ("Unknown", "F24F4771-A0C1-4B0A-9736-15810AFC9217", eFulfillmentStateType.NegativeEndState),
            ("Blocked", "BF825FD2-AD4B-424A-AB94-DD0A92468CCE", eFulfillmentStateType.NegativeEndState),
            ("CarrierUnreachable", "F94432D2-19DF-4AF3-AA92-6D001AA2CB6C", eFulfillmentStateType.NegativeEndState),
            ("SPAM", "37581E5A-7F83-445A-9186-307CC933D0B9", eFulfillmentStateType.NegativeEndState),
            ("InvalidMessage", "E38FE26E-615F-4D2C-8DDA-5383EF1F1E04", eFulfillmentStateType.NegativeEndState),
            ("CarrierBlocked", "7146CBF9-44C4-4B48-8FBF-96580C1E48DF", eFulfillmentStateType.NegativeEndState),
            ("TTLExpired", "29728C6D-7802-4BEF-B1FF-E4C0C21C42C5", eFulfillmentStateType.NegativeEndState),
            ("MaxPriceExceeded", "A4EE055B-6E5E-443F-9D5D-A4A8070AA1CB", eFulfillmentStateType.NegativeEndState),
            ("NoQuotaLeftOnAccount", "2DC310DC-37C9-474B-AEED-A95A8C058497", eFulfillmentStateType.NegativeEndState),
            ("NoOriginationIdentityAvailableToSend", "8CE3AE1A-1D15-4CEA-B51F-22DF401697CB", eFulfillmentStateType.NegativeEndState),
            ("DestinationCountryNotSupported", "90FFFE1A-1433-47BE-89BF-43FB1B9B982D", eFulfillmentStateType.NegativeEndState),
            ("AccountInSandbox", "74D57D61-9521-4D57-A571-3959BAD9693F", eFulfillmentStateType.NegativeEndState),
            ("RateExceeded", "AD9CDF88-F316-4F2A-AAF6-87A4EA3C6350", eFulfillmentStateType.NegativeEndState),
            ("InvalidOriginationIdentity", "ECD33EC7-B55E-4A11-B0F1-05BC02975250", eFulfillmentStateType.NegativeEndState),
            ("OriginationIdentityDoesNotExist", "3AE756AE-FC82-4D7E-B90B-8720CC8F7712", eFulfillmentStateType.NegativeEndState),
            ("InvalidDLTParameters", "5C054FDB-538D-4DB3-A482-3520FCE4221F", eFulfillmentStateType.NegativeEndState),
            ("InvalidParameters", "C2741BCA-0943-48F5-8AE3-68CEB5121823", eFulfillmentStateType.NegativeEndState),
            ("AccessDenied", "24EA05C9-1AD9-4308-AA9E-347249170236", eFulfillmentStateType.NegativeEndState),
            ("InvalidKeyword", "58302138-9DCB-49A2-A18C-86F43345F31F", eFulfillmentStateType.NegativeEndState),
            ("InvalidSenderID", "3A3A6C0C-F6AB-47B9-8B1B-92D5142F17D8", eFulfillmentStateType.NegativeEndState),
            ("InvalidPoolID", "AC75BF3F-B726-4BB8-83AD-9CF85F2E8852", eFulfillmentStateType.NegativeEndState),
            ("SenderIdNotSupportedForDestination", "AD5D8F24-15C1-48B6-97CC-3ECC826A206E", eFulfillmentStateType.NegativeEndState),
            ("Unsubscribed", "5E209C99-BC7B-4A09-98D0-9948E7003D5B", eFulfillmentStateType.NegativeEndState),
        };

        /// <summary>
        /// These are the backing fields of the serialized settings. Each public setter compares
        /// first and calls RaisePropertyChanged only on a real change, so assigning the same value
        /// again is silent.
        /// </summary>
        private string _accessKey;
        private PasswordEncryptor _secretKey;
        private AwsRegionEndpoint _region;
        private string _serviceUrl;
        private PinpointApplicationInfo _pinpointApplication;
        private string _segmentRoleArn;
        private ContentManagementFolderSerializor _amazonS3BucketFolder;
        private string _amazonS3BucketFolderId;
        private ContentManagementFolderSerializor _amazonS3EventBucketFolder;
        private string _amazonS3EventBucketFolderId;

        [SerializorProperty("aK")]
        public string AccessKey
        {
            get { return _accessKey; }
            set { if (_accessKey != value) { _accessKey = value; RaisePropertyChanged(nameof(AccessKey)); } }
        }

        [SerializorProperty("sKPe", Order = 1)]
        public PasswordEncryptor SecretKey
        {
            // The first read creates an empty PasswordEncryptor whose parent is this channel, so
            // SecretKey is never null when read. ValidationIssues relies on this when it reads
            // EncryptedPassword without a null check.
            get { return _secretKey ??= new PasswordEncryptor { Parent = this }; }
            // Assigning null clears the field, but the next read replaces it with a fresh, empty
            // encryptor.
            set { if (_secretKey != value) { _secretKey = value; RaisePropertyChanged(nameof(SecretKey)); } }
        }

        [SerializorProperty("rEp")]
        public AwsRegionEndpoint Region
        {
            get { return _region; }
            set { if (_region != value) { _region = value; RaisePropertyChanged(nameof(Region)); } }
        }

        [SerializorProperty("sU")]
        public string ServiceURL
        {
            get { return _serviceUrl; }
            set { if (_serviceUrl != value) { _serviceUrl = value; RaisePropertyChanged(nameof(ServiceURL)); } }
        }

        /// <summary>
        /// This can be null, and validation treats a null application the same as a blank
        /// ApplicationId.
        /// </summary>
        [SerializorProperty("pA")]
        public PinpointApplicationInfo PinpointApplication
        {
            get { return _pinpointApplication; }
            set { if (_pinpointApplication != value) { _pinpointApplication = value; RaisePropertyChanged(nameof(PinpointApplication)); } }
        }

        [SerializorProperty("sRA")]
        public string SegmentRoleArn
        {
            get { return _segmentRoleArn; }
            set { if (_segmentRoleArn != value) { _segmentRoleArn = value; RaisePropertyChanged(nameof(SegmentRoleArn)); } }
        }

        [SerializorProperty("s3F")]
        public ContentManagementFolderSerializor AmazonS3BucketFolder
        {
            get { return _amazonS3BucketFolder; }
            set { if (_amazonS3BucketFolder != value) { _amazonS3BucketFolder = value; RaisePropertyChanged(nameof(AmazonS3BucketFolder)); } }
        }

        [SerializorProperty("s3FId")]
        public string AmazonS3BucketFolderId
        {
            get { return _amazonS3BucketFolderId; }
            set { if (_amazonS3BucketFolderId != value) { _amazonS3BucketFolderId = value; RaisePropertyChanged(nameof(AmazonS3BucketFolderId)); } }
        }

        /// <summary>
        /// This property has no SerializorProperty attribute, unlike the folder settings around it.
        /// </summary>
        public ContentManagementConnectorRoot AmazonS3BucketRootFolder { get; set; }

        /// <summary>
        /// The event folder and its ID are separate settings. SynchroniseData imports SMS events
        /// only when the ID is not blank and the folder object is present.
        /// </summary>
        [SerializorProperty("s3EF")]
        public ContentManagementFolderSerializor AmazonS3EventBucketFolder
        {
            get { return _amazonS3EventBucketFolder; }
            set { if (_amazonS3EventBucketFolder != value) { _amazonS3EventBucketFolder = value; RaisePropertyChanged(nameof(AmazonS3EventBucketFolder)); } }
        }

        [SerializorProperty("s3EFId")]
        public string AmazonS3EventBucketFolderId
        {
            get { return _amazonS3EventBucketFolderId; }
            set { if (_amazonS3EventBucketFolderId != value) { _amazonS3EventBucketFolderId = value; RaisePropertyChanged(nameof(AmazonS3EventBucketFolderId)); } }
        }

        public ContentManagementConnectorRoot AmazonS3EventBucketRootFolder { get; set; }

        /// <summary>
        /// Whether the channel sends through a Pinpoint application that must be chosen.
        /// </summary>
        protected virtual bool RequiresPinpointApplication => true;

        public override string ChannelLabel => "AWS End User Messaging";

        public override bool IsExternalServiceSupported => true;

        public override bool IsConnectivityTestSupported => true;

        /// <summary>
        /// Each call builds a new tester bound to this channel.
        /// </summary>
        public override IConnectivityTester GetConnectivityTester() => new ConnectivityTesterPinpoint(this);

        /// <summary>
        /// Each call returns a new action instance.
        /// </summary>
        public override IActionInstance GetActionInstance() => new ActionInstancePinpointSms();

        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
            // Every EventStates entry becomes a following state of the targeted state, with the
            // event name used as both Name and DBFieldName. Delivered is the only positive end
            // state, Pending the only transitional one, and all the others are negative end
            // states.
            foreach (var state in EventStates)
            {
                // IDs are parsed from fixed strings on every build, so a given event always gets
                // the same ID.
                targetedState.FollowingStates.Add(new ChannelFulfillmentState
                {
                    Name = state.Name,
                    DBFieldName = state.Name,
                    StateType = state.Type,
                    ID = new Guid(state.ID)
                });
            }
        }

        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            // The base flow is built first, and Sent and Undelivered are then appended to its
            // initial states, each with a fixed ID.
            var flow = base.BuildChannelFulfillmentMetrics();
            flow.InitialStates.Add(new FulfillmentMetric { Name = "Sent", Channel = this, ID = new Guid("54B19C23-5E7E-46B0-8F6F-9048C36D6638") });
            flow.InitialStates.Add(new FulfillmentMetric { Name = "Undelivered", Channel = this, ID = new Guid("B8805E08-6C9A-4A2F-963F-315BD17A78ED") });
            return flow;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // This channel's checks are appended to the list that base.ValidationIssues
                // returns. The base issues come first, then the access key, secret, application
                // and role checks.
                var issues = base.ValidationIssues;
                if (string.IsNullOrWhiteSpace(AccessKey))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideAccountAccessKey());
                }

                // Only the encrypted form is checked; the secret is not decrypted for validation.
                if (string.IsNullOrWhiteSpace(SecretKey.EncryptedPassword))
                {
                    issues.Add(PluginValidationIssue.ProvideSecretKey());
                }

                // The null-conditional read makes a missing application count as a missing ID. A
                // subclass that returns false from RequiresPinpointApplication skips both this
                // check and the role check.
                if (RequiresPinpointApplication && string.IsNullOrWhiteSpace(PinpointApplication?.ApplicationId))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideAwsEndUserMessagingApplication());
                }

                if (RequiresPinpointApplication && string.IsNullOrWhiteSpace(SegmentRoleArn))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideSegmentRoleArn());
                }

                return issues;
            }
        }

        /// <summary>
        /// Creates the campaign send lookup table once per task details element.
        /// </summary>
        public override bool ValidateChannelOnSynchTask(XElement elemDetails, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects)
        {
            // The valCheck child marks an element as done. The first call with an element creates
            // the table, adds the marker and returns true; any later call with that element
            // returns false. A null element also returns false.
            if (elemDetails == null || elemDetails.Element("valCheck") != null)
            {
                return false;
            }

            // The table is created before the marker is added, so if creation throws, the element
            // stays unmarked and the next call tries again.
            databaseObjects.CreateSendLookupTable();
            elemDetails.Add(new XElement("valCheck"));
            return true;
        }

        public override bool SupportsDataSynchronisation => true;

        /// <summary>
        /// Reads the campaigns' send counts, then imports the SMS events from the event folder
        /// when one is chosen.
        /// </summary>
        public override void SynchroniseData(InteractionWorkflowDataContext dataContext, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects,
            List<ChannelExecution> activeFulfillmentActivities, string suppressionTable, XElement taskDetails)
        {
            try
            {
                // A single argument set carries the context, the database objects, the operations
                // connection string and the suppression settings to both imports.
                var args = new SendLevelReportingArgs
                {
                    DataContext = dataContext,
                    ActiveFulfillmentActivities = activeFulfillmentActivities,
                    ElementConfig = taskDetails,
                    DatabaseObjects = databaseObjects,
                    OpsConnectionString = connectionStrings.OperationDatabase,
                    SuppressionTable = suppressionTable,
                    SuppressionTableKey = SuppressionTableKey
                };

                // Send-level reporting always runs first, and the event import runs only if it
                // returns without throwing.
                this.ImportSendLevelReportingData(args);

                // Both the event folder ID and the folder object must be set; an ID without a
                // folder object skips the event import.
                if (!string.IsNullOrWhiteSpace(AmazonS3EventBucketFolderId) && AmazonS3EventBucketFolder != null)
                {
                    // The campaign executions are collected into an array before the event import
                    // starts.
                    this.ImportSmsTrackingData(args, this.GetCampaignExecutions(args).ToArray());
                }
            }
            catch (Exception ex)
            {
                // The failure is logged and then rethrown, so the caller still gets the original
                // exception and its stack trace.
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
    }
}
