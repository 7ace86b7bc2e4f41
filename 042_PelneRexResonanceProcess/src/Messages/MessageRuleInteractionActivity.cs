/*
 * Lets a message select the parties who completed chosen fulfillment activities in the workflows
 * of one interaction; it builds outbound selection rules only and gives no inbound filter.
 * GetActivities turns the interaction's workflow activities into selectable
 * FulfillmentActivityItem rows and ticks those already stored in ActivityLookups. SetActivities
 * turns the ticked rows back into FulfillmentActivityLookup records. GetOutboundFilter reads those
 * lookups, loads the completed process instances for each one, and ORs the instances' output
 * filters into one selection rule. Interaction and ActivityLookups are shared state: replacing an
 * interaction that was already set empties the lookups, and ValidationIssues checks both.
 */
namespace PelneRex.Resonance.Process.Messages
{
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.Decisions;
    using PelneRex.Resonance.Interactions;
    using PelneRex.Resonance.Process.Base.ProcessInstance;
    using PelneRex.Resonance.Process.Dataflow;
    using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
    using PelneRex.Resonance.Process.Interactions.Workflow;
    using PelneRex.Resonance.Process.WorkflowInteraction;
    using PelneRex.Resonance.QueryGenerator;
    using PelneRex.Resonance.SelectionRules;
    using PelneRex.Resonance.SelectionRules.Criterion;
    using PelneRex.Shared;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.Globalization;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Validation;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    /// <summary>
    ///     Message rule where inbound members are based on the <see cref="ResonanceParty.ID" /> from interactions registered to the client. This rule
    ///     can be used for triggering future actions, or for analysis and reporting.
    /// </summary>
    public class MessageRuleInteractionActivity : MessageRuleBase
    {
        #region Locals
        /// <summary>
        /// Source of the workflow associations that GetActivities and SetActivities walk.
        /// UpdatePartialDependencies may swap it for a fully loaded instance with the same ID.
        /// </summary>
        private Interaction _interaction;
        /// <summary>
        /// Saved activity selection. Each entry names a workflow association, the activity IDs and
        /// an input type, and GetOutboundFilter builds one query input per entry.
        /// </summary>
        private List<FulfillmentActivityLookup> _activityLookups;
        #endregion

        #region Constructors
        public MessageRuleInteractionActivity()
        {
            // The constructor starts the list non-null so that GetActivities, Copy and
            // ValidationIssues can read it without a null check.
            ActivityLookups = new List<FulfillmentActivityLookup>();
        }
        #endregion

