/*
 * Links a subscription group to a subscription channel inside an interaction workflow, checks that
 * the pair fits together, and turns it into a SubscriptionGroupCommand for execution. The
 * constructor that receives the available channels picks one whose delivery method matches the
 * group's, and prefers a channel marked as default. The SubscriptionGroup and Channel setters
 * record undo/redo actions, raise change notifications and trigger revalidation. The activity also
 * subscribes to the group's OnSave event, so saving the group revalidates the activity. The owning
 * interaction's ID is cached in a field, which is refreshed when Interaction is set or properties
 * XML is written and read back from the "iID" attribute, so commands can carry it even when no
 * Interaction object is attached.
 */
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Commands;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.Execution;
using PelneRex.Shared;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public class SubscriptionGroupActivity : InteractionActivityBase
    {
        #region Private  members

        /// <summary>
        /// The setter keeps one OnSave handler attached to whichever group is held here and
        /// detaches it from any group it replaces.
        /// </summary>
        private ISubscriptionGroup _SubscriptionGroup;
        private IChannelSubscription _Channel;
        private bool _TerminateOnError;
        /// <summary>
        /// Null until Interaction is assigned or an "iID" attribute is loaded. GetCommandObject
        /// sends Guid.Empty while it is null.
        /// </summary>
        private Guid? _InteractionID;

        #endregion

        #region Constructors

        public SubscriptionGroupActivity()
        {
            _TerminateOnError = false;
        }

        /// <summary>
        /// This constructor is called from the UI where an subscriptiongroup activity is dragged & dropped to 
        /// add to the dataflow. Here the channel also gets saved.
        /// </summary>
        public SubscriptionGroupActivity(Channels.Channels channels, ISubscriptionGroup subscriptionGroup)
        {
            var subscriptionChannels = channels.GetChannels<IChannelSubscription>(false);

            // subscriptionGroup must not be null because its DeliveryMethod is read here.
            // Assigning through the Channel property records an undo action and raises change
            // notifications.
            Channel = subscriptionChannels.Where(channel => channel.IsDefault && channel.DeliveryMethod == subscriptionGroup.DeliveryMethod).FirstOrDefault();

            // No default channel matched, so fall back to the first channel with the same delivery
            // method. If none exists, Channel stays null and validation reports that no channel is
            // configured.
            if (_Channel == null)
            {
                Channel = subscriptionChannels.Where(channel => channel.DeliveryMethod == subscriptionGroup.DeliveryMethod).FirstOrDefault();
            }

            this.SubscriptionGroup = subscriptionGroup;
            _TerminateOnError = false;
        }

        #endregion

        #region Public members
				
        [SerializorProperty("sG", IsDynamic = true)]
        public ISubscriptionGroup SubscriptionGroup
        {
            get { return _SubscriptionGroup; }
            set
            {
                // Assigning the same group again is a no-op, so it adds no undo entry and no
                // second OnSave subscription.
                if (_SubscriptionGroup == value)
                {
                    return;
                }

                // Stop listening to the old subscription group
                if (_SubscriptionGroup != null)
                {
                    // Detach from the old group so its later saves no longer revalidate this
                    // activity.
                    _SubscriptionGroup.OnSave -= _SubscriptionGroup_OnSave;
                }

                // The undo action holds the old and new groups and replays through this setter, so
                // undoing also moves the OnSave subscription back.
                this.AddUndoRedoAction<ISubscriptionGroup>("subscription group", (x) => this.SubscriptionGroup = x, _SubscriptionGroup, value);
                _SubscriptionGroup = value;

                // Start listneing to the subscription group
                if (_SubscriptionGroup != null)
                {
                    _SubscriptionGroup.OnSave += _SubscriptionGroup_OnSave;
                }

                RaisePropertyChanged("SubscriptionGroup");
                this.ValidationStateChanged();
            }
        }
				
        [SerializorProperty("ch", IsUpdatableFromSession = true)]
        public IChannelSubscription Channel
        {
            get
            {
                return _Channel;
            }
            set
            {
                // The same guard as in SubscriptionGroup prevents empty undo entries for repeated
                // assignments.
                if (_Channel == value)
                {
                    return;
                }

                // Undo and redo go through this setter again, so they also raise Channel change
                // notifications and revalidate.
                this.AddUndoRedoAction<IChannelSubscription>("channel", (x) => Channel = x, _Channel, value);
                _Channel = value;

                RaisePropertyChanged("Channel");
                ValidationStateChanged();
            }
        }

        public override string SubTypeName
        {
            get
            {
                return "Subscription Group";
            }
        }

        public override bool IsValidEndActivity
        {
            get { return true; }
        }

        public override bool IsEndActivity
        {
            get { return false; }
        }

        /// <summary>
        /// Any child activity is accepted, with an empty message.
        /// </summary>
        public override bool CanAddActivity(IInteractionActivity activity, out string message)
        {
            message = string.Empty;
            return true;
        }

        public override bool AreChildrenAllowed
        {
            get { return true; }
        }

        #endregion

        #region Serialization implementation

        protected override System.Xml.Linq.XNamespace DefaultNamespace
        {
            get { return InteractionWorkflow.InteractiveLibraryNamespace; }
        }

        protected override string NodeName
        {
            get { return "SubscriptionGroupActivity"; }
        }

        /// <summary>
        /// Builds the broadcast status record for this activity. It is flagged as a channel
        /// subscription group and has no results.
        /// </summary>
        protected override IActivityInfo GetActivityInfo(WorkflowInstanceStatus defaultStatus, int workflowAssociationInstanceID)
        {
            //Determine what the _SubscribersMetric is.
            var subscribersMetricName = "Subscribers";
            // The metric name stays "Subscribers" unless a channel is set. In that case the
            // channel's own SubscribersMetricName replaces it.
            if (Channel != null)
            {
                subscribersMetricName = Channel.SubscribersMetricName;
            }

            return new ActivityInfoBroadcast
            {
                ActivityID = this.ID,
                Status = defaultStatus,
                Name = this.Name,
                WorkflowAssociationInstanceID = workflowAssociationInstanceID,
                IsInteractive = this.IsInteractive,
                HasResults = false,
                Type = this.SubTypeName,
                AssemblyQualifiedName = this.GetType().AssemblyQualifiedName,
                IsChannelSubscriptionGroup = true,
                SubscriberMetricName = subscribersMetricName
            };
        }
        #endregion


        /// <summary>
        /// Saving the referenced group can change whether it is valid, so the activity re-reports
        /// its validation state.
        /// </summary>
        private void _SubscriptionGroup_OnSave(object sender, EventArgs e)
        {
            ValidationStateChanged();
        }
        /// <summary>
        /// Unlike the other properties, changes here record no undo action and do not trigger
        /// revalidation.
        /// </summary>
        [SerializorProperty("tOE")]
        public bool TerminateOnError
        {
            get
            {
                return _TerminateOnError;
            }
            set
            {
                if (_TerminateOnError == value)
                {
                    return;
                }
                _TerminateOnError = value;
                RaisePropertyChanged("TerminateOnError");
            }

        }
        /// <summary>
        /// Copies the activity's identifiers and settings into a new command. A missing group,
        /// channel or interaction ID becomes Guid.Empty rather than raising an error.
        /// </summary>
        public override ICommandObject GetCommandObject()
        {
            try
            {
                var command = new SubscriptionGroupCommand();

                command.ID = this.CommandID;
                command.Name = this.Name;
                command.ActivityID = this.ID;
                command.TerminateOnError = this._TerminateOnError;

                if (this.SubscriptionGroup != null)
                {
                    command.SubscriptionGroupID = SubscriptionGroup.ID;
                }
                else
                {
                    command.SubscriptionGroupID = Guid.Empty;
                }

                if (this.Channel != null)
                {
                    command.ChannelID = Channel.ID;
                }
                else
                {
                    command.ChannelID = Guid.Empty;
                }

                if (_InteractionID.HasValue)
                {
                    command.InteractionID = _InteractionID.Value;
                }
                else
                {
                    command.InteractionID = Guid.Empty;
                }
                return command;
            }
            catch (Exception ex)
            {
                // Logs the exception and then rethrows it with its original stack, so callers
                // still see the failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override IWorkflowContainer Interaction
        {
            get
            {
                return base.Interaction;
            }
            set
            {
                // The cache is refreshed only for a non-null interaction. Setting Interaction to
                // null leaves the previously cached ID in place.
                base.Interaction = value;
                if (Interaction != null)
                {
                    _InteractionID = Interaction.ID;
                }
            }

        }

        protected override XElement PropertiesXML
        {
            get
            {
                var elem = base.PropertiesXML;

                if (this.Interaction != null)
                {
                    // Writing the attribute also re-syncs the cached ID, so a later
                    // GetCommandObject uses the same value that was saved.
                    elem.SetAttributeValue("iID", Interaction.ID.ToString());
                    _InteractionID = Interaction.ID;
                }
                else
                {
                    // might happen when saving as something else when no interaction id was set.
                    if (_InteractionID != null)
                        elem.SetAttributeValue("iID", _InteractionID.ToString());
                }
                return elem;
            }
            set
            {
                // A present but malformed "iID" value makes the Guid constructor throw a
                // FormatException.
                if (value.Attribute("iID") != null)
                {
                    _InteractionID = new Guid(value.Attribute("iID").Value);
                }
                // The attribute is read before the base applies the rest of the element.
                base.PropertiesXML = value;
            }
        }

        #region Validation

        public override List<string> ActivityOnlyValidationIssues
        {
            get
            {
                var issues = base.ActivityOnlyValidationIssues;

                string activityName = Name;
                if (string.IsNullOrEmpty(Name)) { activityName = "Unnamed activity"; }

                //We will allow users to drop subscription activities that are incomplete since it is impossible to 
                // know which subscription group they would like to use before the activity is dropped.

                if (_SubscriptionGroup == null)
                {
                    // A missing group and an invalid group are reported as mutually exclusive
                    // issues.
                    issues.Add(ValidationIssue.NoSubscriptionGroupHasBeenConfiguredWithFormat(activityName));
                }
                else if (!_SubscriptionGroup.IsValid)
                {
                    issues.Add(ValidationIssue.SubscriptionGroupIsInvalidWithFormat(activityName));
                }

                if (_Channel == null)
                {
                    issues.Add(ValidationIssue.NoChannelHasBeenConfigured(activityName));
                }

                // Compatibility is checked only when both the group and the channel are set, so a
                // missing part produces only its own issue.
                if (_SubscriptionGroup != null && _Channel != null && _SubscriptionGroup.DeliveryMethod != _Channel.DeliveryMethod)
                {
                    issues.Add(ValidationIssue.SelectedChannelAndSubscriptionGroupAreNotCompatibleWithFormat(activityName));
                }

                return issues;
            }
        }

        /// <summary>
        /// Adds the channel's own runtime checks of the selected group to the base issues. These
        /// checks are skipped when either the channel or the group is missing.
        /// </summary>
        public override List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {
            try
            {
                var issues = base.RuntimeSessionIssues_Internal(sessionObjects);

                if (Channel != null && SubscriptionGroup != null)
                {
                    foreach (var issue in Channel.PerformRuntimeSubscriptionGroupValidation(SubscriptionGroup))
                    {
                        // Each issue is prefixed with the raw Name in brackets. For example, Name
                        // "Welcome" and issue "x" give "[Welcome] x". An empty name gives "[] x".
                        issues.Add(string.Format("[{0}] {1}", Name, issue));
                    }
                }

                return issues;

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion
    }
}
