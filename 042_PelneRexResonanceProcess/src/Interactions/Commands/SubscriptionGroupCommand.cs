/*
 * Runs one subscription-group step of a workflow. It rebuilds or creates its broadcast state,
 * loads the subscription group from the operations database, finds the channel among the session's
 * channels, and asks that channel to start a subscription-group instance, which it then activates.
 * GetInitialState builds the state when the plan starts, copying the test flag, association
 * instance ID and user name from a WorkflowPlanState. Every response hands that state back. Any
 * failure inside Execute is logged and turned into a Suspended response, or Failed when
 * TerminateOnError is set, instead of escaping to the caller.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Process.Reporting;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using System.Security.Principal;

namespace PelneRex.Resonance.Process.Interactions.Commands
{
    public class SubscriptionGroupCommand : CommandObjectBase
    {
        private Guid _interactionID;
        private Guid _channelID;
        private Guid _subscriptionGroupID;
        private bool _terminateOnError;

        /// <summary>
        /// Serialized under the short key "iID". The setter raises a change notification only when
        /// the value actually changes, as the other three properties below do.
        /// </summary>
        [SerializorProperty("iID")]
        public Guid InteractionID
        {
            get
            {
                return _interactionID;
            }

            set
            {
                if (_interactionID == value)
                {
                    return;
                }

                _interactionID = value;

                RaisePropertyChanged(nameof(InteractionID));
            }
        }

        /// <summary>
        /// Execute looks this ID up in the session's Channels collection. A value matching no
        /// channel makes Execute log the error and respond Suspended or Failed.
        /// </summary>
        [SerializorProperty("chID")]
        public Guid ChannelID
        {
            get
            {
                return _channelID;
            }

            set
            {
                if (_channelID == value)
                {
                    return;
                }

                _channelID = value;

                RaisePropertyChanged(nameof(ChannelID));
            }
        }

        /// <summary>
        /// Used twice: to load the group from the operations database and to tell the channel which
        /// group to start.
        /// </summary>
        [SerializorProperty("subGrpID")]
        public Guid SubscriptionGroupID
        {
            get
            {
                return _subscriptionGroupID;
            }

            set
            {
                if (_subscriptionGroupID == value)
                {
                    return;
                }

                _subscriptionGroupID = value;

                RaisePropertyChanged(nameof(SubscriptionGroupID));
            }
        }

        /// <summary>
        /// When true, any error caught in Execute yields Failed instead of Suspended; see
        /// SuspendedResponse.
        /// </summary>
        [SerializorProperty("tOE")]
        public bool TerminateOnError
        {
            get
            {
                return _terminateOnError;
            }

            set
            {
                if (_terminateOnError == value)
                {
                    return;
                }

                _terminateOnError = value;

                RaisePropertyChanged(nameof(TerminateOnError));
            }
        }

        public override bool SupportsCancellation
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Resume is reported as supported, and Execute rebuilds its state from args.ExecutionState
        /// whenever one is supplied.
        /// </summary>
        public override bool SupportsResume
        {
            get
            {
                return true;
            }
        }

        public override bool SupportsTerminationHousekeeping
        {
            get
            {
                return false;
            }
        }

        public override string TypeName => "Subscription Group";

        public override CommandResponse Execute(ExecutionArguments args)
        {
            BroadcastCommandState state = null;
            try
            {
                // A null ExecutionState, or one that deserializes to null, falls through to a
                // fresh BroadcastCommandState, so the rest of the method has a state to work with.
                if (args.ExecutionState != null)
                {
                    state = Deserializor.Deserialize<BroadcastCommandState>(args.ExecutionState);
                }

                if (state == null)
                {
                    state = new BroadcastCommandState();
                }

                ConnectionStrings ConnStrings = args.Session.ConnectionStrings;

                string OperationsConnection = ConnStrings.OperationDatabase;

                // Test runs stop here with Complete, before any database, channel or activation
                // work is done.
                if (state.IsTest)
                {
                    return new CommandResponse()
                    {
                        CommandState = state,
                        IsAborted = false,
                        IsResetRequired = false,
                        ResponseStatus = ExecutionStatus.Complete,
                    };
                }

                var context = new StorageDataContext(OperationsConnection);
                // The loaded object is cast to ISubscriptionGroup. Its Name goes to the channel,
                // and the whole object goes to ActivateSubscriptionGroup.
                var subscriptionGroup = (ISubscriptionGroup)context.GetSerializationObject(SubscriptionGroupID, true, null, false, null);

                var channel = (IChannelSubscription)((Channels.Channels)args.Session.GetSessionObjects().GetSerializationCollection(typeof(Channels.Channels))).GetObject(ChannelID);

                // This throw lands in the outer catch, so a missing channel ends as a logged
                // Suspended or Failed response rather than an exception.
                if (channel == null)
                {
                    throw InteractionsException.ChannelNotFound(this.ChannelID);
                }
                try
                {
                    // The channel receives the connection strings, the group ID and name, this
                    // command's ActivityID and Name, the association instance ID and user name
                    // from the state, the interaction ID and the client ID.
                    var result = channel.InialiseSubscipriptionGroupInstance(
                                ConnStrings,
                                SubscriptionGroupID,
                                subscriptionGroup.Name,
                                ActivityID,
                                Name,
                                state.WorkflowAssociationInstanceID,
                                InteractionID,
                                state.UserName,
                                args.ClientID.Value);
                    // A null result skips activation but still reports Complete.
                    if (result != null)
                    {
                        // The activation's command requests go on to the executing service.
                        result.OnCommandRequest += (source, e) => RequestCommand(e);
                        // The handler is attached before activation, so requests raised during
                        // ActivateSubscriptionGroup are already forwarded.
                        result.ActivateSubscriptionGroup(subscriptionGroup);
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged here with its message and rethrown, so the outer catch
                    // logs it a second time and builds the suspended response.
                    LoggerHelper.Log(string.Format("Error broadcasting, {0}", ex.Message), TraceEventType.Error, "Business Error");
                    throw;
                }
                return new CommandResponse()
                {
                    CommandState = state,
                    IsAborted = false,
                    IsResetRequired = false,
                    ResponseStatus = ExecutionStatus.Complete,
                };
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
            // Reached only after an exception. The state is still returned, and it is null if
            // deserialization itself failed.
            return new CommandResponse()
            {
                CommandState = state,
                IsAborted = false,
                IsResetRequired = false,
                ResponseStatus = SuspendedResponse
            };
        }

        /// <summary>
        /// Example: with TerminateOnError false, a failed broadcast leaves the step Suspended; with
        /// it true, the same failure marks the step Failed.
        /// </summary>
        private ExecutionStatus SuspendedResponse
        {
            get
            {
                if (_terminateOnError)
                {
                    return ExecutionStatus.Failed;
                }
                return ExecutionStatus.Suspended;
            }
        }

        /// <summary>
        /// Only a WorkflowPlanState contributes values. A null or any other plan state gives a new
        /// BroadcastCommandState with nothing copied.
        /// </summary>
        public override ISerializor GetInitialState(ISerializor customPlanState)
        {
            BroadcastCommandState state = new BroadcastCommandState();

            if (customPlanState is WorkflowPlanState)
            {
                state.IsTest = (customPlanState as WorkflowPlanState).IsTest;
                state.WorkflowAssociationInstanceID = (customPlanState as WorkflowPlanState).WorkflowAssociationInstanceID;
                state.UserName = (customPlanState as WorkflowPlanState).UserName;
            }
            return state;
        }

        /// <summary>
        /// Finalize and Initialize do no work, and Initialize always reports success.
        /// </summary>
        public override void Finalize(Guid executionServiceID, Guid commandInstanceID, ConnectionStrings connectionStrings, ExecutionRequest requestAction, ExecutionStatus status, Exception failureException)
        {
        }

        public override bool Initialize(ConnectionStrings connectionStrings, List<ConfigSetting> clusterConfigSettings, Guid commandInstanceID, ExecutionRequest requestAction)
        {
            return true;
        }

    }
}