        #region Published Properties
        /// <summary>
        ///     Which <see cref="Interaction" /> are we triggering messages to be sent based on the activity of?
        /// </summary>
        [SerializorProperty("int", IsDynamic = true, IsLoadDynamicDependenciesDisabled = true)]
        public Interaction Interaction
        {
            get
            {
                return _interaction;
            }
            set
            {
                // This is a reference comparison, so assigning the same interaction object again
                // leaves the selected activities untouched.
                if (_interaction == value)
                {
                    return;
                }

                // When a previously set interaction is replaced, the selected activities start from
                // an empty list. Setting the first interaction keeps any existing lookups.
                if (_interaction != null)
                {
                    // The setter writes the field directly, so no ActivityLookups property change
                    // is raised when the selections are cleared.
                    _activityLookups = new List<FulfillmentActivityLookup>();
                }

                _interaction = value;
                RaisePropertyChanged("Interaction");

                // ValidationIssues depends on whether an interaction is set, so the validation
                // state is refreshed after every real change.
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The Interaction property disables dynamic dependency loading, so after deserialization
        /// the field can hold an interaction flagged IsDependencyDisabledLoad. This method swaps in
        /// the matching loaded interaction from the dependency list. It writes the field rather
        /// than using the setter, because the setter would empty the selected activities when
        /// replacing an existing interaction.
        /// </summary>
        public override void UpdatePartialDependencies(List<ISerializor> dependencies)
        {
            try
            {
                base.UpdatePartialDependencies(dependencies);

                if (_interaction != null && _interaction.IsDependencyDisabledLoad)
                {
                    // Matches on ID only and takes the first hit. If nothing matches, the current
                    // interaction is kept.
                    var inti = dependencies.Where(dep => dep is Interaction && (dep as Interaction).ID == _interaction.ID).Select(dep => (Interaction)dep).FirstOrDefault();
                    if (inti != null)
                    {
                        _interaction = inti;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///     Create a copy of this message rule with the same properties, but a new ID, so that the new copy
        ///     can be pasted into another location.
        /// </summary>
        /// <returns></returns>
        public override IMessageRule Copy()
        {
            // A new rule starts with no interaction, so assigning Interaction in the initializer
            // below does not empty the copied lookup list, whatever the order of the assignments.
            try
            {
                // The copy shares the interaction and gets its own list holding the same activity
                // lookups, so activity selections are carried over.
                var copy = new MessageRuleInteractionActivity
                {
                    Interaction = _interaction,
                    ActivityLookups = new List<FulfillmentActivityLookup>(_activityLookups),
                };

                SetCopyBaseProperties(copy);

                return copy;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds one row for each non-broadcast fulfillment activity in every workflow association
        /// that has both a workflow and a trigger. Rows are labelled "association name - activity
        /// name", so association A with activity B gives "A - B". With no interaction, or no
        /// associations, the result is an empty collection.
        /// </summary>
        public ObservableCollection<FulfillmentActivityItem> GetActivities()
        {
            try
            {
                var activities = new ObservableCollection<FulfillmentActivityItem>();
                if (_interaction != null && _interaction.WorkflowAssociations != null)
                {
                    foreach (var waitem in _interaction.WorkflowAssociations)
                    {
                        // An association that lacks either a workflow or a trigger contributes no
                        // rows.
                        if (waitem.Workflow != null && waitem.Trigger != null)
                        {
                            var activitylist = waitem.Workflow.GetFulfillmentActivities();
                            foreach (var fA in activitylist)
                            {
                                // EXCLUDE broadcasts, as they never generate party IDs as they don't target individuals
                                if (fA.FulfillmentChannel != null && fA.FulfillmentChannel is PelneRex.Resonance.Process.Interactions.Channels.IChannelBroadcast)
                                {
                                    continue;
                                }

                                // A row starts ticked only when a stored lookup matches both the
                                // activity's ActualActivityID and its exact name, so an activity
                                // renamed since it was saved appears unticked.
                                var fAItem = new FulfillmentActivityItem
                                {
                                    Activity = fA,
                                    Name = String.Format("{0} - {1}", waitem.Name, fA.Name),
                                    IsSelected = _activityLookups.Where(sel => sel.UIActivityID == fA.ActualActivityID && sel.Name.Equals(fA.Name)).Any()
                                };
                                // SetActivities rebuilds the lookups only when some row's
                                // PersistanceState differs from Unchanged, so the state left by
                                // this call decides whether an untouched list counts as edited.
                                fAItem.PropogateSaveStatus();
                                activities.Add(fAItem);
                            }
                        }
                    }
                }

                return activities;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Replaces ActivityLookups from the rows, but only when at least one row is not Unchanged;
        /// otherwise, or for an empty collection, nothing happens. Each ticked row yields one
        /// lookup for every association of the current interaction whose workflow contains that
        /// activity, so an activity shared by two associations gives two lookups. Unticked rows are
        /// dropped. If the interaction is null, the stored lookups become an empty list.
        /// </summary>
        public void SetActivities(ObservableCollection<FulfillmentActivityItem> activities)
        {
            try
            {

                if (activities.Where(act => act.PersistanceState != ePersistanceState.Unchanged).Any())
                {
                    var lookups = new List<FulfillmentActivityLookup>();

                    foreach (var activity in activities)
                    {
                        if (activity.IsSelected && activity.Activity != null && Interaction != null)
                        {
                            foreach (var wa in Interaction.WorkflowAssociations)
                            {
                                if (wa.Workflow != null && wa.Workflow.GetActivity(activity.Activity.ActualActivityID) != null)
                                {
                                    // we're working against an activity
                                    var inputType = DataflowInputType.Fulfillment;
                                    // if this is a trigger, then switch the input type
                                    if (activity.Activity is OperationalTriggerActivity)
                                    {
                                        // Trigger activities are stored as ListenerFulfillment so
                                        // that GetOutboundFilter asks for listener-type process
                                        // instances for them.
                                        inputType = DataflowInputType.ListenerFulfillment;
                                    }

                                    lookups.Add(new FulfillmentActivityLookup
                                    {
                                        Name = activity.Activity.Name,
                                        WorkflowAssociationID = wa.ID,
                                        UIActivityID = activity.Activity.ActualActivityID,
                                        WorkflowActivityID = activity.Activity.WorkflowActivityID,
                                        InputType = inputType
                                    });
                                }
                            }
                        }
                    }
                    // The whole list is replaced through the setter, which raises the change. The
                    // setter does not refresh validation, so that is done here, followed by edit
                    // propagation.
                    ActivityLookups = lookups;
                    this.ValidationStateChanged();
                    this.PropogateEditStatus();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The setter only raises the change notification, so a caller that changes the selection
        /// must call ValidationStateChanged itself, as SetActivities does.
        /// </summary>
        [SerializorProperty("aLKUPs")]
        public List<FulfillmentActivityLookup> ActivityLookups
        {
            get
            {
                return _activityLookups;
            }
            set
            {
                if (_activityLookups == value)
                {
                    return;
                }

                _activityLookups = value;
                RaisePropertyChanged("ActivityLookups");
            }
        }
        #endregion

        #region Overridden Functions
        /// <summary>
        ///     If true, this rule can provide an inbound trigger or delegation filter function.
        /// </summary>
        public override bool IsInboundRule => false;

        /// <summary>
        ///     If true, this rule can provide outbound selection criteria functions.
        /// </summary>
        public override bool IsOutboundRule => true;
        /// <summary>
        /// Label shown to users for this rule type.
        /// </summary>
        public override string TypeName => "Interaction";

        /// <summary>
        ///     Generate a selection rule for use with outbound messages to find the members for the group, without having to trigger
        ///     an inbound rule first.
        /// </summary>
        public override SelectionRule GetOutboundFilter(string clusterConnection, string opsConnection, IQueryGenerator queryGenerator, ResolutionLevel resolutionLevel, DataflowTemplateDefinition dataflowDefinition, bool isSandbox)
        {
            try
            {
                // Outer rule returned to the caller. The combined instance filters, or a
                // match-nothing clause, are added to it.
                var selectRule = new SelectionRule("", resolutionLevel);

                // Completed process instances are gathered across all lookups, and one
                // FulfillmentInput per lookup is collected. The full input list is later passed to
                // every instance's GetOutputFilter.
                var procIns = new List<IProcessInstance>();
                var inputs = new ObservableCollection<FulfillmentInput>();
                foreach (var actLookup in this._activityLookups)
                {
                    // Only ListenerFulfillment is carried over from the lookup; any other stored
                    // input type is queried as Fulfillment.
                    var inputType = DataflowInputType.Fulfillment;
                    if (actLookup.InputType == DataflowInputType.ListenerFulfillment)
                    {
                        inputType = DataflowInputType.ListenerFulfillment;
                    }

                    // The fifth argument is false here and true in the sandbox retry below; all
                    // other arguments are the same.
                    procIns.AddRange(WorkflowHelper.GetCompletedProcessInstancesForWorkflow(clusterConnection, opsConnection, actLookup.WorkflowAssociationID, actLookup.WorkflowActivityID, false, inputType));
                    inputs.Add(new FulfillmentInput
                    {
                        InputFulfillmentStates = new ObservableCollection<FulfillmentStateItem>(),
                        SerializedActivityID = actLookup.WorkflowActivityID,
                        SerializedUIActivityID = actLookup.UIActivityID,
                        SystemInputFulfillmentName = actLookup.Name
                    });
                }

                // if we've got no process instances and we're generating a sandbox version of this membership query, then see if
                // we can build instanced based on simulated calls to WorkflowAssociation.Outcome
                if (isSandbox && !procIns.Any())
                {
                    // The second pass runs only for sandbox queries that found no instances at
                    // all, and it repeats every lookup.
                    foreach (var actLookup in this._activityLookups)
                    {
                        var inputType = DataflowInputType.Fulfillment;
                        if (actLookup.InputType == DataflowInputType.ListenerFulfillment)
                        {
                            inputType = DataflowInputType.ListenerFulfillment;
                        }

                        procIns.AddRange(WorkflowHelper.GetCompletedProcessInstancesForWorkflow(clusterConnection, opsConnection, actLookup.WorkflowAssociationID, actLookup.WorkflowActivityID, true, inputType));
                    }
                }

                // The free query "1 = 2" is never true, so when there are no instances the rule
                // contributes nobody.
                if (!procIns.Any())
                {
                    // don't contribute anyone    
                    selectRule.Add(new CriterionFreeQuery
                    {
                        QueryTable = resolutionLevel.DefaultTable,
                        Query = "1 = 2"
                    });
                    return selectRule;
                }

                // With one instance, baseGrp is that instance's filter. With several, baseGrp
                // wraps an "after" group: the first non-null filter goes into it, and each later
                // non-null filter is ORed on. Filters F1, F2 and F3 give baseGrp → after → (F1 OR
                // F2 OR F3). Null filters are skipped.
                SelectionRule baseGrp = null;
                SelectionRule after = null;
                // The foreach casts each IProcessInstance to IProcessInstanceDataflow, so every
                // instance returned must implement that interface, or an InvalidCastException is
                // thrown.
                foreach (IProcessInstanceDataflow pi in procIns)
                {
                    // Each instance is initialised against the main database ID and the operations
                    // connection, using the supplied query generator, before its output filter is
                    // requested.
                    pi.Initialise(new DatabaseConnectionDetails
                    {
                        DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                        ConnectionStrings = new PelneRex.Shared.ClientAccess.ConnectionStrings
                        {
                            OperationDatabase = opsConnection
                        },
                        DatabaseObjects = new DatabaseAdapterObjects(queryGenerator, null, null)
                    });
                    var instanceSelectRule = (SelectionRule)pi.GetOutputFilter(inputs, null, false, false);
                    if (procIns.Count == 1)
                    {
                        baseGrp = instanceSelectRule;
                    }
                    else
                    {
                        if (after == null && instanceSelectRule != null)
                        {
                            baseGrp = new SelectionRule("", instanceSelectRule.ResolutionLevel);
                            after = new SelectionRule("", instanceSelectRule.ResolutionLevel);
                            baseGrp.AddCriteria(after);
                            after.AddCriteria(instanceSelectRule);
                        }
                        else if (after != null && instanceSelectRule != null)
                        {
                            after.AddCriteria(instanceSelectRule).AndOr = AndOr.Or;
                        }
                    }
                }

                // If every instance produced a null filter, including the single-instance case,
                // the rule again matches nobody.
                if (baseGrp == null)
                {
                    selectRule.Add(new CriterionFreeQuery
                    {
                        QueryTable = resolutionLevel.DefaultTable,
                        Query = "1 = 2"
                    });
                }
                else
                {
                    // The rule's Include/Exclude setting is applied to the association of the
                    // combined group, so in Exclude mode the union of all instance filters is
                    // excluded.
                    selectRule.AddCriteria(baseGrp).InclusionRule = this.IncludeExclude;
                }

                return selectRule;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// When selecting 'inbound' mode, use the rules returned here to determine who to trigger an event with.
        /// </summary>
        /// <returns></returns>
        public override IDecisionRule? GetInboundFilter(ClientOpsContext opsContext, MessageList parentListDetails)
        {
            // Always null, consistent with IsInboundRule being false: this rule never supplies an
            // inbound decision rule.
            return null;
        }
        /// <summary>
        /// The name used in messages is the rule's own name, else the parent's name plus a
        /// localized suffix, else a localized "unnamed" text. A missing interaction is reported in
        /// place of the activity check, because the lookups are checked only once an interaction is
        /// set.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;
                string ruleName = _Name;
                if (String.IsNullOrEmpty(_Name))
                {
                    if (Parent != null && !String.IsNullOrEmpty(Parent.Name))
                    {
                        ruleName = Parent.Name + PelneRex.Shared.Globalization.Shared.Rule;
                    }
                    else
                    {
                        ruleName = PelneRex.Shared.Globalization.Shared.UnnamedRule;
                    }
                }
                else if (_Name.Length > 30)
                {
                    // A 35-character name, for example, is reported as its first 30 characters
                    // followed by "...".
                    ruleName = ruleName.Substring(0, 30) + "...";
                }
                if (_interaction == null)
                {
                    issues.Add(ValidationIssue.PleaseConfigureTheRuleWithAnInteraction(ruleName));
                }
                else if (!_activityLookups.Any())
                {
                    issues.Add(ValidationIssue.PleaseSelectAtLeastOneActivityChannel(ruleName));
                }

                return issues;
            }
        }
        #endregion
    }

    /// <summary>
    /// Serializable record of one selected activity: the workflow association it was found in, its
    /// UI and workflow activity IDs, and whether it is read as a fulfillment or a listener
    /// fulfillment.
    /// </summary>
    public class FulfillmentActivityLookup : SerializorBase
    {
        /// <summary>
        /// Fulfillment is the default, so only trigger activities need InputType set explicitly.
        /// </summary>
        private DataflowInputType _inputType = DataflowInputType.Fulfillment;

        [SerializorProperty("waID")]
        public Guid WorkflowAssociationID
        {
            get
            {
                return _workflowAssociationID;
            }
            set
            {
                if (_workflowAssociationID == value)
                {
                    return;
                }

                _workflowAssociationID = value;
                RaisePropertyChanged("WorkflowAssociationID");
            }
        }

        private Guid _workflowAssociationID;

        [SerializorProperty("actID")]
        public Guid UIActivityID
        {
            get
            {
                return _uiActivityID;
            }
            set
            {
                if (_uiActivityID == value)
                {
                    return;
                }

                _uiActivityID = value;
                RaisePropertyChanged("UIActivityID");
            }
        }

        private Guid _uiActivityID;

        [SerializorProperty("wAID")]
        public Guid WorkflowActivityID
        {
            get
            {
                return _workflowActivityID;
            }
            set
            {
                if (_workflowActivityID == value)
                {
                    return;
                }

                _workflowActivityID = value;
                RaisePropertyChanged("WorkflowActivityID");
            }
        }

        private Guid _workflowActivityID;

        [SerializorProperty("iTyp")]
        public DataflowInputType InputType
        {
            get
            {
                return _inputType;
            }
            set
            {
                if (_inputType == value)
                {
                    return;
                }

                _inputType = value;
                RaisePropertyChanged("InputType");
            }
        }
    }

    /// <summary>
    /// Row object for activity selection. It is not serialized and exists only to carry a display
    /// name, a ticked state and the underlying activity between GetActivities and SetActivities.
    /// </summary>
    public class FulfillmentActivityItem : PersistanceObjectBase
    {
        private string _name;
        private bool _isSelected;
        private IFulfillmentActivity _activity;

        public FulfillmentActivityItem()
        {
            // Each new row starts as Added, which SetActivities treats as a change unless the
            // state is reset after the row is built.
            PersistanceState = ePersistanceState.Added;
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name == value)
                {
                    return;
                }

                _name = value;
                RaisePropertyChanged("Name");
            }
        }

        /// <summary>
        /// SetActivities reads this flag; only ticked rows produce lookups.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        public IFulfillmentActivity Activity
        {
            get
            {
                return _activity;
            }
            set
            {
                if (_activity == value)
                {
                    return;
                }

                _activity = value;
                RaisePropertyChanged("Activity");
            }
        }
    }
}
