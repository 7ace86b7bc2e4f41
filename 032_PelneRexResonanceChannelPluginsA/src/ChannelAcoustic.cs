/*
 * Defines the channel plugin that sends email through a remote service and imports its tracking
 * results back into the workflow database. Configuration is held in change-notifying properties:
 * credentials, service addresses, an export FTP reference and optional XML file archiving, with
 * ValidationIssues checking them before use. AddChannelSpecificStates and
 * BuildChannelFulfillmentMetrics describe the tree of delivery outcomes that tracking data is
 * mapped onto. SynchroniseData is the scheduled entry point: it imports per-contact tracking
 * events and then send-level reporting. The tracking import goes either through a bulk
 * data-management file import or through AcousticHelper, depending on
 * DataManagementImportFileEnabled.
 */
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Acoustic;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic
{
    using Shared = PelneRex.Plugins.Globalization.Shared;

    /// <summary>
    /// A channel for Acoustic
    /// </summary>
    public sealed class ChannelAcoustic : ChannelEmailBase, IAcousticChannel
    {
        #region ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelAcoustic"/> class.
        /// </summary>
        public ChannelAcoustic() : base()
        {
            // Defaults set here pass through the property setters, so each one raises a change
            // notification while the object is being built.
            RemoveDefaultTextFooter = false;
            WebServiceAddress = "https://api1.silverpop.com/XMLAPI";
            HostServerURL = "http://sdm3.rm04.net";
            RequestTimeout = 60;
            // The upload folder starts as the shared inbound path constant declared further down,
            // so a new channel has a usable value without any configuration.
            OutboundUploadFolder = RemoteTransactUploadDirectory;

        }


        #endregion

        #region Specific channel details

        private string _clientId;
        [SerializorProperty("cID")]
        public string ClientID
        {
            get
            {
                return _clientId;
            }
            set
            {
                // Returning early on an equal value keeps a property-changed event from firing
                // when nothing changed; every setter in this class follows the same pattern.
                if (_clientId == value)
                {
                    return;
                }
                _clientId = value;
                RaisePropertyChanged(nameof(ClientID));
            }
        }

        /// <summary>
        /// Holds the client secret inside an encryptor object rather than as a plain string;
        /// ValidationIssues reads its encrypted form to test presence and its decrypted form to
        /// test length.
        /// </summary>
        private PasswordEncryptor _clientSecret;
        [SerializorProperty("clS")]
        public PasswordEncryptor ClientSecret
        {
            get
            {
                // Created on first read and attached to this channel, so callers never get null;
                // after null is assigned, the next read creates a fresh empty encryptor.
                return _clientSecret ??= new PasswordEncryptor { Parent = this };
            }
            set
            {
                if (_clientSecret == value)
                {
                    return;
                }
                // The old encryptor is detached before the new one is attached, so at most one
                // encryptor at a time points back to this channel through Parent.
                if (_clientSecret != null)
                {
                    _clientSecret.Parent = null;
                }
                _clientSecret = value;
                if (_clientSecret != null)
                {
                    _clientSecret.Parent = this;
                }

                RaisePropertyChanged(nameof(ClientSecret));
            }
        }

        /// <summary>
        /// The refresh token follows the same lazy-create and parent-ownership rules as
        /// ClientSecret, and ValidationIssues limits its decrypted length to 256 characters.
        /// </summary>
        private PasswordEncryptor _refreshToken;
        [SerializorProperty("rTkn")]
        public PasswordEncryptor RefreshToken
        {
            get
            {
                return _refreshToken ??= new PasswordEncryptor { Parent = this };
            }
            set
            {
                if (_refreshToken == value)
                {
                    return;
                }
                if (_refreshToken != null)
                {
                    _refreshToken.Parent = null;
                }
                _refreshToken = value;
                if (_refreshToken != null)
                {
                    _refreshToken.Parent = this;
                }

                RaisePropertyChanged(nameof(RefreshToken));
            }
        }

        private string _loginName;
        [SerializorProperty("lN")]
        public string LoginName
        {
            get
            {
                return _loginName;
            }
            set
            {
                if (_loginName == value)
                {
                    return;
                }
                _loginName = value;
                RaisePropertyChanged(nameof(LoginName));
            }
        }

        private PasswordEncryptor _loginPassword;
        // This property should never be serialized, because it's obsolete the moment it's deserialized.
        // It's only here to provide backwards compatibility during deserialization.
        [SerializorProperty("lP", Order = 2, IsEncryptionRequired = true)]
        public string LoginPasswordLegacyUpgrade
        {
            get
            {
# pragma warning disable CS9216
                return null;
# pragma warning restore CS9216
            }
            set
            {
                // A null value from stored data is ignored, so an absent legacy field leaves
                // LoginPassword untouched.
                if (value == null)
                {
                    return;
                }
                // The legacy clear-text value is copied into LoginPassword, which creates the
                // encryptor on first use if needed.
                LoginPassword.ClearTextPassword = value;
                // Clears the encryption-required flag on the copied password; the upgraded value
                // then lives only in LoginPassword, since this property's getter always returns
                // null.
                LoginPassword.IsEncryptionRequired = false;
            }
        }
        // This is the shiny new property that serializes into an encrypted block.
        [SerializorProperty("pwdL", Order = 1)]
        public PasswordEncryptor LoginPassword
        {
            get
            {
                // Same lazy creation and Parent handling as the other encryptor-backed properties.
                return _loginPassword ??= new PasswordEncryptor { Parent = this };
            }
            set
            {
                if (_loginPassword == value)
                {
                    return;
                }
                if (_loginPassword != null)
                {
                    _loginPassword.Parent = null;
                }
                _loginPassword = value;
                if (_loginPassword != null)
                {
                    _loginPassword.Parent = this;
                }

                RaisePropertyChanged(nameof(LoginPassword));
            }
        }

        private string _webServiceAddress;
        [SerializorProperty("wSA")]
        public string WebServiceAddress
        {
            get
            {
                return _webServiceAddress;
            }
            set
            {
                if (_webServiceAddress == value)
                {
                    return;
                }
                _webServiceAddress = value;
                RaisePropertyChanged(nameof(WebServiceAddress));
            }
        }

        private string _hostServerURL;
        [SerializorProperty("hSU")]
        public string HostServerURL
        {
            get
            {
                return _hostServerURL;
            }
            set
            {
                if (_hostServerURL == value)
                {
                    return;
                }
                _hostServerURL = value;
                RaisePropertyChanged(nameof(HostServerURL));
            }
        }

        public const string RemoteTransactTempDirectory = "transact/temp";
        public const string RemoteTransactUploadDirectory = "transact/inbound";

        /// <summary>
        /// Persisted identifier of the export FTP location; ValidationIssues reports a missing
        /// value, and ExportFtpLocation holds the matching object.
        /// </summary>
        private Guid? _exportFtpLocationId;
        [SerializorProperty("cFi")]
        public Guid? ExportFtpLocationId
        {
            get
            {
                return _exportFtpLocationId;
            }
            set
            {
                if (_exportFtpLocationId == value)
                {
                    return;
                }
                _exportFtpLocationId = value;
                RaisePropertyChanged(nameof(ExportFtpLocationId));
            }
        }

        private FTPLocation? _exportFtpLocation;
        /// <summary>
        /// Carries no SerializorProperty attribute, unlike ExportFtpLocationId, and raises its
        /// change notification through the three-argument RaisePropertyChanged overload.
        /// </summary>
        public FTPLocation? ExportFtpLocation
        {
            get
            {
                return _exportFtpLocation;
            }
            set
            {
                if (_exportFtpLocation == value)
                {
                    return;
                }
                _exportFtpLocation = value;
                RaisePropertyChanged(this, "ExportFtpLocation", false);
            }
        }

        /// <summary>
        /// Starts at 1000, which lies inside the 10 to 5000 range that ValidationIssues enforces.
        /// </summary>
        private int _maxRecipientsPerMessage = 1000;

        private bool _removeDefaultTextFooter;
        [SerializorProperty("aDTF")]
        public bool RemoveDefaultTextFooter
        {
            get
            {
                return _removeDefaultTextFooter;
            }
            set
            {
                if (_removeDefaultTextFooter == value)
                {
                    return;
                }
                _removeDefaultTextFooter = value;
                RaisePropertyChanged(nameof(RemoveDefaultTextFooter));
            }
        }

        private string _sessionEncoding;
        [SerializorProperty("sE")]
        public string SessionEncoding
        {
            get
            {
                return _sessionEncoding;
            }
            set
            {
                if (_sessionEncoding == value)
                {
                    return;
                }
                _sessionEncoding = value;
                RaisePropertyChanged(nameof(SessionEncoding));
            }
        }

        private string _groupId;
        [SerializorProperty("gId")]
        public string GroupId
        {
            get
            {
                return _groupId;
            }
            set
            {
                if (_groupId == value)
                {
                    return;
                }
                _groupId = value;
                RaisePropertyChanged(nameof(GroupId));
            }
        }

        private string? _optOutURL;
        [SerializorProperty("ouU")]
        public string? OptOutURL
        {
            get
            {
                return _optOutURL;
            }
            set
            {
                if (_optOutURL == value)
                {
                    return;
                }
                _optOutURL = value;
                RaisePropertyChanged(nameof(OptOutURL));
            }
        }

        /// <summary>
        /// The only configuration setter that rejects a value: zero is ignored, while any other
        /// number is stored and left to ValidationIssues to range-check.
        /// </summary>
        [SerializorProperty("mRP")]
        public int MaxRecipientsPerMessage
        {
            get
            {
                return _maxRecipientsPerMessage;
            }
            set
            {
                if (_maxRecipientsPerMessage == value)
                {
                    return;
                }
                // Example: with the value at 1000, assigning 0 leaves 1000 in place and raises no
                // event; assigning 5 stores 5, which ValidationIssues then reports as outside 10
                // to 5000.
                if (value == 0)
                {
                    return;
                }
                this._maxRecipientsPerMessage = value;
                RaisePropertyChanged(nameof(MaxRecipientsPerMessage));
            }
        }

        /// <summary>
        /// When true, ValidationIssues also requires XmlFileExternalFolder to be set.
        /// </summary>
        private bool _saveXMLFiles;
        [SerializorProperty("sXF")]
        public bool SaveXMLFiles
        {
            get { return _saveXMLFiles; }
            set
            {
                if (_saveXMLFiles == value)
                {
                    return;
                }
                _saveXMLFiles = value;
                RaisePropertyChanged(nameof(SaveXMLFiles));
            }
        }

        private string _outboundUploadFolder;
        [SerializorProperty("oUf")]
        public string OutboundUploadFolder
        {
            get
            {
                return _outboundUploadFolder;
            }
            set
            {
                if (_outboundUploadFolder == value)
                {
                    return;
                }
                _outboundUploadFolder = value;
                RaisePropertyChanged(nameof(OutboundUploadFolder));
            }
        }

        /// <summary>
        /// The root folder and the formatted folder name further down carry no SerializorProperty
        /// attribute; the folder object and its Id below are the attributed values.
        /// </summary>
        private ContentManagementConnectorRoot? _xmlFileExternalRootFolder;
        public ContentManagementConnectorRoot? XmlFileExternalRootFolder
        {
            get
            {
                return _xmlFileExternalRootFolder;
            }
            set
            {
                if (_xmlFileExternalRootFolder == value)
                {
                    return;
                }
                _xmlFileExternalRootFolder = value;
                RaisePropertyChanged(this, "XmlFileExternalRootFolder", false);
            }
        }

        /// <summary>
        /// This is the value ValidationIssues checks for presence when SaveXMLFiles is on.
        /// </summary>
        private ContentManagementFolderSerializor? _xmlFileExternalFolder;
        [SerializorProperty("xFef")]
        public ContentManagementFolderSerializor? XmlFileExternalFolder
        {
            get
            {
                return _xmlFileExternalFolder;
            }
            set
            {
                if (_xmlFileExternalFolder == value)
                {
                    return;
                }
                _xmlFileExternalFolder = value;
                RaisePropertyChanged("XmlFileExternalFolder");
            }
        }

        private string? _xmlFileExternalFolderId;
        [SerializorProperty("xFeI")]
        public string? XmlFileExternalFolderId
        {
            get
            {
                return _xmlFileExternalFolderId;
            }
            set
            {
                if (_xmlFileExternalFolderId == value)
                {
                    return;
                }
                _xmlFileExternalFolderId = value;
                RaisePropertyChanged("XmlFileExternalFolderId");
            }
        }

        private string? _xmlFileExternalFolderFormattedName;
        public string? XmlFileExternalFolderFormattedName
        {
            get
            {
                return _xmlFileExternalFolderFormattedName;
            }
            set
            {
                if (_xmlFileExternalFolderFormattedName == value)
                {
                    return;
                }
                _xmlFileExternalFolderFormattedName = value;
                RaisePropertyChanged(this, "XmlFileExternalFolderFormattedName", false);
            }
        }

        #endregion

        #region ChannelEmailBase implementation

        /// <summary>
        /// Each capability override below returns a constant, so this channel's feature set is
        /// fixed by its type and can't be changed through configuration.
        /// </summary>
        public override bool IsImageHostingSupported => false;

        public override bool IsDynamicSenderAddressSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsDeliverySchedulingSupported => false;

        public override bool IsSharingEmailContentSupported
        {
            get { return false; }
        }

        public override bool IsForwardToAFriendSupported => false;

        public override bool IsUseChannelDefaultPurposeSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsDataManagementFileImportSupported => true;

        public override bool IsWebAdaptorSupported => true;

        public override bool IsResubscribeSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsEnableTraceSupported
        {
            get { return true; }
        }

        public override bool IsRequestTimeoutSupported => true;


        /// <summary>
        /// Builds on the base list and appends one message per failed rule; rules are checked
        /// independently, so one call can report several problems.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var result = base.ValidationIssues;
                // Each credential gets at most one message: a missing value is reported, and only
                // a present one is length-checked, so ClientID over 100 characters fails while
                // exactly 100 passes.
                if (string.IsNullOrEmpty(this.ClientID))
                {
                    result.Add(PluginValidationIssue.PleaseProvideClientID());
                }
                else if (this.ClientID.Length > 100)
                {
                    result.Add(PluginValidationIssue.ClientIDShouldBeNoMoreThan100InLength());
                }
                // Presence is judged by the encrypted text and length by the decrypted text; the
                // getter always supplies an encryptor, so this line can't hit a null property.
                if (string.IsNullOrEmpty(this.ClientSecret.EncryptedPassword))
                {
                    result.Add(PluginValidationIssue.PleaseProvideClientSecret());
                }
                else if (this.ClientSecret.GetDecryptedPassword().Length > 100)
                {
                    result.Add(PluginValidationIssue.ClientSecretShouldBeNoMoreThan100InLength());
                }
                // The refresh token allows up to 256 decrypted characters, against 100 for the
                // client ID and secret.
                if (string.IsNullOrEmpty(this.RefreshToken.EncryptedPassword))
                {
                    result.Add(PluginValidationIssue.PleaseProvideTheRefreshToken());
                }
                else if (this.RefreshToken.GetDecryptedPassword().Length > 256)
                {
                    result.Add(PluginValidationIssue.RefreshTokenShouldBeNoMoreThan256InLength());
                }
                if (string.IsNullOrEmpty(this.WebServiceAddress))
                {
                    result.Add(PluginValidationIssue.PleaseProvideTheAcousticWebServiceAddress());
                }
                if (string.IsNullOrEmpty(this.HostServerURL))
                {
                    result.Add(PluginValidationIssue.PleaseProvideTheAcousticHostServerURL());
                }
                if (this.ExportFtpLocationId == null)
                {
                    result.Add(PluginValidationIssue.PleaseProvideExportFTPLocation());
                }
                if (string.IsNullOrEmpty(this.GroupId))
                {
                    result.Add(PluginValidationIssue.PleaseProvideTheGroupID());
                }
                // An empty opt-out URL is accepted; a non-empty one is checked first for length
                // and, only if at most 1000 characters, for being a well-formed absolute URI, so
                // an overlong URL gets just the length message.
                if (!string.IsNullOrEmpty(this.OptOutURL) && this.OptOutURL.Length > 1000)
                {
                    result.Add(PluginValidationIssue.OptOutURLMustBeNoMoreThan1000Characters());
                }
                else if (!string.IsNullOrEmpty(this.OptOutURL) && !Uri.IsWellFormedUriString(this.OptOutURL, UriKind.Absolute))
                {
                    result.Add(PluginValidationIssue.OptOutURLIsNotWellFormed());
                }
                // Reads the backing field, which can't be zero because the setter rejects it;
                // example: 9 and 5001 fail, while 10 and 5000 pass.
                if (this._maxRecipientsPerMessage is < 10 or > 5000)
                {
                    result.Add(PluginValidationIssue.MaximumRecipientsPerMessageMustBeBetween105000Only());
                }
                // The external folder is required only when XML files are to be saved; otherwise
                // an empty folder is accepted.
                if (this.SaveXMLFiles)
                {
                    if (this.XmlFileExternalFolder == null)
                    {
                        result.Add(PluginValidationIssue.PleaseProvideTheXMLFilesExternalFolder());
                    }
                }
                return result;
            }
        }

        public override bool SupportsSeeds => true;

        public override string ChannelLabel
        {
            get { return Shared.Acoustic; }
        }

        public override string DeliveryMethod
        {
            get { return "Email"; }
        }

        public override bool IsBCCSupported
        {
            get { return true; }
        }

        public override bool RequiresTemplate => true;

        /// <summary>
        /// Contacts are keyed by the email address attribute, which matches the suppression inserts
        /// that copy AddressKey into the EmailAddress column.
        /// </summary>
        public override IAttribute ContactKey
        {
            get { return this.EmailAddressField; }
        }

        public override bool IsReplyToAddressSupported
        {
            get { return true; }
        }

        public override bool IsDynamicReplyToNameSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsDataTransferActivitySupported
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returning true lets a whole batch share one personalized content build instead of one
        /// per contact.
        /// </summary>
        public override bool GenerateSinglePersonalizeContentForBatch
        {
            get
            {
                return true;
            }
        }

        public override bool IsMailMergeFilesGenerationSupported
        {
            get { return true; }
        }

        public override bool IsPersonalizeContentSendQueueSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsRegionLanguageCodeAttributeSupported
        {
            get
            {
                return true;
            }
        }

        public override int Resubscribe(List<string> contactKeys)
        {
            try
            {
                return contactKeys.Count;
            }
            catch (Exception exp)
            {
                PelneRex.Shared.LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns a new action instance on every call, so callers don't share state between
        /// actions.
        /// </summary>
        public override IActionInstance GetActionInstance()
        {
            return new ActionInstanceAcoustic();
        }

        /// <summary>
        /// Adds the channel specific fulfillment states.
        /// </summary>
        /// <param name="targetedState">the targeted state of the fulfillment process flow.</param>
        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
            // Every state uses a fixed literal ID, so each rebuild of the flow gives the same
            // state the same identity; changing an ID gives that state a new identity.
            ChannelFulfillmentState openedState = new ChannelFulfillmentState
            {
                Name = Shared.Opened,
                DBFieldName = "Opened",
                StateType = eFulfillmentStateType.TransitionalState,
                ID = new Guid("bc99ae5f-2b0b-4b5d-8bae-64317d1c4bda")
            };

            ChannelFulfillmentState softBounceState = new ChannelFulfillmentState
            {
                Name = Shared.SoftBounce,
                DBFieldName = "SoftBounced",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("b8be3039-0b6d-4299-ae02-feb18d6f8f19")
            };

            ChannelFulfillmentState hardBounceState = new ChannelFulfillmentState
            {
                Name = Shared.HardBounce,
                DBFieldName = "HardBounced",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("f90fb6d7-85ba-413f-958c-eeaf3e9c6509")
            };

            ClickThroughFulfillmentState clickThroughState = new ClickThroughFulfillmentState
            {
                Name = Shared.ClickThrough,
                DBFieldName = "ClickThrough",
                StateType = eFulfillmentStateType.PositiveEndState,
                ID = new Guid("97f3096d-e906-4df7-a20f-a85f228a16db")
            };

            ChannelFulfillmentState optOutState = new ChannelFulfillmentState
            {
                Name = Shared.OptedOut,
                DBFieldName = "Unsubscribed",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("98d370db-6fc6-47ff-bdc0-03d66a71e75f")
            };

            // Maps onto the same Opened column as openedState but is marked as an exclude state,
            // so the two are told apart by that flag rather than by their column.
            ChannelFulfillmentState notOpenedState = new ChannelFulfillmentState
            {
                Name = Shared.NotOpened,
                DBFieldName = "Opened",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("41e87ee3-fb9a-4598-ba20-6bb244e16bde"),
                IsExcludeState = true
            };

            // Shares the ClickThrough column with clickThroughState and is likewise marked as an
            // exclude state; it hangs under openedState, so it only applies after an open.
            ChannelFulfillmentState openedNotClickedThroughState = new ChannelFulfillmentState
            {
                Name = Shared.OpenedNotClickedThrough,
                DBFieldName = "ClickThrough",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("7307e1e3-f66c-4156-ad82-0b6423d9d6ec"),
                IsExcludeState = true
            };

            ChannelFulfillmentState suppressedState = new ChannelFulfillmentState
            {
                Name = Shared.Suppressed,
                DBFieldName = "Suppressed",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("bb77aaab-e3c2-490f-8cd2-92fd39c1ad35")
            };

            ChannelFulfillmentState replyAbuseState = new ChannelFulfillmentState
            {
                Name = Shared.ReplyAbuse,
                DBFieldName = "ReplyAbuse",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("f79ef48a-da21-45c8-90b7-2a50795d6781")
            };

            ChannelFulfillmentState replyChangeAddressState = new ChannelFulfillmentState
            {
                Name = Shared.ReplyChangeAddress,
                DBFieldName = "ReplyChangeAddress",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("06e575d8-179a-429c-991d-cb4a204ea972")
            };

            ChannelFulfillmentState replyMailBlockState = new ChannelFulfillmentState
            {
                Name = Shared.ReplyMailBlock,
                DBFieldName = "ReplyMailBlock",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("8e3a410f-0dbd-4679-a032-4d3816b02ced")
            };

            ChannelFulfillmentState replyMailRestrictionState = new ChannelFulfillmentState
            {
                Name = Shared.ReplyMailRestriction,
                DBFieldName = "ReplyMailRestriction",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("4b6a93fa-507c-4c43-a7bc-7116ef1f10e0")
            };

            ChannelFulfillmentState replyOtherState = new ChannelFulfillmentState
            {
                Name = Shared.ReplyOther,
                DBFieldName = "ReplyOther",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("ba040c49-7edf-4807-9a83-d0afb84b19e0")
            };

            // Outcomes reachable straight from the targeted state: opened, hard or soft bounce,
            // not opened, or suppressed.
            targetedState.FollowingStates.Add(openedState);
            targetedState.FollowingStates.Add(hardBounceState);
            targetedState.FollowingStates.Add(softBounceState);
            targetedState.FollowingStates.Add(notOpenedState);
            targetedState.FollowingStates.Add(suppressedState);

            // Outcomes reachable only after an open: opt-out, click-through or not, and the five
            // reply categories, giving a two-level tree under the targeted state.
            openedState.FollowingStates.Add(optOutState);
            openedState.FollowingStates.Add(clickThroughState);
            openedState.FollowingStates.Add(openedNotClickedThroughState);
            openedState.FollowingStates.Add(replyAbuseState);
            openedState.FollowingStates.Add(replyChangeAddressState);
            openedState.FollowingStates.Add(replyMailBlockState);
            openedState.FollowingStates.Add(replyMailRestrictionState);
            openedState.FollowingStates.Add(replyOtherState);
        }

        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            // Starts from the base flow and appends this channel's initial metrics, so base
            // metrics are kept and listed first.
            FulfillmentStateFlow fullfillmentStateDetails = base.BuildChannelFulfillmentMetrics();
            // Initial states
            fullfillmentStateDetails.InitialStates.Add(new FulfillmentMetric { Name = Shared.Sent, Channel = this, ID = new Guid("d4dbb730-1876-4985-8c3f-5211a4e6ec12") });
            // Each metric records this channel as its owner and has a fixed ID, as the fulfillment
            // states do.
            fullfillmentStateDetails.InitialStates.Add(new FulfillmentMetric { Name = Shared.InvalidAddresses, Channel = this, ID = new Guid("1c9730e5-7fa7-416f-8c37-e81651c8a5b3") });
            fullfillmentStateDetails.InitialStates.Add(new FulfillmentMetric { Name = Shared.SpecificLinkClicks, Channel = this, ID = new Guid("a239a4d7-0bc9-45c0-acc4-9fcfd32d2fac") });

            return fullfillmentStateDetails;
        }


        #endregion

        #region ISupportsDataSynchronisation

        public override bool SupportsDataSynchronisation
        {
            get
            {
                return true;
            }
        }

        protected override void SetDefaultScheduleDetails()
        {
            // Default synchronisation schedule: unscheduled, reusing the channel's own ID, polling
            // every 600 seconds (ten minutes), with a scheduled time of 01:00 for when scheduling
            // is turned on.
            this._DataSynchronisationSchedule = new TaskScheduleDetails
            {
                ID = base.ID,
                IsScheduled = false,
                PollingIntervalSeconds = 600,
                ScheduledHour = 1,
                ScheduledMinute = 0
            };
        }

        /// <summary>
        /// Synchronises the data.
        /// </summary>
        /// <param name="dataContext">The data context.</param>
        /// <param name="connectionStrings">The connection strings.</param>
        /// <param name="databaseObjects">The database objects.</param>
        /// <param name="activeFulfillmentActivities">The active fulfillment activities.</param>
        public override void SynchroniseData(InteractionWorkflowDataContext dataContext,
            ConnectionStrings connectionStrings, DatabaseMapping.DatabaseAdapterObjects databaseObjects,
            List<ChannelExecution> activeFulfillmentActivities, string suppressionTable, XElement taskDetails)
        {
            // Runs two independent imports in order; a failure in the first is held back so the
            // second still runs.
            try
            {
                // Keeps the tracking-import error until send-level reporting has been attempted,
                // then rethrows it further down.
                Exception? tex = null;
                // import every tracking result
                try
                {
                    // Both conditions must hold for the bulk file path;
                    // IsDataManagementFileImportSupported is always true here, so the choice
                    // depends on DataManagementImportFileEnabled.
                    if (IsDataManagementFileImportSupported && DataManagementImportFileEnabled)
                    {
                        ImportEmailTrackingDataViaDM(connectionStrings, this, taskDetails, activeFulfillmentActivities, databaseObjects, suppressionTable);
                    }
                    else
                    {
                        // Fallback tracking import, given the operation database and the client ID
                        // taken from the database objects.
                        AcousticHelper.ImportEmailTrackingData(this, databaseObjects, suppressionTable, activeFulfillmentActivities,
                            taskDetails, connectionStrings.OperationDatabase, databaseObjects.ClientID);
                    }
                }
                catch (Exception exp)
                {
                    // Storing the error instead of rethrowing lets ImportSendLevelReportingData
                    // below run even when tracking import failed.
                    tex = exp;
                    AcousticHelper.LogErrorMessage(this, "Failed to import Acoustic tracking results");
                    PelneRex.Shared.LoggerHelper.HandleException(exp, "Business Error");
                }

                // get data reporting for every active send performances
                try
                {
                    // Send-level reporting runs for every active fulfillment activity whether or
                    // not the tracking import succeeded.
                    AcousticHelper.ImportSendLevelReportingData(dataContext, this, activeFulfillmentActivities, databaseObjects,
                        connectionStrings.OperationDatabase, taskDetails);
                }
                catch (Exception exp)
                {
                    // A reporting failure is rethrown at once, so in that case any held tracking
                    // error is not rethrown and the reporting error is the one the caller sees.
                    PelneRex.Shared.LoggerHelper.HandleException(exp, "Business Error");
                    throw;
                }
                // Reached only when reporting succeeded; rethrows the earlier tracking failure so
                // the caller still learns of it.
                if (tex != null)
                {
                    throw tex;
                }
            }
            catch (Exception exp)
            {
                // Errors rethrown from the inner blocks are handled again here before leaving, so
                // each failure passes through the exception handler twice.
                PelneRex.Shared.LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Bulk-loads downloaded tracking files into a staging table, moves the events into each
        /// results table's state queue, adds opt-outs and hard bounces to the suppression table,
        /// drops the staging table and stamps the import time. Exceptions are logged and not
        /// rethrown, and local files are always deleted.
        /// </summary>
        private void ImportEmailTrackingDataViaDM(ConnectionStrings connectionString, ChannelAcoustic channel, XElement elemDetails, List<ChannelExecution> activeFulfillmentActivities, DatabaseMapping.DatabaseAdapterObjects databaseObjects, string suppressionTable)
        {
            // Start empty so the finally block has a value to pass even when the helper call fails
            // before filling them.
            string sourceFolder = string.Empty;
            string optoutFilePath = string.Empty;

            try
            {
                // Read before the import so the stamp at the end can update an existing attribute
                // or add a new one.
                var lastEVBEBEXImportDate = elemDetails.Attribute("lastEVBEBEXImportDate");

                // Fills in the local source folder, the opt-out file path and the staging table
                // that the bulk import writes into.
                AcousticHelper.ImportEmailTrackingDataViaDM(this, databaseObjects, connectionString.OperationDatabase, out sourceFolder, out optoutFilePath, out DatabaseTable destinationTable);

                FileInfo? testFile = null;

                // Only the first file in the source folder is used as the bulk import source; a
                // missing or empty folder leaves testFile null, which skips the bulk import.
                if (Directory.Exists(sourceFolder))
                {
                    string[] files = Directory.EnumerateFiles(sourceFolder).ToArray();
                    if (files.Any())
                    {
                        testFile = new FileInfo(files.First());
                    }
                }

                IDatabaseAccess databaseAccess = databaseObjects.DatabaseAccess;
                IQueryGenerator queryGenerator = databaseObjects.QueryGenerator;
                List<string> queries = new List<string>();

                // The opt-out file must also exist for the import to run; if either file is
                // missing, the code goes straight to dropping the staging table.
                FileInfo optoutFile = new FileInfo(optoutFilePath);


                if (testFile != null && testFile.Exists && optoutFile.Exists)
                {
                    // bulk import
                    var importUri = "/PelneRex/Interaction/Import/Channels/Email/Load.Acoustic.EmailActivities";
                    // Named arguments passed to the data-management import: the source file and
                    // the opt-out file, both as full paths.
                    var additionalArguments = new Dictionary<string, string>()
                        {
                            { "source", testFile.FullName },
                            { "optoutfile", optoutFile.FullName }
                        };
                    // Restricts the import to this channel by its ID.
                    var additionalFilters = new Dictionary<string, string>()
                        {
                            { "channelid", channel.ID.ToString()}
                        };

                    var fileOutputWriter = connectionString.GetFileOutputWriter();

                    // Loads the files into the staging table named by destinationTable; failures
                    // come back through the out parameter rather than as a thrown exception.
                    base.ExecuteDataManagementFileImport(databaseObjects, fileOutputWriter, importUri, destinationTable.TableName, destinationTable.Schema, additionalArguments, additionalFilters, out var error);

                    // Turns a returned error into an exception, which skips everything after it,
                    // including the table drop and the date stamp, and lands in the catch below.
                    if (error != null)
                    {
                        throw error;
                    }


                    // missing event name
                    {
                        SelectionRule eventNameIsNull = new SelectionRule("Null EventName",
                                new ResolutionLevel(destinationTable));

                        CriterionAttributeInList criterion = new CriterionAttributeInList(new AttributeColumn(destinationTable.GetColumn("EventName")));
                        criterion.AddConstant("NULL");
                        eventNameIsNull.AddCriterion(criterion);
                        queryGenerator.GetQueryStrings_UpdateColumn(queries, destinationTable, "EventName", new Attribute.AttributeConstant("NULL", ColumnDataType.String), eventNameIsNull);
                        databaseAccess.Execute(queries);

                        // A new list is started so statements already executed aren't sent again
                        // with the per-table batches below.
                        queries = new List<string>();
                    }

                    // import for every set of events
                    foreach (var set in activeFulfillmentActivities.GroupBy(chEx => chEx.ResultsTableName).Select(chExG => chExG.Key).ToList())
                    {
                        string identityIndex = string.Empty;
                        string identityFunc = string.Empty;
                        // Each distinct results table name among the active activities gets one
                        // pass, writing to a queue table named after it; example: "Results42"
                        // gives "Results42_States".
                        var queueDatabaseTable = set + "_States";

                        // This will sort out differences in identity management between SqlServer and other providers
                        if (!queryGenerator.IsIdentityFieldSupported)
                        {
                            // For providers without identity columns, the EventID sequence is set
                            // up first, and the column name and value expression are built to be
                            // spliced into the insert; both end with a comma so they can prefix
                            // the remaining columns.
                            queryGenerator.AddIdentityInitializationQueries(queries, queryGenerator.WriteSchema, queueDatabaseTable, "EventID");
                            identityIndex = $"{queryGenerator.GetDatabaseObjectIndentifier("EventID")}, ";
                            identityFunc = $"{queryGenerator.GetIdentityFunction(queryGenerator.WriteSchema, queueDatabaseTable, "EventID")} ,";
                        }

                        // Create the queue for this set
                        queryGenerator.GetQueryStrings_OfferHistoryStatesImportQueries(
                            queries,
                            set,
                            queueDatabaseTable,
                            destinationTable.TableName,
                            identityIndex,
                            identityFunc,
                            "AddressKey",
                            false,
                            queryGenerator.WriteSchema,
                            "Timestamp");

                        // Finalize Metric tables
                        if (!queryGenerator.IsIdentityFieldSupported)
                        {
                            // Finalization for the manual EventID handling runs only on the same
                            // providers that got the initialization step, and after the import
                            // queries.
                            queryGenerator.AddIdentityFinalizationQueries(queries, queryGenerator.WriteSchema, queueDatabaseTable,
                                "EventID");
                        }

                        // Go.
                        new StateQueueInsertInstance(connectionString.OperationDatabase, databaseAccess, queryGenerator, queueDatabaseTable).ExecuteQueries(queries);

                        // Reset after each table so the next pass doesn't re-run this one's
                        // statements.
                        queries = new List<string>();
                    }

                    // Update Suppresiion list
                    queries.Add($"INSERT INTO {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier(suppressionTable)} ({queryGenerator.GetDatabaseObjectIndentifier("EmailAddress")}, {queryGenerator.GetDatabaseObjectIndentifier("DateUnsubscribed")}, {queryGenerator.GetDatabaseObjectIndentifier("UnsubscribedMethod")}) SELECT DISTINCT {queryGenerator.GetDatabaseObjectIndentifier("AddressKey")}, {queryGenerator.GetQueryString_CurrentTimeStamp()}, 'User Request' FROM {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier(destinationTable.TableName)} a1 WHERE NOT EXISTS (SELECT 1 FROM {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier(suppressionTable)} s1 WHERE a1.{queryGenerator.GetDatabaseObjectIndentifier("AddressKey")}=s1.{queryGenerator.GetDatabaseObjectIndentifier("EmailAddress")}) AND a1.{queryGenerator.GetDatabaseObjectIndentifier("FulfillmentState")} = 'Unsubscribed'");
                    // Both suppression inserts add each address at most once and skip any already
                    // in the suppression table: addresses in the Unsubscribed state are recorded
                    // as 'User Request' and those in HardBounced as 'Hard Bounce'. They stay in
                    // the list and run before the drop added next, while the staging table still
                    // exists.
                    queries.Add($"INSERT INTO {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier(suppressionTable)} ({queryGenerator.GetDatabaseObjectIndentifier("EmailAddress")}, {queryGenerator.GetDatabaseObjectIndentifier("DateUnsubscribed")}, {queryGenerator.GetDatabaseObjectIndentifier("UnsubscribedMethod")}) SELECT DISTINCT {queryGenerator.GetDatabaseObjectIndentifier("AddressKey")}, {queryGenerator.GetQueryString_CurrentTimeStamp()}, 'Hard Bounce' FROM {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier(destinationTable.TableName)} a1 WHERE NOT EXISTS (SELECT 1 FROM {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier(suppressionTable)} s1 WHERE a1.{queryGenerator.GetDatabaseObjectIndentifier("AddressKey")}=s1.{queryGenerator.GetDatabaseObjectIndentifier("EmailAddress")}) AND a1.{queryGenerator.GetDatabaseObjectIndentifier("FulfillmentState")} = 'HardBounced'");
                }

                //make sure it gets dropped anyway
                queryGenerator.GetQueryStrings_DropTable(queries, queryGenerator.WriteSchema, destinationTable.TableName);
                // One call runs the pending suppression inserts, when present, followed by the
                // drop.
                databaseAccess.Execute(queries);

                // The import time is stored on the task details in round-trip ("o") format using
                // local time; it is stamped even when no files were found, but not when an earlier
                // step threw.
                if (lastEVBEBEXImportDate == null)
                {
                    elemDetails.Add(new XAttribute("lastEVBEBEXImportDate", DateTime.Now.ToString("o")));
                }
                else
                {
                    lastEVBEBEXImportDate.SetValue(DateTime.Now.ToString("o"));
                }
            }
            catch (Exception exp)
            {
                // Failures are logged and swallowed, so SynchroniseData doesn't see them as a
                // tracking-import error and its reporting step runs regardless.
                PelneRex.Shared.LoggerHelper.HandleException(exp, "Business Error");
            }
            finally
            {
                // Runs whether or not the import succeeded, removing the downloaded folder and
                // opt-out file using the paths the helper returned.
                AcousticHelper.DeleteLocalDirectories(true, sourceFolder);
                AcousticHelper.DeleteLocalFiles(true, optoutFilePath);
            }
        }

        #endregion

        #region Connectivity Test

        public override bool IsConnectivityTestSupported => true;

        public override IConnectivityTester GetConnectivityTester()
        {
            // Builds a new tester bound to this channel, so each test uses the channel's current
            // settings.
            return new ConnectivityTesterAcoustic(this);
        }

        #endregion
    }
}
