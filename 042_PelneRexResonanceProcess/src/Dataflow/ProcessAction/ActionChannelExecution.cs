/*
 * Configures an activity that sends an offer through a channel, and builds that channel's action
 * instance for a process run. GetInstance gets an instance from the configured channel and links
 * it to this action and the process instance. When a decision maker is set, GetInstance reads
 * earlier activities' offer-count results from the operational database and scores each candidate
 * as a state count divided by its targeted count. It then writes the winning offer's template, ID
 * and name back onto this action before returning. A Decision results set records one row per
 * candidate with an IsWinner flag. The other members are serialized, change-notifying settings, a
 * roll-up of parameters and a shallow Copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.DataModels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared.Order;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared;

namespace PelneRex.Resonance.Process.Dataflow.ProcessAction
{
    /// <summary>
    /// The base class's ValidationIssues reports this action when Channel is null, the same case in
    /// which GetInstance throws.
    /// </summary>
    public class ActionChannelExecution : ActionDataflowsBase
    {
        private IDatabaseRule _OfferFilter;
        private IChannelDataflow _Channel;
        private OfferContext _ExecutionContext;
        private IOfferTemplate _offerTemplate;
        private String _OfferName;
        private Guid? _OfferID;
        private Guid? _OfferChannelID;
        private Boolean _IsMultiActionActivity;
        private Boolean _IsGlobalControlGroup;
        private Boolean _DisableOfferHistory;
        private Boolean _LimitToCurrentRun;
        private List<SeedGroup> _SeedGroups;
        private ChannelDeliverySchedule _DeliverySchedule;
        private PelneRex.Resonance.Interactions.MetaItems _MetadataOverides;
        private Boolean _IgnoreExecutionWindow;
        /// <summary>
        /// When null, GetInstance keeps the configured offer; when set, each GetInstance call may
        /// replace OfferTemplate, OfferID and OfferName.
        /// </summary>
        private ChannelExecutionDecisionMaker _DecisionMaker;

        /// <summary>
        /// Starts with the placeholder name "NA" for both ActivityName and OfferName, an empty seed
        /// group list and empty metadata overrides; Channel, DecisionMaker and the offer template
        /// stay null until set or loaded.
        /// </summary>
        public ActionChannelExecution()
        {
            this.SeedGroups = new List<SeedGroup>();
            this.ActivityName = "NA";
            this.OfferName = "NA";
            this.DisableOfferHistory = false;
            this.MetadataOverides = new PelneRex.Resonance.Interactions.MetaItems();
        }

        public override IActionInstance GetInstance(IProcessInstance processInstance)
        {
            // Without a channel no instance can be made, so the call fails with a
            // deprecated-connector error naming this action, or the unnamed-action text when Name
            // is empty.
            if (Channel == null)
            {
                throw DataflowException.ChannelExecutionActivityReferencesDeprecatedConnectorPlugin(
                    String.IsNullOrEmpty(Name) ? PelneRex.Shared.Globalization.Shared.UnnamedAction : Name);
            }

            // The channel supplies the concrete instance; this method only links it and,
            // optionally, chooses the offer.
            IActionInstance instance = Channel.GetActionInstance();
            // The instance is linked to this action before the decision runs, so the offer fields
            // written at the end of this method are seen through instance.ProcessAction.
            instance.ProcessAction = this;
            instance.ProcessInstance = processInstance;

            // A decision runs only for dataflow process instances; any other IProcessInstance gets
            // the instance with the offer fields as configured.
            if (_DecisionMaker != null && processInstance is IProcessInstanceDataflow processDataflow)
            {
                instance.LogCurrentActivity("Determing which offer to execute");

                // Perform the decision making action.
                ChannelExecutionDecisionItem selectedItem = null;
                // lastItem is the fallback used when no candidate yields a usable rate: the first
                // candidate that fails a check, replaced once by the first failing candidate
                // marked as default.
                ChannelExecutionDecisionItem lastItem = null;
                // Best rate so far; null until a candidate passes every check.
                double? result = null;

                ResultSet decisionResults = null;
                ResultRow selectedItemRow = null;
                ResultRow lastItemRow = null;

                // Only populate the decision results if we're not in test mode.
                if (processDataflow.IsSandBox)
                {
                    // In sandbox mode nothing is read and the default item wins outright; if it is
                    // null, the fallback path below finds no lastItem and the offer stays
                    // unchanged.
                    selectedItem = _DecisionMaker.GetDefaultItem();
                }
                else
                {
                    // The set has an activity column and a count column named after the decision
                    // state, plus a total column and an extra IsWinner column that AddDecisionRow
                    // fills with False.
                    decisionResults = instance.Results.AddResultSet(
                        "Decision results",
                        "Activity",
                        String.Format("{0} Count", _DecisionMaker.StateName));
                    decisionResults.HasTotalColumn = true;
                    decisionResults.AdditionalColumns.Add("IsWinner");

                    // The operational context is disposed when this else block ends, after every
                    // candidate has been read.
                    using var operationalContext = ContextHelper.GetClientOpsContext(processDataflow.OperationalDatabase.ConnectionString, false, false);
                    foreach (ChannelExecutionDecisionItem decisionItem in _DecisionMaker.DecisionItems)
                    {
                        // Each candidate has its own try, so one failing lookup is logged and the
                        // remaining candidates are still scored.
                        try
                        {
                            // Reads the stored results of the candidate's offer activity within
                            // the current workflow association; null means that activity has
                            // nothing to compare.
                            InstanceResults results = WorkflowHelper.GetActivityResults(processDataflow.ConnectionStrings.ClientAccess, operationalContext, processDataflow.WorkflowAssociationInstanceID, decisionItem.OfferActivityID);
                            if (results == null)
                            {
                                instance.LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.NoResultsFoundForActivityWithFormat, decisionItem.OfferActivityName));
                                // Every failed check below follows this pattern: log the reason,
                                // add a zero row so the candidate still appears in the results,
                                // and consider it as fallback.
                                ResultRow row = AddDecisionRow(decisionResults, decisionItem, 0, 0);

                                // The first failing candidate becomes the fallback, and a later
                                // failing default candidate replaces a non-default one; once a
                                // default holds it, it is kept.
                                if (lastItem == null || (!lastItem.IsDefault && decisionItem.IsDefault))
                                {
                                    lastItem = decisionItem;
                                    lastItemRow = row;
                                }
                                continue;
                            }

                            ResultSet offerCounts = results.GetResultSet("Offer counts");
                            if (offerCounts == null)
                            {
                                instance.LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.NoOfferCountsResultSetFoundForActivityWithFormat, decisionItem.OfferActivityName));
                                ResultRow row = AddDecisionRow(decisionResults, decisionItem, 0, 0);

                                if (lastItem == null || (!lastItem.IsDefault && decisionItem.IsDefault))
                                {
                                    lastItem = decisionItem;
                                    lastItemRow = row;
                                }
                                continue;
                            }

                            // Rows in the offer counts set are looked up by the candidate's offer
                            // channel name, so a candidate with no row under that name is skipped
                            // here.
                            ResultRow offerCountRow = offerCounts.GetRow(decisionItem.OfferChannelName);
                            if (offerCountRow == null)
                            {
                                instance.LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.NoOfferCountsResultsRowFoundForActivityWithFormat, decisionItem.OfferActivityName));
                                ResultRow row = AddDecisionRow(decisionResults, decisionItem, 0, 0);

                                if (lastItem == null || (!lastItem.IsDefault && decisionItem.IsDefault))
                                {
                                    lastItem = decisionItem;
                                    lastItemRow = row;
                                }
                                continue;
                            }

                            // Targeted becomes the divisor of the rate and the decision maker's
                            // state count its numerator, so both entries must exist in the row.
                            RowInfo targetedInfo = offerCountRow.RowInformation.Where(rI => rI.Key == "Targeted").FirstOrDefault();
                            if (targetedInfo == null)
                            {
                                instance.LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.NoTargetedCountRowFoundForActivityWithFormat, decisionItem.OfferActivityName));
                                ResultRow row = AddDecisionRow(decisionResults, decisionItem, 0, 0);

                                if (lastItem == null || (!lastItem.IsDefault && decisionItem.IsDefault))
                                {
                                    lastItem = decisionItem;
                                    lastItemRow = row;
                                }
                                continue;
                            }

                            RowInfo resultInfo = offerCountRow.RowInformation.Where(rI => rI.Key == _DecisionMaker.StateName).FirstOrDefault();
                            if (resultInfo == null)
                            {
                                instance.LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.NoValueRowFoundForActivityWithFormat, _DecisionMaker.StateName, decisionItem.OfferActivityName));
                                ResultRow row = AddDecisionRow(decisionResults, decisionItem, 0, 0);

                                if (lastItem == null || (!lastItem.IsDefault && decisionItem.IsDefault))
                                {
                                    lastItem = decisionItem;
                                    lastItemRow = row;
                                }
                                continue;
                            }

                            int targeted;
                            // AllowThousands with the invariant culture accepts group separators,
                            // so "1,250" parses as 1250, while a sign, a decimal point or
                            // surrounding spaces make the parse fail.
                            if (!int.TryParse(targetedInfo.Value, System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out targeted))
                            {
                                instance.LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.UnableToParseTargetedCountForActivityWithFormat, decisionItem.OfferActivityName));
                                ResultRow row = AddDecisionRow(decisionResults, decisionItem, 0, 0);

                                if (lastItem == null || (!lastItem.IsDefault && decisionItem.IsDefault))
                                {
                                    lastItem = decisionItem;
                                    lastItemRow = row;
                                }
                                continue;
                            }
                            else if (targeted == 0)
                            {
                                // A zero targeted count counts as no result, which also keeps the
                                // division below from producing infinity or NaN.
                                instance.LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.NoRecordsTargetedByActivityWithFormat, decisionItem.OfferActivityName));
                                ResultRow row = AddDecisionRow(decisionResults, decisionItem, 0, 0);

                                if (lastItem == null || (!lastItem.IsDefault && decisionItem.IsDefault))
                                {
                                    lastItem = decisionItem;
                                    lastItemRow = row;
                                }
                                continue;
                            }

                            double resultValue;
                            // The same AllowThousands style rejects a decimal point, so only whole
                            // counts, optionally with group separators, parse into the double.
                            if (!double.TryParse(resultInfo.Value, System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out resultValue))
                            {
                                instance.LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.UnableToParse0CountForActivityWithFormat, _DecisionMaker.StateName, decisionItem.OfferActivityName));
                                ResultRow row = AddDecisionRow(decisionResults, decisionItem, targeted, 0);

                                if (lastItem == null || (!lastItem.IsDefault && decisionItem.IsDefault))
                                {
                                    lastItem = decisionItem;
                                    lastItemRow = row;
                                }
                                continue;
                            }

                            instance.LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.ResultsForActivityWithFormat, decisionItem.OfferActivityName, resultInfo.Value, targetedInfo.Value));
                            // Rate example: a count of 30 over 1,200 targeted gives 0.025.
                            double totalResultValue = resultValue / targeted;
                            // A row is added for every scored candidate, winner or not; IsWinner
                            // is corrected after the loop.
                            ResultRow decisionResult = AddDecisionRow(decisionResults, decisionItem, resultValue, targeted);

                            // The first scored candidate always takes the lead. A later one takes
                            // it by beating the best rate in the goal's direction, or by tying it
                            // while marked default. With SelectHighest, A at 0.025 then B at 0.04
                            // makes B the leader, and a default C at 0.04 then takes over. A tie
                            // with a non-default candidate keeps the earlier one.
                            if (result == null ||
                                ((_DecisionMaker.Goal == DecisionActivityGoal.SelectHighest && totalResultValue > result.Value) ||
                                    (_DecisionMaker.Goal == DecisionActivityGoal.SelectLowest && totalResultValue < result.Value) ||
                                    (totalResultValue == result.Value && decisionItem.IsDefault)))
                            {
                                result = totalResultValue;
                                selectedItem = decisionItem;
                                selectedItemRow = decisionResult;
                            }
                        }
                        catch (Exception ex)
                        {
                            // The exception is logged and swallowed. The failing candidate is then
                            // neither leader nor fallback, and it has no row if AddDecisionRow
                            // itself threw.
                            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                            instance.LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.ErrorGettingDecisionResultWithFormat, ex.Message));
                        }
                    }
                }

                // No candidate was scored, so lastItem is used. If lastItem is also null, the
                // offer stays as configured.
                if (selectedItem == null)
                {
                    if (lastItem != null)
                    {
                        selectedItem = lastItem;

                        if (selectedItem.IsDefault)
                        {
                            instance.LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.NoDecisionInputActivitiesContainedResultsSelectingTheDefaultOfferWithFormat, selectedItem.OfferName));
                        }
                        else
                        {
                            instance.LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.NoDecisionInputActivitiesContainedResultsNoDefaultOfferSetSoSelectingTheFirstOfferWithFormat, selectedItem.OfferName));
                        }
                    }

                    if (lastItemRow != null)
                    {
                        // Clearing first replaces the False that AddDecisionRow stored, so the row
                        // carries a single IsWinner value.
                        lastItemRow.AdditionalRowValues.Clear();
                        lastItemRow.AdditionalRowValues.Add(bool.TrueString);
                    }
                }
                else
                {
                    // In sandbox mode there is no results set, so only the reason for the choice
                    // is logged.
                    if (processDataflow.IsSandBox)
                    {
                        instance.LogCurrentActivity(PelneRex.Shared.Globalization.Shared.InTestModeTheDecisionActivitySelectsTheDefaultOfferOrFirstOfferIfNoDefaultIsSet);
                    }
                    else if (selectedItemRow != null)
                    {
                        selectedItemRow.AdditionalRowValues.Clear();
                        selectedItemRow.AdditionalRowValues.Add(bool.TrueString);
                    }

                    instance.LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.WinningActivityWasSelectingOfferWithFormat, selectedItem.OfferActivityName, selectedItem.OfferName));
                }

                if (selectedItem != null)
                {
                    // The choice is written to this action, not to the instance, so it remains on
                    // the action after the call and raises its property-changed notifications;
                    // OfferChannelID keeps its configured value.
                    OfferTemplate = selectedItem.OfferTemplate;
                    OfferID = selectedItem.OfferID;
                    OfferName = selectedItem.OfferName;
                }
            }

            return instance;
        }

        /// <summary>
        /// Adds one row with the activity name and both numbers converted to Int64, which rounds to
        /// the nearest whole number with ties to even, so 12.5 is stored as 12. The IsWinner column
        /// starts as False and GetInstance later replaces it for the chosen row. Errors are logged
        /// and rethrown, so the caller's per-candidate catch handles them.
        /// </summary>
        private ResultRow AddDecisionRow(ResultSet decisionResults, ChannelExecutionDecisionItem item, double metricResultValue, int targeted)
        {
            try
            {
                ResultRow row = decisionResults.AddRow(
                    item.OfferActivityName,
                    Convert.ToInt64(metricResultValue),
                    Convert.ToInt64(targeted));
                row.AdditionalRowValues.Add(bool.FalseString);
                return row;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// When set, its RuleMetaItems are added to Parameters.
        /// </summary>
        [SerializorProperty("of", IsDynamic = true)]
        public IDatabaseRule OfferFilter
        {
            get
            {
                return _OfferFilter;
            }
            set
            {
                // Setters in this class return early on an equal value, so assigning the same
                // value raises no PropertyChanged; for interface-typed properties such as this one
                // the comparison is by reference.
                if (_OfferFilter == value)
                {
                    return;
                }

                _OfferFilter = value;
                RaisePropertyChanged("OfferFilter");
            }
        }

        /// <summary>
        /// A null channel makes GetInstance throw; when set, its RuleParameters are added to
        /// Parameters.
        /// </summary>
        [SerializorProperty("ch", IsUpdatableFromSession = true)]
        public IChannelDataflow Channel
        {
            get
            {
                return _Channel;
            }
            set
            {
                if (_Channel == value)
                {
                    return;
                }

                _Channel = value;
                RaisePropertyChanged("Channel");
            }
        }

        [SerializorProperty("eC")]
        public OfferContext ExecutionContext
        {
            get
            {
                return _ExecutionContext;
            }
            set
            {
                if (_ExecutionContext == value)
                {
                    return;
                }

                _ExecutionContext = value;
                RaisePropertyChanged("ExecutionContext");
            }
        }

        /// <summary>
        /// GetInstance may replace this with the winning candidate's template.
        /// </summary>
        [SerializorProperty("ot")]
        public IOfferTemplate OfferTemplate
        {
            get
            {
                return _offerTemplate;
            }
            set
            {
                if (_offerTemplate == value)
                {
                    return;
                }

                _offerTemplate = value;
                RaisePropertyChanged("OfferTemplate");
            }
        }

        /// <summary>
        /// The configured name of the offer in the channel.
        /// </summary>
        [SerializorProperty("on")]
        public String OfferName
        {
            get
            {
                return _OfferName;
            }
            set
            {
                // String equality here compares text, so assigning an equal name raises no
                // notification.
                if (_OfferName == value)
                {
                    return;
                }

                _OfferName = value;
                RaisePropertyChanged("OfferName");
            }
        }

        /// <summary>
        /// The ID of the offer.
        /// </summary>
        [SerializorProperty("oID")]
        public Guid? OfferID
        {
            get
            {
                return _OfferID;
            }
            set
            {
                // Nullable comparison: null equals null, and any value differs from null.
                if (_OfferID == value)
                {
                    return;
                }

                _OfferID = value;
                RaisePropertyChanged("OfferID");
            }
        }

        [SerializorProperty("ocId")]
        public Guid? OfferChannelID
        {
            get
            {
                return _OfferChannelID;
            }
            set
            {
                if (_OfferChannelID == value)
                {
                    return;
                }

                _OfferChannelID = value;
                RaisePropertyChanged("OfferChannelID");
            }
        }

        /// <summary>
        /// If true, this channel execution is one of multiple contained
        /// within a single, combined outbound activity.
        /// </summary>
        [SerializorProperty("iMAA")]
        public Boolean IsMultiActionActivity
        {
            get
            {
                return _IsMultiActionActivity;
            }
            set
            {
                if (_IsMultiActionActivity == value)
                {
                    return;
                }

                _IsMultiActionActivity = value;
                RaisePropertyChanged("IsMultiActionActivity");
            }
        }

        /// <summary>
        /// If true, this channel execution receives the customers
        /// who belong only in the global control group.
        /// </summary>
        [SerializorProperty("iGCG")]
        public Boolean IsGlobalControlGroup
        {
            get
            {
                return _IsGlobalControlGroup;
            }
            set
            {
                if (_IsGlobalControlGroup == value)
                {
                    return;
                }

                _IsGlobalControlGroup = value;
                RaisePropertyChanged("IsGlobalControlGroup");
            }
        }

        /// <summary>
        /// Whether to disable offer history.
        /// </summary>
        [SerializorProperty("dOH")]
        public Boolean DisableOfferHistory
        {
            get
            {
                return _DisableOfferHistory;
            }
            set
            {
                if (_DisableOfferHistory == value)
                {
                    return;
                }

                _DisableOfferHistory = value;
                RaisePropertyChanged("DisableOfferHistory");
            }
        }

        /// <summary>
        /// Whether to limit offer history to the current instance run.
        /// </summary>
        [SerializorProperty("lCW")]
        public Boolean LimitToCurrentRun
        {
            get
            {
                return _LimitToCurrentRun;
            }
            set
            {
                if (_LimitToCurrentRun == value)
                {
                    return;
                }

                _LimitToCurrentRun = value;
                RaisePropertyChanged("LimitToCurrentRun");
            }
        }

        /// <summary>
        /// True only after PropertiesXML is assigned non-null XML with no lCW attribute, meaning
        /// LimitToCurrentRun was not stored and keeps its false default. Copy does not set it, so a
        /// copy reads false.
        /// </summary>
        public Boolean IsSavedWithoutRunLimit { get; private set; }

        protected override System.Xml.Linq.XElement PropertiesXML
        {
            get
            {
                return base.PropertiesXML;
            }
            set
            {
                base.PropertiesXML = value;
                // The check looks for the same "lCW" key that LimitToCurrentRun is serialized
                // under; assigning null sets the flag to false.
                IsSavedWithoutRunLimit = (value != null && value.Attribute("lCW") == null);
            }
        }

        [SerializorProperty("sg")]
        public List<SeedGroup> SeedGroups
        {
            get
            {
                return _SeedGroups;
            }
            set
            {
                if (_SeedGroups == value)
                {
                    return;
                }

                _SeedGroups = value;
                RaisePropertyChanged("SeedGroups");
            }
        }

        [SerializorProperty("dSch")]
        public ChannelDeliverySchedule DeliverySchedule
        {
            get
            {
                return _DeliverySchedule;
            }
            set
            {
                if (_DeliverySchedule == value)
                {
                    return;
                }

                _DeliverySchedule = value;
                RaisePropertyChanged("DeliverySchedule");
            }
        }

        /// <summary>
        /// Any message meta-data overrides.
        /// </summary>
        [SerializorProperty("mO")]
        public PelneRex.Resonance.Interactions.MetaItems MetadataOverides
        {
            get
            {
                return _MetadataOverides;
            }
            set
            {
                if (value == _MetadataOverides)
                {
                    return;
                }

                _MetadataOverides = value;
                RaisePropertyChanged("MetadataOverides");
            }
        }

        /// <summary>
        /// Whether to ignore the execution window, execute it even if it's not 
        /// in the configured execution window (i.e. if and when it's scheduled
        /// to run).
        /// </summary>
        [SerializorProperty("iEW")]
        public Boolean IgnoreExecutionWindow
        {
            get
            {
                return _IgnoreExecutionWindow;
            }
            set
            {
                if (_IgnoreExecutionWindow == value)
                {
                    return;
                }

                _IgnoreExecutionWindow = value;
                RaisePropertyChanged("IgnoreExecutionWindow");
            }
        }

        /// <summary>
        /// Each read starts from base.Parameters, which in ActionDataflowsBase calls
        /// CreateDetached. It then adds the template's parameters, the channel's rule parameters
        /// and the filter's meta items in that order, each only when its source is set.
        /// </summary>
        public override ParameterList<IParameter> Parameters
        {
            get
            {
                var p = base.Parameters;

                if (_offerTemplate != null)
                {
                    p.AddRange(_offerTemplate.Parameters, true);
                }
                if (_Channel != null)
                {
                    p.AddRange(_Channel.RuleParameters, true);
                }
                if (_OfferFilter != null)
                {
                    p.AddRange(_OfferFilter.RuleMetaItems, true);
                }

                return p;
            }
        }

        /// <summary>
        /// When null, GetInstance skips the decision and returns the instance with the configured
        /// offer.
        /// </summary>
        [SerializorProperty("dMkr")]
        public ChannelExecutionDecisionMaker DecisionMaker
        {
            get
            {
                return _DecisionMaker;
            }
            set
            {
                if (_DecisionMaker == value)
                {
                    return;
                }

                _DecisionMaker = value;
                RaisePropertyChanged("DecisionMaker");
            }
        }

        /// <summary>
        /// The copy shares the channel, filter, template, seed group list, schedule, decision
        /// maker and metadata overrides with this action rather than duplicating them.
        /// </summary>
        public override IAction Copy()
        {
            var copy = new ActionChannelExecution();
            // CopyBase runs first; it overwrites the constructor's "NA" ActivityName with this
            // action's name and gives the copy its own input collections.
            CopyBase(copy);
            copy.Channel = Channel;
            copy.OfferFilter = OfferFilter;
            copy.OfferName = OfferName;
            copy.OfferID = OfferID;
            copy.OfferChannelID = OfferChannelID;
            copy.ExecutionContext = ExecutionContext;
            copy.IsMultiActionActivity = IsMultiActionActivity;
            copy.IsGlobalControlGroup = IsGlobalControlGroup;
            copy.MetadataOverides = MetadataOverides;
            copy.OfferTemplate = OfferTemplate;
            copy.SeedGroups = SeedGroups;
            copy.DeliverySchedule = DeliverySchedule;
            copy.DecisionMaker = DecisionMaker;
            copy.IgnoreExecutionWindow = IgnoreExecutionWindow;
            copy.DisableOfferHistory = DisableOfferHistory;
            copy.LimitToCurrentRun = LimitToCurrentRun;
            return copy;
        }
    }
}
