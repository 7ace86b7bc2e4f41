/*
 * Keeps the retired Twilio inbound-SMS subscription channel loadable while making it inert. Its
 * constructor logs a deprecation warning, and IsDisabled reads true no matter what is assigned.
 * Synchronisation, subscription lookups and instance creation return nothing, and validation
 * always includes the deprecation notice. It still carries an account SID and an encrypted
 * authorisation token, plus a legacy property that moves an old clear-text token into that
 * encryptor. It still declares nine fulfilment metrics and one subscriber field.
 */
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using PelneRex.Resonance.DatabaseMapping;

namespace PelneRex.Resonance.Interactions.Channels.Twilio
{
    /// <summary>
    /// Deprecated placeholder for a Twilio inbound-SMS channel. It is kept so that persisted
    /// definitions still load; it is always disabled and performs no work.
    /// </summary>
    public sealed class ChannelTwilioInboundSMS
        : ChannelSubscriptionBase
    {
        public ChannelTwilioInboundSMS()
        {
            // The empty catch swallows any failure from logging, so the warning can never make
            // construction fail.
            try
            {
                LoggerHelper.Log(
                    "ChannelTwilioInboundSMS is deprecated and disabled. " +
                    "Remove references to the Twilio Inbound SMS channel; " +
                    "it will be removed in the next release.",
                    System.Diagnostics.TraceEventType.Warning,
                    "Business Error");
            }
            catch
            {
            }
        }

        private string? _accountSID = null;

        /// <summary>
        /// Serialised under "aSID". ValidationIssues reads the backing field directly and reports
        /// it when it is null, empty or whitespace.
        /// </summary>
        [SerializorProperty("aSID")]
        public string? AccountSID
        {
            get
            {
                return _accountSID;
            }
            set
            {
                if (_accountSID == value)
                {
                    return;
                }

                _accountSID = value;
                RaisePropertyChanged(nameof(AccountSID));
            }
        }

        /// <summary>
        /// The getter always returns null, so this property only carries values inward. A non-null
        /// value is copied as clear text into AuthorizationToken with IsEncryptionRequired cleared,
        /// and a null value is ignored.
        /// </summary>
        [SerializorProperty("authT", Order = 2)]
        public string? AuthorizationTokenLegacyUpgrade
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

                // Reading AuthorizationToken here creates the encryptor first if none exists, so
                // the value always has a non-null target.
                AuthorizationToken.ClearTextPassword = value;
                AuthorizationToken.IsEncryptionRequired = false;
            }
        }

        private PasswordEncryptor? _authorizationToken = null;

        /// <summary>
        /// Created on first read with Parent set to this channel, so the getter never returns null.
        /// Assigning null and then reading again produces a fresh encryptor.
        /// </summary>
        [SerializorProperty("authTPe", Order = 1)]
        public PasswordEncryptor AuthorizationToken
        {
            get
            {
                if (_authorizationToken == null)
                {
                    _authorizationToken = new PasswordEncryptor()
                    {
                        Parent = this
                    };
                }

                return _authorizationToken;
            }
            set
            {
                if (_authorizationToken == value)
                {
                    return;
                }

                // Keeps Parent links consistent by detaching the outgoing token and attaching the
                // incoming one before the change notification is raised.
                if (_authorizationToken != null)
                {
                    _authorizationToken.Parent = null;
                }

                _authorizationToken = value;

                if (_authorizationToken != null)
                {
                    _authorizationToken.Parent = this;
                }

                RaisePropertyChanged(nameof(AuthorizationToken));
            }
        }

        public override bool IsDisabled
        {
            get { return true; }
            set { /* write ignored — placeholder cannot be re-enabled */ }
        }

        /// <summary>
        /// The channel declares that it needs no database objects.
        /// </summary>
        public override bool RequiresDatabaseObjects
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Defines no fulfilment states of its own.
        /// </summary>
        protected override FulfillmentStateFlow BuildChannelFulfillmentStates()
        {
            return new FulfillmentStateFlow();
        }

        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            // Starts from the base flow and appends nine metrics to InitialStates, from Accepted
            // through Received. Each one has a literal ID, so every call produces metrics with the
            // same identifiers.
            FulfillmentStateFlow states = base.BuildChannelFulfillmentMetrics();

            states.InitialStates.Add(new FulfillmentMetric
            {
                Name = Plugins.Globalization.Shared.Accepted,
                Channel = this,
                ID = new System.Guid("b8fcd5ba-d1e6-4ce9-85f9-7d6a3dc5d075")
            });

            states.InitialStates.Add(new FulfillmentMetric
            {
                Name = Plugins.Globalization.Shared.Queued,
                Channel = this,
                ID = new System.Guid("135576df-dfb0-44e0-94b9-79e08d5e9bed")
            });

            states.InitialStates.Add(new FulfillmentMetric
            {
                Name = Plugins.Globalization.Shared.Sending,
                Channel = this,
                ID = new System.Guid("6e97b78e-80dd-4faf-a30e-a671513bb73c")
            });

            states.InitialStates.Add(new FulfillmentMetric
            {
                Name = Plugins.Globalization.Shared.Sent,
                Channel = this,
                ID = new System.Guid("6decc064-9024-42d7-b932-dddf4a604dd5")
            });

            states.InitialStates.Add(new FulfillmentMetric
            {
                Name = Plugins.Globalization.Shared.Failed,
                Channel = this,
                ID = new System.Guid("0a4eb38f-7144-485e-9627-d82c6f4324c3")
            });

            states.InitialStates.Add(new FulfillmentMetric
            {
                Name = Plugins.Globalization.Shared.Delivered,
                Channel = this,
                ID = new System.Guid("6787cfa5-fc74-4d86-b416-a4d5a6579214")
            });

            states.InitialStates.Add(new FulfillmentMetric
            {
                Name = Plugins.Globalization.Shared.Undelivered,
                Channel = this,
                ID = new System.Guid("7778246f-4881-471f-9007-4b5cc363673c")
            });

            states.InitialStates.Add(new FulfillmentMetric
            {
                Name = Plugins.Globalization.Shared.Receiving,
                Channel = this,
                ID = new System.Guid("98518b60-a88d-438d-9600-65bce980e862")
            });

            states.InitialStates.Add(new FulfillmentMetric
            {
                Name = Plugins.Globalization.Shared.Received,
                Channel = this,
                ID = new System.Guid("752890c0-9c65-4bd8-acc9-9e5362c71854")
            });

            return states;
        }

        /// <summary>
        /// A fixed label that differs from the "SMS" delivery method of ChannelTwilio.
        /// </summary>
        public override string DeliveryMethod
        {
            get
            {
                return "Twilio Inbound SMS";
            }
        }

        /// <summary>
        /// No template, connectivity test, web adaptor or external service is supported, which
        /// matches a channel that never runs.
        /// </summary>
        public override bool RequiresTemplate
        {
            get
            {
                return false;
            }
        }

        public override bool IsConnectivityTestSupported
        {
            get
            {
                return false;
            }
        }

        public override bool IsWebAdaptorSupported
        {
            get
            {
                return false;
            }
        }

        public override bool IsExternalServiceSupported
        {
            get
            {
                return false;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Base issues come first, and Twilio checks are appended after them.
                var validationIssues = base.ValidationIssues;

                // Added unconditionally, so this channel's validation list is never empty.
                validationIssues.Add(
                    "The Twilio Inbound SMS channel is deprecated and will be removed in the next release. " +
                    "Remove references to this channel.");

                if (String.IsNullOrWhiteSpace(_accountSID) == true)
                {
                    validationIssues.Add(PluginValidationIssue.NoAccountSIDHasBeenProvided());
                }

                // Going through the AuthorizationToken getter creates an encryptor if one is
                // missing. The check looks only at EncryptedPassword.
                if (String.IsNullOrWhiteSpace(AuthorizationToken.EncryptedPassword) == true)
                {
                    validationIssues.Add(PluginValidationIssue.NoAuthorizationTokenHasBeenProvided());
                }

                return validationIssues;
            }
        }

        public override bool SupportsDataSynchronisation
        {
            get { return false; }
        }

        /// <summary>
        /// Accepts any subscription group, including null, and returns an empty message.
        /// </summary>
        public override bool ValidateSubsciptionGroup(ISubscriptionGroup subscriptionGroup, out string message)
        {
            message = String.Empty;
            return true;
        }

        public override List<Process.Interactions.Channels.SubscriptionGroupSummary> GetActiveSubscriptionGroups()
        {
            // Returns a new empty list on each call.
            return [];
        }

        protected override IChannelSubscriptionInstance? GetNewSubscriptionGroupInstance()
        {
            // No subscription instance is ever created.
            return null;
        }

        protected override List<SubscriberField> ChannelSubscriberFields
        {
            get
            {
                // Builds a new single-element list on every read, so changes a caller makes to it
                // are not kept.
                return new List<PelneRex.Resonance.Process.Interactions.Channels.SubscriberField>
                {
                    new PelneRex.Resonance.Process.Interactions.Channels.SubscriberField {Name = "twilioInboundSMS", DatabaseColumnName = "twilioInboundSMS", DataType = ColumnDataType.Integer, FieldLength = 50}
                };
            }
        }

        /// <summary>
        /// All parameters are ignored.
        /// </summary>
        public override void SynchroniseData(InteractionWorkflowDataContext dataContext, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, string suppressionTable, XElement taskDetails)
        {
            // placeholder receiver: no work performed
        }

        protected override void SetDefaultScheduleDetails()
        {
            // Not scheduled by default. The stored time is 01:00 and the polling interval is 600
            // seconds, ten times the Twilio SMS channel's default.
            _DataSynchronisationSchedule = new TaskScheduleDetails()
            {
                ID = this.ID,
                IsScheduled = false,

                ScheduledHour = 1,
                ScheduledMinute = 0,
                PollingIntervalSeconds = 600
            };
        }

        public override string SubscribersMetricName
        {
            get
            {
                // Fixed strings, independent of any configuration.
                return "Received";
            }
        }

        public override string SubTypeName
        {
            get
            {
                return "Mobile";
            }
        }
    }
}
