/*
 * Runs a dataflow template (an IAudience) as a workflow activity and hosts a tree of embedded
 * action activities that run against its outputs. Assigning DataflowTemplate, saving that
 * template, or editing MetadataOverides all lead to SetOutputs, which copies the template, applies
 * managed lists and stored overrides to the copy, and merges the resulting outputs into
 * BlockOutputs through GetActivityOverrides and SetBlockOutputs. Overrides whose output has gone
 * are kept in MissingOutputOverrides and reported as validation issues until the next save. Most
 * lifecycle, lookup, validation and reporting members call the base class first and then repeat
 * the call on each embedded action. GetCommandObject turns the whole configuration into an
 * AudienceCommandObject for execution, with resolved parent IDs, dataflow parameters and the
 * actions built by the embedded activities.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Interactions;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Process.Interactions.Commands;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Shared;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Reporting;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Shared.Storage;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    /// <summary>
    /// Base class for all activities that require a dataflow template as their input - these include
    /// audiences, etc.
    /// </summary>
    public abstract class DataFlowActivityBase : DataflowInputsBase, Process.Interactions.Workflow.IDataFlowActivity
    {
        #region Private Variables

        /// <summary>
        /// Backing field for DataflowTemplate. The setter keeps validation monitoring and the
        /// OnSave subscription attached to whichever template is current, so a template swap must
        /// always go through the setter.
        /// </summary>
        private IAudience _dataflowTemplate;
        /// <summary>
        /// Backing field for SeedGroupDistributionMode; the constructor sets it to Manual.
        /// </summary>
        private OutputSeedGroupDistributionMode _seedGroupDistributionMode;
        /// <summary>
        /// Backing field for GlobalSeedGroups. UpdateSeedGroups replaces it directly with a
        /// remapped collection and rewires the CollectionChanged handler itself.
        /// </summary>
        private UndoRedoCollection<SeedGroup> _globalOutputSeedGroups;
        private DataflowSampleParameters _sampleParameters;
        private List<VizMeta> _visualizationMeta;
        private bool _inheritDataflowOutputFromAncestor;
        /// <summary>
        /// Runtime reference to the activity whose template outputs are mirrored. It is not
        /// serialized; only _systemDataflowOutputAncestorID is, and that ID is resolved back into
        /// this reference in PerformPostDeserializationIntialisation.
        /// </summary>
        private IDataFlowActivity _dataflowOutputInheritActivity;
        /// <summary>
        /// Serialized ID of the mirrored ancestor. The InheritDataflowOutputsActivity setter keeps
        /// it in step with the reference, but setting this ID alone does not change the reference.
        /// </summary>
        private Guid? _systemDataflowOutputAncestorID;
        /// <summary>
        /// Stored value of IsInRejoinChain. It is only returned as-is when Interaction is not an
        /// Interaction; otherwise the getter recomputes and overwrites it on every read.
        /// </summary>
        private bool _isInRejoinChain;
        private ObservableCollection<IActionActivity> _actionActivities;
        /// <summary>
        /// Merged list of outputs built by SetBlockOutputs. The instance passed to the BlockOutputs
        /// setter is never stored; only its items are merged in here.
        /// </summary>
        private List<IBlockOutput> _BlockOutputs;
        private MetaItems _MetadataOverides;
        /// <summary>
        /// Per-output overrides as loaded by serialization. SetOutputs feeds them into
        /// GetActivityOverrides and then clears the list, after which the SystemOutputOverrides
        /// getter derives its value from _BlockOutputs instead.
        /// </summary>
        private List<ActivityOutputOverrides> _SystemOutputOverrides;
        /// <summary>
        /// Overrides whose output could not be matched by ID or name on the last rebuild. Each
        /// entry produces a validation message, and BeforeSave empties the collection.
        /// </summary>
        private ObservableCollection<ActivityOutputOverrides> _MissingOutputOverrides;
        /// <summary>
        /// Placeholder overrides sent as RuleMetadataOverrides on the command object and applied to
        /// BaseRuleMetadata during validation.
        /// </summary>
        private MetaItems _RuleMetadataOverrides;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        protected DataFlowActivityBase()
            : base()
        {
            // Assigned through the setter so the CollectionChanged handler is attached before any
            // action is added; that handler sets ParentActivity on new items.
            ActionActivities = new ObservableCollection<IActionActivity>();
            // Passing through the setter runs SetBlockOutputs with an empty list, which creates
            // _BlockOutputs as a separate empty list rather than storing this instance.
            BlockOutputs = new List<IBlockOutput>();
            MetadataOverides = new MetaItems();
            // Assigned to the field directly, so no property change is raised during construction.
            _SystemOutputOverrides = new List<ActivityOutputOverrides>();
            // Runs while no template is set, so the setter records no undo action for this
            // default.
            SeedGroupDistributionMode = OutputSeedGroupDistributionMode.Manual;
            GlobalSeedGroups = new UndoRedoCollection<SeedGroup>();
            IsInheritingDataflowOutputsFromAncestor = false;
            // MatchOverridesOnID is set on this collection only; MetadataOverides above is created
            // without it.
            RuleMetadataOverrides = new MetaItems() { MatchOverridesOnID = true };
            VisualizationMeta = new List<VizMeta>();
            MissingOutputOverrides = new ObservableCollection<ActivityOutputOverrides>();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// When true, this is a batch activity.  Otherwise it is interactive.  Interactions must maintian
        /// this consistency.  The default activity is interactive.
        /// </summary>
        public abstract bool IsBatchActivity
        {
            get;
        }

        /// <summary>
        /// Returns the record level wait applied to the dataflow input, if any.
        /// </summary>
        protected abstract TimeSpan? GetRecordLevelWait();

        /// <summary>
        /// This audience's audience template
        /// </summary>
        [SerializorProperty("dft", IsDynamic = true, Order = 3)]
        public IAudience DataflowTemplate
        {
            get { return _dataflowTemplate; }
            set
            {
                // Reference comparison: assigning the same template instance again does nothing,
                // while a different instance with the same ID still rewires the event hooks below.
                if (_dataflowTemplate != value)
                {
                    // create undo redo
                    Guid originalGuid = Guid.Empty;
                    // The old template is detached before the swap, so later saves of a template
                    // this activity no longer uses do not trigger SetOutputs here. Its ID is kept
                    // to detect a reload of the same audience.
                    if (_dataflowTemplate != null)
                    {
                        this.UnmonitorChildObjectValidationStatusEvents(_dataflowTemplate);
                        _dataflowTemplate.OnSave -= (_DataflowTemplate_OnSave);
                        originalGuid = _dataflowTemplate.ID;
                    }
                    // Recorded before the field changes, with old and new values. Undo reassigns
                    // through this setter, so the event hooks and output rebuild run again on undo
                    // and redo.
                    this.AddUndoRedoAction("audience", x => this.DataflowTemplate = x, _dataflowTemplate, value);

                    _dataflowTemplate = value;

                    if (_dataflowTemplate != null)
                    {
                        this.MonitorChildObjectValidationStatusEvents(_dataflowTemplate);
                        _dataflowTemplate.OnSave += (_DataflowTemplate_OnSave);
                    }

                    // When the new instance has the same ID as the one it replaces (for example a
                    // reloaded copy), only the hooks are rewired; children are not told and
                    // outputs are not rebuilt.
                    if (_dataflowTemplate != null
                        && _dataflowTemplate.ID == originalGuid)
                    {
                        // no need to reinitialise the same database
                        return;
                    }

                    // Both ordinary child activities and embedded actions are told about the new
                    // template before the outputs are rebuilt.
                    foreach (IInteractionActivity childActivity in this.Activities)
                    {
                        childActivity.OnParentAudienceChanged();
                    }
                    foreach (IInteractionActivity actionActivity in this.ActionActivities)
                    {
                        actionActivity.OnParentAudienceChanged();
                    }

                    // Rebuilds BlockOutputs from the new template, or empties them and resets
                    // MetadataOverides when the template is null.
                    SetOutputs();

                    // The change notification raised is "ProcessID", followed by the two
                    // validation refreshes.
                    RaisePropertyChanged("ProcessID");
                    ValidationStateChanged();
                    this.RaiseActivityOnlyValidationChange();
                }
            }
        }

        /// <summary>
        /// Returns the database ID of the underlying document audience or database audience, depending
        /// on whichever is in use and whether the system database is being used.  No particular 
        /// database ID is returned in the following cases:
        /// 
        /// - No dataflow template is set, so no audience is being used and the user must select the audience
        /// database.
        /// 
        /// - The template is a document audience and it is the system document audience.
        /// </summary>
        public override Guid? DatabaseID
        {
            get
            {
                // Resolution order: no template uses the base value; a DataflowTemplate gives its
                // AudienceDatabaseID; a DocumentAudience with an offer history definition gives
                // that definition's database; anything else falls back to the base value.
                if (_dataflowTemplate == null)
                {
                    return base.DatabaseID;
                }
                else if (_dataflowTemplate is Process.Dataflow.DataflowTemplate)
                {
                    return _dataflowTemplate.AudienceDatabaseID;
                }
                else if (_dataflowTemplate is Process.DocumentAudiences.DocumentAudience
                    && (_dataflowTemplate as Process.DocumentAudiences.DocumentAudience).OfferHistoryDefinition != null)
                {
                    var databaseID = (_dataflowTemplate as Process.DocumentAudiences.DocumentAudience).OfferHistoryDefinition.DatabaseID;
                    // A document audience on the main database returns null so the user picks the
                    // database; for example a definition whose DatabaseID equals MainDatabaseID
                    // gives null, while any other ID is returned unchanged.
                    if (databaseID == DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID)
                    {
                        // let user specify database
                        return null;
                    }
                    else
                    {
                        return databaseID;
                    }
                }
                else
                {
                    return base.DatabaseID;
                }
            }
        }

        /// <summary>
        /// When checked, the seed group behavior of the audience will be configurable.
        /// </summary>
        [SerializorProperty("sDstM")]
        public OutputSeedGroupDistributionMode SeedGroupDistributionMode
        {
            get { return _seedGroupDistributionMode; }
            set
            {
                if (_seedGroupDistributionMode != value)
                {
                    // Undo is recorded only once a template is set, so the constructor default and
                    // changes made before a template is chosen cannot be undone.
                    if (_dataflowTemplate != null)
                    {
                        this.AddUndoRedoAction("seed distribution behavior", x => this.SeedGroupDistributionMode = x, _seedGroupDistributionMode, value);
                    }
                    _seedGroupDistributionMode = value;
                    RaisePropertyChanged("SeedGroupDistributionMode");
                }
            }
        }

        /// <summary>
        /// When SeedGroupDistributionMode is manually set, this collection indicates which seed groups the resulting
        /// audience applies to.  If empty, it applies to all seed groups.
        /// </summary>
        [SerializorProperty("gSG", ResetIDEnabled = false)]
        public UndoRedoCollection<SeedGroup> GlobalSeedGroups
        {
            get { return _globalOutputSeedGroups; }
            set
            {
                if (_globalOutputSeedGroups != value)
                {
                    // The handler moves from the old collection to the new one, so edits to a
                    // replaced collection no longer mark this activity as edited.
                    if (_globalOutputSeedGroups != null)
                    {
                        _globalOutputSeedGroups.CollectionChanged -= _GlobalOutputSeedGroups_CollectionChanged;
                    }
                    _globalOutputSeedGroups = value;
                    if (_globalOutputSeedGroups != null)
                    {
                        // Initialize is called with this activity and a label before the handler
                        // is attached.
                        _globalOutputSeedGroups.Initialize(this, "seed groups");
                        _globalOutputSeedGroups.CollectionChanged += _GlobalOutputSeedGroups_CollectionChanged;
                    }
                    RaisePropertyChanged("GlobalSeedGroups");
                }
            }
        }
        private void _GlobalOutputSeedGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any add or remove in the seed group collection marks this activity as edited.
            this.PropogateEditStatus();
        }

        /// <inherit/>
        public override void UpdateSeedGroups(SeedGroups seedGroups)
        {
            // Errors are logged and rethrown, the same pattern used by most multi-step methods
            // below.
            try
            {
                // when updating, we also want to handle the case where the seed groups were renamed
                if (_globalOutputSeedGroups != null
                    && _globalOutputSeedGroups.Any()
                    && seedGroups != null)
                {
                    // Each kept group is matched in the new set by ID first, then by name, so a
                    // group recreated under a new ID but the same name survives. Example: kept
                    // groups (id1, "Gold") and (id2, "Silver") against a new set holding id1 and
                    // (id3, "Silver") give [id1, id3]; a group matching neither way is dropped.
                    var newGroups = new UndoRedoCollection<SeedGroup>();
                    foreach (var existingGroup in _globalOutputSeedGroups)
                    {
                        var matched = seedGroups.GetObject(existingGroup.ID);
                        if (matched == null)
                        {
                            matched = seedGroups.FirstOrDefault(s => s.Name == existingGroup.Name);
                        }
                        if (matched != null)
                        {
                            newGroups.Add(matched);
                        }
                    }
                    // The field is replaced directly rather than through the setter, so no
                    // GlobalSeedGroups property change is raised; the handler is moved by hand
                    // instead.
                    if (_globalOutputSeedGroups != null)
                    {
                        _globalOutputSeedGroups.CollectionChanged -= _GlobalOutputSeedGroups_CollectionChanged;
                    }
                    _globalOutputSeedGroups = newGroups;
                    if (_globalOutputSeedGroups != null)
                    {
                        _globalOutputSeedGroups.Initialize(this, "seed groups");
                        _globalOutputSeedGroups.CollectionChanged += _GlobalOutputSeedGroups_CollectionChanged;
                    }
                }
                // Runs after the remap, and only then are the embedded actions updated with the
                // same seed groups.
                base.UpdateSeedGroups(seedGroups);
                foreach (var a in this.ActionActivities)
                {
                    a.UpdateSeedGroups(seedGroups);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// The parameters for creating the id space sample
        /// </summary>
        [SerializorProperty("smpP")]
        public DataflowSampleParameters SampleParameters
        {
            get { return _sampleParameters; }
            set
            {
                if (_sampleParameters != value)
                {
                    // Reference comparison only; the parameters are passed unchanged as
                    // DataflowSample in GetCommandObject.
                    _sampleParameters = value;
                    RaisePropertyChanged("SampleParameters");
                }
            }
        }

        /// <summary>
        /// The list of offsets and source IDs for visualization
        /// </summary>
        [SerializorProperty("vM")]
        public List<VizMeta> VisualizationMeta
        {
            get { return _visualizationMeta; }
            set
            {
                if (_visualizationMeta != value)
                {
                    // Passed unchanged into DataflowParameters.VisualizationMeta in
                    // GetCommandObject.
                    _visualizationMeta = value;
                    RaisePropertyChanged("VisualizationMeta");
                }
            }
        }

        /// <summary>
        /// When true, the audience outputs of this audience are a mirror of an upstream audience.
        /// </summary>
        [SerializorProperty("iDOFA")]
        public bool IsInheritingDataflowOutputsFromAncestor
        {
            get
            {
                return _inheritDataflowOutputFromAncestor;
            }
            set
            {
                if (_inheritDataflowOutputFromAncestor != value)
                {
                    // Unlike SeedGroupDistributionMode, undo is recorded whether or not a template
                    // is set.
                    this.AddUndoRedoAction("inherit output behavior", x => this.IsInheritingDataflowOutputsFromAncestor = x, _inheritDataflowOutputFromAncestor, value);
                    _inheritDataflowOutputFromAncestor = value;
                    RaisePropertyChanged("IsInheritingDataflowOutputsFromAncestor");
                    // Mirroring changes what OutputMetaData and MetaData return, so validation is
                    // refreshed.
                    ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// This property will be populated if IsInheritingDataflowOutputsFromAncestor is true.  This denotes
        /// the sample that this audience will inherit outputs from.
        /// </summary>
        public IDataFlowActivity InheritDataflowOutputsActivity
        {
            get
            {
                return _dataflowOutputInheritActivity;
            }
            set
            {
                if (_dataflowOutputInheritActivity != value)
                {
                    // Setting the reference also sets or clears the serialized ancestor ID, so
                    // both always change together through this setter.
                    _dataflowOutputInheritActivity = value;
                    if (_dataflowOutputInheritActivity != null)
                    {
                        _systemDataflowOutputAncestorID = _dataflowOutputInheritActivity.ID;
                    }
                    else
                    {
                        _systemDataflowOutputAncestorID = null;
                    }
                    RaisePropertyChanged("InheritDataflowOutputsActivity");
                }
            }
        }

        /// <summary>
        /// This is the ID of the activity that we're inheriting from (out of the same interaction only)
        /// </summary>
        [SerializorProperty("sDOAI")]
        public Guid? SystemDataflowOutputAncestorID
        {
            get { return _systemDataflowOutputAncestorID; }
            set
            {
                // Stores the ID only. The reference is resolved from it in
                // PerformPostDeserializationIntialisation, and only when the ID has a value and a
                // workflow is attached.
                if (_systemDataflowOutputAncestorID != value)
                {
                    _systemDataflowOutputAncestorID = value;
                    RaisePropertyChanged("SystemDataflowOutputAncestorID");
                }
            }
        }

        /// <summary>
        /// If true then this activity which an audience has been present is in the rejoin chain
        /// </summary>
        [SerializorProperty("rjC")]
        public bool IsInRejoinChain
        {
            get
            {
                // When Interaction is an Interaction, the value is recomputed: true if this
                // activity or any IDataflowInputs ancestor has at least one additional input
                // source. Otherwise the stored value, such as a deserialized one, is returned and
                // the setter's value stands.
                if (Interaction is Interaction)
                {
                    _isInRejoinChain = HasAdditionalInputSources(this)
                        || GetAncestorActivities<IDataflowInputs>().Any(HasAdditionalInputSources);
                }
                return _isInRejoinChain;
            }
            set { _isInRejoinChain = value; }
        }

        /// <summary>
        /// True when an audience activity declares at least one additional input source beyond its primary input.
        /// </summary>
        static bool HasAdditionalInputSources(IDataflowInputs activity) =>
            activity?.AdditionalInputSources != null && activity.AdditionalInputSources.Count > 0;

        /// <summary>
        /// Returns the list of outputs for the base template.  For dataflow directly feed 
        /// into this activity, see this.InputMetaData.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<IBlockOutput> OutputMetaData
        {
            get
            {
                // Precedence: the mirrored ancestor's template outputs when mirroring is on and
                // resolved, then this template's outputs, then a new empty collection. That empty
                // collection is built per call, so items added to it are lost.
                if (_inheritDataflowOutputFromAncestor
                    && _dataflowOutputInheritActivity != null
                    && _dataflowOutputInheritActivity.DataflowTemplate != null)
                {
                    return _dataflowOutputInheritActivity.DataflowTemplate.OutputMetaData;
                }
                else if (this.DataflowTemplate != null)
                {
                    return this.DataflowTemplate.OutputMetaData;
                }
                else
                {
                    return new System.Collections.ObjectModel.ObservableCollection<IBlockOutput>();
                }
            }
        }
      
        void _DataflowTemplate_OnSave(object sender, EventArgs e)
        {
            // Another editor saving the template rebuilds the outputs here and refreshes
            // validation, keeping BlockOutputs in step with the saved template.
            SetOutputs();
            this.ValidationStateChanged();
            this.RaiseActivityOnlyValidationChange();
        }
        #endregion

        // ACTION ACTIVITIES

        #region Embedded Action Activities Method

        /// <summary>
        /// Adds an embedded action activity to the data flow activity.
        /// </summary>
        /// <param name="activity">The embedded action activity being added.</param>
        public void AddEmbeddedActionActivity(IActionActivity activity)
        {
            // Adding an action that is already embedded is ignored, so the wiring below runs once
            // per action.
            if (ActionActivities.Contains(activity))
            {
                return;
            }

            // Workflow and parent are set before the add so the initialisation below sees them.
            activity.Workflow = Workflow;
            activity.ParentActivity = this;

            // we need to make sure this is not in the list of orphaned activities and remove
            // it if so, since it will never run as this activity would have been serialised
            // with its child.
            if (Interaction != null)
            {
                // Covered by the existing comment; the interaction is taken from this activity, or
                // else from the workflow.
                Interaction.RemoveOrphanedActivity(activity);
            }
            else if (Workflow != null && Workflow.Interaction != null)
            {
                Workflow.Interaction.RemoveOrphanedActivity(activity);
            }
            // The add fires _ActionActivities_CollectionChanged, which marks this activity edited,
            // refreshes validation and sets ParentActivity again.
            ActionActivities.Add(activity);
            // Passes false, whereas PerformPostAddIntialisation on this activity passes true to
            // each action it already holds.
            activity.PerformPostAddIntialisation(false);

            // Flattens a pass-input action: its child action activities are moved up into this
            // activity's ActionActivities, recursively, and their IDs are recorded in
            // UIChildActivities. Example: a pass-input P with an action child C and a non-action
            // child X ends with X still under P, C embedded here and C's ID in
            // P.UIChildActivities.
            if (activity.IsPassInputActivity
                && activity.Activities.Any())
            {
                // A snapshot is iterated because the loop removes children from the same
                // collection.
                foreach (var childActivity in activity.Activities.ToList())
                {
                    if (childActivity is IActionActivity childActionActivity)
                    {
                        activity.Activities.Remove(childActionActivity);
                        AddEmbeddedActionActivity(childActionActivity);
                        if (!activity.UIChildActivities.Contains(childActionActivity.ID))
                        {
                            activity.UIChildActivities.Add(childActionActivity.ID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reverses the flattening done by AddEmbeddedActionActivity: removes the activity from
        /// ActionActivities, finds each child listed by ID in UIChildActivities among the embedded
        /// actions, moves it back under the activity and recurses into it. The ID list is then
        /// cleared. A child's lookup happens before its own recursive call removes it from
        /// ActionActivities.
        /// </summary>
        private void DetatchReconnectUIChildren(IActionActivity activity)
        {
            try
            {
                ActionActivities.Remove(activity);
                if (activity.IsPassInputActivity && activity.UIChildActivities != null && activity.UIChildActivities.Any())
                {
                    foreach (var childID in activity.UIChildActivities)
                    {
                        var child = ActionActivities.Where(embA => embA.ID == childID).FirstOrDefault();
                        if (child != null)
                        {
                            // The child's ParentActivity is set to this activity, not to the
                            // activity it is being moved under.
                            child.ParentActivity = this;
                            child.Interaction = Interaction;
                            activity.Activities.Add(child);
                            DetatchReconnectUIChildren(child);
                        }
                    }
                    activity.UIChildActivities.Clear();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Detaches an embedded action activity from the data flow activity. Note, that this
        /// does not simply remove the activity.  This will check if the activity is a
        /// pass in activity and has embedded children.  Those children will then be attached to you 
        /// and the orphan list so the data is not lost.
        /// </summary>
        /// <param name="activity"></param>
        public void DetachEmbeddedActionActivity(IActionActivity activity)
        {
            try
            {
                // Looks the action up by ID, so the caller may pass a different instance with the
                // same ID; an ID not found here leaves the method without effect.
                activity = (from act in ActionActivities where act.ID == activity.ID select act).FirstOrDefault();

                if (activity != null)
                {
                    // The action is told its input is going away before its UI children are
                    // reattached under it.
                    activity.OnDataInputRemoval();
                    DetatchReconnectUIChildren(activity);
                    if (Interaction != null)
                    {
                        // The detached action goes to the interaction's orphan list so its
                        // configuration is kept; the workflow is then told about the detach.
                        Interaction.AddOrphanedActivity(activity);
                    }
                    if (Workflow != null)
                    {
                        Workflow.OnActivityDetached(activity);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns a list of all activity objects of the specified type T from this activity and all of its
        /// child objects (random samples etc).  This allows us to lookup the activity/activities of the desired
        /// type.  It also optionally allows us to skip the subtree of a particular activity.  This has been
        /// done in order to support map activities.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="stopAtActivity"></param>
        public override List<T> GetActivities<T>(IInteractionActivity stopAtActivity)
        {
            // Base results come first, then each action in order: the action itself if it is a T,
            // then its subtree. Only the subtree of stopAtActivity is skipped; stopAtActivity is
            // still included when it is a T.
            var retVal = base.GetActivities<T>(stopAtActivity);
            foreach (var action in ActionActivities)
            {
                if (action is T)
                {
                    retVal.Add((T)action);
                }
                if (action != stopAtActivity)
                {
                    retVal.AddRange(action.GetActivities<T>(stopAtActivity));
                }
            }
            return retVal;
        }

        /// <summary>
        /// This is overriden in the base class which is responsible for the analysis subtypes. AS this is the parent for edit subtypes,
        /// overrwriting here. 
        /// </summary>
        public override bool IsFulfillmentActivity
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes an embedded action activity from the data flow activity. This
        /// should only be called from the UI where the embedded activity does not
        /// have the data flow activity as its parent workflow.  Calling this on a
        /// regular activity will cause serious problems.
        /// </summary>
        /// <param name="activity">The embedded action activity being deleted.</param>
        public void DeleteEmbeddedActionActivity(IActionActivity activity)
        {
            try
            {
                // UI children listed by ID are deleted first, recursively, while they can still be
                // found in ActionActivities.
                if (activity.IsPassInputActivity && activity.UIChildActivities != null && activity.UIChildActivities.Any())
                {
                    foreach (var childID in activity.UIChildActivities)
                    {
                        var child = ActionActivities.Where(embA => embA.ID == childID).FirstOrDefault();
                        if (child != null)
                        {
                            DeleteEmbeddedActionActivity(child);
                        }
                    }
                }

                // Removal is by ID match. Unlike DetachEmbeddedActionActivity, nothing is added to
                // the orphan list, OnDataInputRemoval is not called and UIChildActivities is left
                // as it is.
                var actList = ActionActivities.Where(act => act.ID == activity.ID);
                if (actList.Any())
                {
                    activity = actList.First();
                    ActionActivities.Remove(activity);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
        #endregion

        #region Action Activities Public Properties

        /// <summary>
        /// A list of action activities that are 'embedded' in the data flow activity.
        /// </summary>
        [SerializorProperty("aa", PropogateSaveStatus = true)]
        public ObservableCollection<IActionActivity> ActionActivities
        {
            get { return _actionActivities; }
            set
            {
                if (_actionActivities != value)
                {
                    // The collection handler moves to the new collection, so only the current
                    // collection's changes mark this activity edited and set parents.
                    if (_actionActivities != null)
                    {
                        _actionActivities.CollectionChanged -= _ActionActivities_CollectionChanged;
                    }
                    _actionActivities = value;
                    if (_actionActivities != null)
                    {
                        _actionActivities.CollectionChanged += _ActionActivities_CollectionChanged;
                    }
                    RaisePropertyChanged("ActionActivities");
                }
            }
        }
        private void _ActionActivities_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Runs on every add, remove or replace in ActionActivities: marks the activity edited,
            // refreshes validation and points each new item's ParentActivity at this activity.
            // Removed items are left untouched.
            this.PropogateEditStatus();
            this.ValidationStateChanged();

            if (e.NewItems != null)
            {
                foreach (object obj in e.NewItems)
                {
                    if (obj is IInteractionActivity)
                    {
                        (obj as IInteractionActivity).ParentActivity = this;
                    }
                }
            }
        }

        /// <summary>
        /// Property that sets the parent workflow/audience for this data flow activity
        /// </summary>
        public override InteractionWorkflow Workflow
        {
            get
            {
                return base.Workflow;
            }
            set
            {
                // The new workflow is pushed to every embedded action as well. The null check
                // covers the time before the constructor body assigns the collection.
                base.Workflow = value;
                if (ActionActivities != null)
                {
                    foreach (IInteractionActivity act in ActionActivities)
                    {
                        act.Workflow = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the interaction object for this activity
        /// </summary>
        public override IWorkflowContainer Interaction
        {
            get
            {
                return base.Interaction;
            }
            set
            {
                // Same propagation as Workflow, but for the interaction.
                base.Interaction = value;
                if (ActionActivities != null)
                {
                    foreach (IInteractionActivity act in ActionActivities)
                    {
                        act.Interaction = value;
                    }
                }
            }
        }

        #endregion

        #region Serialisation Overrides

        /// <summary>
        /// Returns the default interaction namespace for serialisation
        /// </summary>
        protected override XNamespace DefaultNamespace
        {
            get { return InteractionWorkflow.InteractiveLibraryNamespace; }
        }

        /// <summary>
        /// Returns the node name for the base interaction class.
        /// </summary>
        protected override string NodeName
        {
            get
            {
                // Element name used when this activity is serialized to XML.
                return "InvokeDataFlowActivity";
            }
        }

        /// <summary>
        /// DataFlow activity can never be the last activity in an interction.
        /// </summary>
        public override bool IsValidEndActivity
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Indicates whether or not all paths of this interactive workflow include a StopActivity
        /// </summary>
        public override bool HasStopActivities
        {
            get
            {
                // Leaf case: with no children and no actions, the result is true only when this is
                // an end activity.
                if (Activities.Count == 0 && ActionActivities.Count == 0)
                {
                    if (this.IsEndActivity)
                    {
                        return true;
                    }
                    return false;
                }

                bool retVal = true;
                // Every child and then every action must report true. The first false returns at
                // once, so one path without a stop makes the whole result false.
                foreach (IInteractionActivity activity in Activities)
                {
                    retVal = activity.HasStopActivities;
                    if (!retVal)
                    {
                        return false;
                    }
                }
                foreach (IActionActivity activity in ActionActivities)
                {
                    retVal = activity.HasStopActivities;
                    if (!retVal)
                    {
                        return false;
                    }
                }
                return retVal;
            }
        }

        /// <inherit/>
        public override bool HasChainedFulfillmentActivities
        {
            get
            {
                // True when the base reports chained fulfillment activities or when any embedded
                // action does.
                if(base.HasChainedFulfillmentActivities)
                {
                    return true;
                }
                foreach (IActionActivity activity in ActionActivities)
                {
                    if (activity.HasChainedFulfillmentActivities)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Invokes the ExecutionInitialisation call on embedded actions
        /// </summary>
        /// <param name="currentWave"></param>
        public override void ExecutionInitialisation(int currentWave)
        {
            // Base first, then each action with the same wave number.
            base.ExecutionInitialisation(currentWave);
            foreach (IActionActivity action in ActionActivities)
            {
                action.ExecutionInitialisation(currentWave);
            }
        }

        /// <summary>
        /// Updates the embedded actions before execute is called
        /// </summary>
        /// <param name="updateParameters"></param>
        public override void UpdateBeforeExecute(Dictionary<string, object> updateParameters)
        {
            // Each action receives the same dictionary after the base has processed it.
            base.UpdateBeforeExecute(updateParameters);
            foreach (IActionActivity action in ActionActivities)
            {
                action.UpdateBeforeExecute(updateParameters);
            }
        }

        /// <summary>
        /// Retrives a complete list of all child activities and their unique ID from this interactions tree (children are not included
        /// in Activities dictionary.
        /// </summary>
        /// <param name="activities"></param>
        /// <param name="defaultStatus"></param>
        /// <param name="workflowAssociationInstanceID"></param>
        public override void GetAllActivityInfos(Dictionary<Guid, IActivityInfo> activities, WorkflowInstanceStatus defaultStatus, int workflowAssociationInstanceID, bool isSandBox)
        {
            // Each action adds its own info. If the entry under its ID is an
            // ActivityInfoInteraction, it is then flagged as a child action, overriding the false
            // that GetActivityInfo sets. Entries of other info types keep their own flag.
            base.GetAllActivityInfos(activities, defaultStatus, workflowAssociationInstanceID, isSandBox);
            foreach (IActionActivity action in ActionActivities)
            {
                action.GetAllActivityInfos(activities, defaultStatus, workflowAssociationInstanceID, isSandBox);
                if (activities.ContainsKey(action.ID))
                {
                    var actionInfo = activities[action.ID] as ActivityInfoInteraction;
                    if (actionInfo != null)
                    {
                        actionInfo.IsChildAction = true;
                    }
                }
            }
        }

        /// <summary>
        /// Builds execution plans for this interaction and any actions
        /// </summary>
        /// <param name="plan"></param>
        /// <returns></returns>
        public override PelneRex.Resonance.Execution.ICommandObject BuildExecutionPlan(PelneRex.Resonance.Execution.ExecutionPlan plan)
        {
            try
            {
                // The base command is created first so each action's command can be linked to its
                // ID in both directions.
                var thisCommand = base.BuildExecutionPlan(plan);

                foreach (var a in _actionActivities)
                {
                    // An interactive dataflow action, plus the child interactives found by
                    // GetChildInteractiveActivities, is added to the plan here through
                    // GetCommandObject, each linked directly under this command.
                    if (a is InteractiveDataflowActivity)
                    {
                        var actions = new List<InteractiveDataflowActivity> { a as InteractiveDataflowActivity };
                        actions.AddRange(a.GetChildInteractiveActivities());
                        foreach (var action in actions)
                        {
                            var executionPlan = action.GetCommandObject();
                            plan.CommandObjects.Add(executionPlan);
                            executionPlan.ParentCommandObjects.Add(thisCommand.ID);
                            thisCommand.ChildCommandObjects.Add(executionPlan.ID);
                        }

                    }
                    else
                    {
                        // Other actions build their own plan entries, and only the parent and
                        // child links are added here.
                        var executionPlan = a.BuildExecutionPlan(plan);
                        executionPlan.ParentCommandObjects.Add(thisCommand.ID);
                        thisCommand.ChildCommandObjects.Add(executionPlan.ID);
                    }
                }
                return thisCommand;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <inherit/>
        public override ParameterList<IParameter> Parameters
        {
            get
            {
                // The embedded rule parameters are added only for a DataflowTemplate; other
                // template types contribute nothing here.
                var parms = base.Parameters;
                if (_dataflowTemplate != null && _dataflowTemplate is Process.Dataflow.DataflowTemplate)
                {
                    parms.AddRange((_dataflowTemplate as Process.Dataflow.DataflowTemplate).EmbeddedRuleParameters, true);
                }
                return parms;
            }
        }

        /// <summary>
        /// Returns a command object for this activity
        /// </summary>
        /// <returns></returns>
        public override PelneRex.Resonance.Execution.ICommandObject GetCommandObject()
        {
            try
            {
                // The alert texts and trigger type are read null-safely, so an activity without a
                // workflow, association or trigger leaves them null.
                var retval = new AudienceCommandObject
                {
                    ID = CommandID,
                    Name = Name,
                    ActivityID = ID,
                    DatabaseID = DatabaseID,
                    RuleMetadataOverrides = _RuleMetadataOverrides,
                    TerminateOnError = TerminateOnError,
                    AlertSubjectTextBuilder = this.Workflow?.Association?.AlertSubjectTextBuilder,
                    AlertDescriptionTextBuilder = this.Workflow?.Association?.AlertDescriptionTextBuilder,
                    TriggerType = this.Workflow?.Association?.Trigger?.SubTypeName
                };

                // Guid.Empty stands for "no audience" when no template is set.
                if (DataflowTemplate == null)
                {
                    retval.AudienceID = Guid.Empty;
                }
                else
                {
                    retval.AudienceID = DataflowTemplate.ID;
                }

                // Read here, so the rejoin check is recomputed at the moment the command is built.
                retval.IsInRejoinChain = this.IsInRejoinChain;
                
                // The parent is resolved in order: an explicit input source with an activity ID,
                // then a parent dataflow, then a parent fulfillment activity, else both IDs are
                // Guid.Empty.
                if(ActivityInput != null
                    && ActivityInput.ActivityInputSourceType != InputSourceType.None
                    && ActivityInput.InputActivityID.HasValue)
                {
                    retval.ParentActivityID = ActivityInput.InputActivityID.Value;
                    // The association ID is taken from the input only for SameInteraction sources
                    // that name one. Any other source uses this activity's own workflow
                    // association, or Guid.Empty without one.
                    if(ActivityInput.ActivityInputSourceType == InputSourceType.SameInteraction
                        && ActivityInput.InputWorkflowAssociationID.HasValue)
                    {
                        retval.ParentWorkflowAssociationID = ActivityInput.InputWorkflowAssociationID.Value;
                    }
                    else
                    {
                        if(Workflow != null
                            && Workflow.Association != null)
                        {
                            retval.ParentWorkflowAssociationID = Workflow.Association.ID;
                        }
                        else
                        {
                            retval.ParentWorkflowAssociationID = Guid.Empty;
                        }
                    }
                }
                else if(HasDataflowInputs)
                {
                    retval.ParentActivityID = ParentDataflow.ID;
                    if (ParentDataflow.Workflow != null && ParentDataflow.Workflow.Association != null)
                    {
                        retval.ParentWorkflowAssociationID = ParentDataflow.Workflow.Association.ID;
                    }
                    else
                    {
                        retval.ParentWorkflowAssociationID = Guid.Empty;
                    }
                }
                else if(HasFulfillmentInputs)
                {
                    // When the fulfillment activity sits under an interactive dataflow activity,
                    // that parent's ID is used in place of the fulfillment activity's own.
                    if (ParentFulfillmentActivity.ParentActivity is InteractiveDataflowActivity)
                    {
                        retval.ParentActivityID = ParentFulfillmentActivity.ParentActivity.ID;
                    }
                    else
                    {
                        retval.ParentActivityID = ParentFulfillmentActivity.ID;
                    }
                    if (ParentFulfillmentActivity.Workflow != null && ParentFulfillmentActivity.Workflow.Association != null)
                    {
                        retval.ParentWorkflowAssociationID = ParentFulfillmentActivity.Workflow.Association.ID;
                    }
                    else
                    {
                        retval.ParentWorkflowAssociationID = Guid.Empty;
                    }
                }
                else
                {
                    retval.ParentActivityID = Guid.Empty;
                    retval.ParentWorkflowAssociationID = Guid.Empty;
                }

                if(Workflow?.Association?.AutoReplayOptions != null)
                {
                    retval.AutoReplayOptions = Workflow.Association.AutoReplayOptions;
                }

                // Input type, samples, meta, fulfillment inputs, record level wait, sample
                // parameters and visualization meta are all captured into one parameter object
                // sent with the command.
                var dataflowParameters = new DataflowParameters
                {
                    InputType = InputType,
                    InputSamples = GetResolvedInputSamples(),
                    InputMeta = InputMeta,
                    FulfillmentInputs = FulfillmentInputs,
                    RecordLevelWaitDuration = GetRecordLevelWait(),
                    DataflowSample = SampleParameters,
                    VisualizationMeta = VisualizationMeta,
                    InputSource = ActivityInput
                };
                // Mirroring is sent only when the flag is on and the ancestor reference has been
                // resolved; the flag alone sends nothing.
                if (_inheritDataflowOutputFromAncestor && _dataflowOutputInheritActivity != null)
                {
                    dataflowParameters.InheritDataflowOutputFromAncestor = true;
                    dataflowParameters.DataflowOutputFromAncestorActivityID = _dataflowOutputInheritActivity.ID;
                }

                // Bindings without a source or with a missing or empty activity ID are skipped, so
                // only additional inputs that point at an activity are sent.
                if (AdditionalInputSources != null)
                {
                    foreach (var binding in AdditionalInputSources)
                    {
                        if (binding.Source != null
                            && binding.Source.InputActivityID.HasValue
                            && binding.Source.InputActivityID.Value != Guid.Empty)
                        {
                            var src = binding.Source;
                            var srcType = binding.Source.SourceInputType;
                            TimeSpan? additionalDelay = null;
                            // When the source activity is a DelayActivity, the chain is resolved
                            // through the delays to the activity behind them. If that differs from
                            // the delay itself, the source is rebuilt to point at it and the delay
                            // reported by ResolveThroughDelays is sent as the record level wait.
                            // Non-delay sources keep their binding and send no wait.
                            var externalWorkflow = ResolveAdditionalSourceActivity(binding.Source);
                            if (externalWorkflow is DelayActivity)
                            {
                                var upstreamReal = DelayActivity.ResolveThroughDelays(externalWorkflow,
                                    out var addedDelay);
                                if (upstreamReal != null && !ReferenceEquals(upstreamReal, externalWorkflow))
                                {
                                    additionalDelay = addedDelay;
                                    src = new ActivityInputSource { OwnerActivity = this };
                                    src.SetExternalActivity(upstreamReal);
                                    srcType = src.SourceInputType;
                                }
                            }
                            dataflowParameters.AdditionalInputSources.Add(new DataflowInputSourceParameters
                            {
                                InputType = srcType,
                                InputSamples = binding.InputSamples,
                                FulfillmentInputs = binding.FulfillmentInputs,
                                InputSource = src,
                                RecordLevelWait = additionalDelay
                            });
                        }
                    }
                }

                retval.DataflowParameters = dataflowParameters;

                // Each embedded activity's built actions are collected. Each action gets the
                // activity's input meta, falls back to the activity's input samples when it has
                // none, and channel executions also take the activity's metadata overrides.
                var actions = new ProcessInteractionAction { Name = Name, ActivityType = SubTypeName };
                foreach (var activity in ActionActivities)
                {
                    var actionsList = activity.BuildActions();
                    foreach (var action in actionsList)
                    {
                        action.InputMeta = activity.InputMeta;
                        if (action.InputSamples == null || action.InputSamples.Count == 0)
                        {
                            action.InputSamples = activity.InputSamples;
                        }
                        if (action is ActionChannelExecution)
                        {
                            (action as ActionChannelExecution).MetadataOverides = activity.MetadataOverides;
                        }
                        actions.AddAction(action);
                    }
                }

                retval.EmbeddedActions = actions;

                // Output overrides come from the SystemOutputOverrides getter, so after SetOutputs
                // has cleared the stored list they are derived from the current BlockOutputs.
                if (_MetadataOverides != null)
                {
                    var overrides = new ActivityMetaOverrides
                    {
                        MetadataOverides = _MetadataOverides,
                        OutputOverrides = this.SystemOutputOverrides
                    };
                    retval.MetaOverrides = overrides;
                }

                return retval;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        private IInteractionActivity ResolveAdditionalSourceActivity(ActivityInputSource src)
        {
            // Returns null when there is no source or no activity ID.
            if (src == null || !src.InputActivityID.HasValue)
            {
                return null;
            }
            // This activity's workflow is searched unless the source is SameInteraction and names
            // an association, in which case that association's workflow in the interaction is
            // used. Any missing link along the null-safe chain yields null.
            var workflow = this.Workflow;
            if (src.ActivityInputSourceType == InputSourceType.SameInteraction)
            {
                if (src.InputWorkflowAssociationID.HasValue)
                {
                    workflow = this.Interaction?.GetWorkflowAssociation(src.InputWorkflowAssociationID.Value)?.Workflow;
                }
            }
            return workflow?.GetActivity(src.InputActivityID.Value);
        }

        /// <summary>
        /// Retrieves child interactives from the action activities, otherwise use default behaviour
        /// from the MatrixOutDisplay class.
        /// </summary>
        /// <returns></returns>
        public override List<InteractiveDataflowActivity> GetChildInteractiveActivities()
        {
            // Each action contributes itself when it is interactive, followed by its own
            // interactive descendants.
            var retval = base.GetChildInteractiveActivities();
            foreach (var action in ActionActivities)
            {
                if (action is InteractiveDataflowActivity)
                {
                    retval.Add(action as InteractiveDataflowActivity);
                }
                retval.AddRange(action.GetChildInteractiveActivities());
            }
            return retval;
        }

        /// <summary>
        /// Returns true if all activity names are unique in this interaction
        /// </summary>
        /// <param name="names"></param>
        /// <returns></returns>
        public override bool HasUniqueNames(List<string> names)
        {
            // The same names list is passed through base and every action, so a name seen anywhere
            // in the tree counts against the rest; the first duplicate stops the check.
            if (base.HasUniqueNames(names) == false)
            {
                return false;
            }

            foreach (var action in this.ActionActivities)
            {
                if (action.HasUniqueNames(names) == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// After adding a new activity to the workflow, this method will be called
        /// </summary>
        public override void PerformPostAddIntialisation(bool isPreAttached)
        {
            // Actions are initialised with true, as already attached, after the base.
            base.PerformPostAddIntialisation(isPreAttached);
            if (ActionActivities != null)
            {
                foreach (var action in ActionActivities)
                {
                    action.PerformPostAddIntialisation(true);
                }
            }
        }

        /// <summary>
        /// After deserialising the workflow, this method will be called
        /// </summary>
        public override void PerformPostDeserializationIntialisation()
        {
            // Actions are initialised before the base, the reverse of
            // PerformPostCopyIDReferenceUpdate's base-last order only in name; both run actions
            // first.
            foreach (var action in this.ActionActivities)
            {
                action.PerformPostDeserializationIntialisation();
            }
            base.PerformPostDeserializationIntialisation();
            // The mirrored ancestor is resolved from its serialized ID. A lookup that returns null
            // leaves the reference null, and because the setter ignores an unchanged value, the
            // stored ID is kept.
            if(_systemDataflowOutputAncestorID.HasValue && this.Workflow != null)
            {
                this.InheritDataflowOutputsActivity = (IDataFlowActivity)this.Workflow.GetActivity(_systemDataflowOutputAncestorID.Value);
            }
        }

        /// <summary>
        /// This is called after the ids have been initialised on a copy/pasted activity, if you have ID reference
        /// look ups, this is where to update them.
        /// </summary>
        /// <param name="idLookup"></param>
        public override void PerformPostCopyIDReferenceUpdate(Dictionary<Guid, Guid> idLookup)
        {
            // Actions remap their ID references before the base does.
            foreach (var action in this.ActionActivities)
            {
                action.PerformPostCopyIDReferenceUpdate(idLookup);
            }

            base.PerformPostCopyIDReferenceUpdate(idLookup);
        }

        /// <summary>
        /// Retrieves information about this activity for use in helping users see the workflow status
        /// </summary>
        /// <returns></returns>
        protected override IActivityInfo GetActivityInfo(WorkflowInstanceStatus defaultStatus, int workflowAssociationInstanceID)
        {
            // HasLog and HasResults start false and IsChildAction false; GetAllActivityInfos later
            // sets IsChildAction for embedded actions.
            var info = new ActivityInfoInteraction
            {
                ActivityID = this.ID,
                Status = defaultStatus,
                Name = this.Name,
                IsInteractive = this.IsInteractive,
                WorkflowAssociationInstanceID = workflowAssociationInstanceID,
                HasLog = false,
                HasResults = false,
                Type = this.SubTypeName,
                IsChildAction = false,
                AssemblyQualifiedName = this.GetType().AssemblyQualifiedName
            };

            if (DataflowTemplate == null)
            {
                info.HasDataflowTemplateAssociation = false;
            }
            else
            {
                info.HasDataflowTemplateAssociation = true;
            }
            // Only direct embedded actions are listed, not their descendants.
            foreach (var action in this.ActionActivities)
            {
                info.ChildActions.Add(action.ID);
            }
            return info;
        }

        /// <summary>
        /// Searches and returns an activity by its unique ID looking in this list of activities
        /// and it's child / dataflow activities.
        /// </summary>
        /// <param name="activityID"></param>
        /// <returns></returns>
        public override IInteractionActivity GetActivity(Guid activityID)
        {
            // The base search runs first; then each action is checked by its own ID and then
            // searched inside, in collection order, and the first hit is returned.
            IInteractionActivity activity = base.GetActivity(activityID);
            if (activity != null)
            {
                return activity;
            }
            foreach (IActionActivity action in ActionActivities)
            {
                if (action.ID == activityID)
                {
                    return action;
                }
                activity = action.GetActivity(activityID);
                if (activity != null)
                {
                    return activity;
                }
            }
            return null;
        }

        /// <summary>
        /// This method is used by interactions to get a unique list of all interactive
        /// activities so that they can be invoked during execution (a child activity may be
        /// invoked more than once, but must only be interactive once).
        /// </summary>
        /// <param name="interactiveIDs"></param>
        public override void BuildInteractiveList(List<Guid> interactiveIDs)
        {
            // The shared ID list is extended by the base and then by every action.
            base.BuildInteractiveList(interactiveIDs);
            foreach (var action in ActionActivities)
            {
                action.BuildInteractiveList(interactiveIDs);
            }
        }

        /// <summary>
        /// When true, the dataflow inputs are optional and the activity can still be considered valid
        /// without them.
        /// </summary>
        protected virtual bool IsDataflowOptional => ActivityInput != null
                    && ActivityInput.ActivityInputSourceType != InputSourceType.None;

        /// <inherit/>
        public override List<string> ActivityOnlyValidationIssues
        {
            get
            {
                // Issues are appended to the base list.
                var a = base.ActivityOnlyValidationIssues;
                string name = this.Name;
                if (string.IsNullOrEmpty(this.Name))
                {
                    name = "Unnamed activity";
                }

                // Template and metadata checks run only when no explicit input source is set;
                // otherwise the dataflow counts as optional.
                if (!IsDataflowOptional)
                {
                    // if dataflow is config'ed and not valid
                    if (DataflowTemplate == null)
                    {
                        // The three template checks form an else-if chain, so at most one of them
                        // is reported.
                        a.Add(ValidationIssue.AudienceHasNotBeenConfiguredWithFormat(name));
                    }
                    else if (DataflowTemplate.IsFileTemplate)
                    {
                        a.Add(ValidationIssue.AudienceIsATemplateAndCannotBeUsedDirectlyInAWorkflowActivityWithFormat(name, DataflowTemplate.Name));
                    }
                    else if (!DataflowTemplate.IsValid)
                    {
                        a.Add(ValidationIssue.AudienceIsInvalidWithFormat(name));
                    }
                    if (MetadataOverides != null)
                    {
                        foreach (var metaItem in MetadataOverides)
                        {
                            // A required item counts as missing when its value is a blank or
                            // whitespace string or null. Example: Value "  " is reported, while
                            // Value 0 of a non-string type passes.
                            if (metaItem.IsRequired
                                && metaItem.Value is string
                                && string.IsNullOrWhiteSpace((string)metaItem.Value))
                            {
                                a.Add(ValidationIssue.MetadataFieldMustBeProvidedWithAValueWithFormat(name, metaItem.Name));
                            }
                            else if (metaItem.IsRequired
                                && metaItem.Value == null)
                            {
                                a.Add(ValidationIssue.MetadataFieldMustBeProvidedWithAValueWithFormat(name, metaItem.Name));
                            }
                        }
                    }
                    if (_BlockOutputs != null)
                    {
                        // The same required-value rule is applied per block output, and the
                        // message also names the output's SampleName.
                        foreach (var output in _BlockOutputs)
                        {
                            foreach (var metaItem in output.MetadataOverides)
                            {
                                if (metaItem.IsRequired
                                    && metaItem.Value is string
                                    && string.IsNullOrWhiteSpace((string)metaItem.Value))
                                {
                                    a.Add(ValidationIssue.MetadataFieldMustBeProvidedWithAValueWith3Args(name, metaItem.Name, output.SampleName));
                                }
                                else if (metaItem.IsRequired
                                    && metaItem.Value == null)
                                {
                                    a.Add(ValidationIssue.MetadataFieldMustBeProvidedWithAValueWith3Args(name, metaItem.Name, output.SampleName));
                                }
                            }
                        }
                    }
                }
                // Reported even when the dataflow is optional; BeforeSave clears these entries.
                if (_MissingOutputOverrides != null)
                {
                    foreach (var issue in _MissingOutputOverrides)
                    {
                        a.Add($"[{name}] The audience output '{issue.OutputName}' no longer exists. Metadata overrides cannot be applied. Saving will clear this message.");
                    }
                }
                if (this.DataflowTemplate != null && this.DataflowTemplate.IsEmbeddedAudienceOnly)
                {
                    a.Add(ValidationIssue.AudienceHasBeenConfiguredForUseOnlyWithinAnAudienceBlockAndCannotBeUsedDirectlyInAnInteractionWithFormat(name));
                }
                // Applies only when both this template and the upstream template are document
                // audiences with offer history definitions.
                if (this.DataflowTemplate != null && this.DataflowTemplate is Process.DocumentAudiences.DocumentAudience
                    && this.ParentDataflowTemplate != null && this.ParentDataflowTemplate is Process.DocumentAudiences.DocumentAudience
                    && (this.DataflowTemplate as Process.DocumentAudiences.DocumentAudience).OfferHistoryDefinition != null
                    && (this.ParentDataflowTemplate as Process.DocumentAudiences.DocumentAudience).OfferHistoryDefinition != null)
                {
                    DocumentDatabaseDefinition collection1 = (this.DataflowTemplate as Process.DocumentAudiences.DocumentAudience).OfferHistoryDefinition.DocumentDefinition;
                    DocumentDatabaseDefinition collection2 = (this.ParentDataflowTemplate as Process.DocumentAudiences.DocumentAudience).OfferHistoryDefinition.DocumentDefinition;
                    if (collection1 != null && collection2 != null)
                    {
                        // Names are compared ignoring case, so "Offers" against "offers" is not
                        // reported; a null collection name on this audience skips the check.
                        if (collection1.CollectionName != null 
                            && !collection1.CollectionName.Equals(collection2.CollectionName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            a.Add(ValidationIssue.DocumentCollectionUsedByThisAudienceDiffersFromTheCollectionUsedBeTheUpstreamAudienceWithFormat(name, collection1.CollectionName, collection2.CollectionName));
                        }
                    }
                }

                // Placeholder validation
                if (HasRuleMetaData)
                {
                    // Placeholders are validated on a copy with the user overrides applied, using
                    // the same required-value rule as the metadata checks.
                    MetaItems elementRules = BaseRuleMetadata;
                    if (elementRules != null && elementRules.Any())
                    {
                        elementRules = elementRules.Copy();
                        if (_RuleMetadataOverrides != null && _RuleMetadataOverrides.Any())
                        {
                            elementRules = elementRules.AddOverrides(_RuleMetadataOverrides);
                        }
                        foreach (var metaItem in elementRules)
                        {
                            if (metaItem.IsRequired
                                && metaItem.Value is string
                                && string.IsNullOrWhiteSpace((string)metaItem.Value))
                            {
                                a.Add(ValidationIssue.RulePlaceholderMustBeProvidedWithAValueWithFormat(name, metaItem.Name));
                            }
                            else if (metaItem.IsRequired
                                && metaItem.Value == null)
                            {
                                a.Add(ValidationIssue.RulePlaceholderMustBeProvidedWithAValueWithFormat(name, metaItem.Name));
                            }
                        }
                    }
                }

                return a;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Full issue lists of every embedded action are appended to the base list.
                var a = base.ValidationIssues;
                foreach (IActionActivity activity in ActionActivities)
                {
                    a.AddRange(activity.ValidationIssues);
                }
                return a;
            }
        }
        /// <summary>
        /// Returns the name of the underlying process object for reporting
        /// </summary>
        protected override string ReportObjectName
        {
            get
            {
                // An empty string is reported when no template is set.
                if (DataflowTemplate == null)
                {
                    return "";
                }
                else
                {
                    return DataflowTemplate.Name;
                }
            }
        }

        /// <summary>
        /// Returns the description of the underlying process object for reporting.
        /// </summary>
        protected override string ReportObjectDescription
        {
            get
            {
                // An empty string is reported when no template is set.
                if (DataflowTemplate == null)
                {
                    return "";
                }
                else
                {
                    return DataflowTemplate.Description;
                }
            }
        }

        #region Reporting Methods

        /// <summary>
        /// This method will build summary results based on operational workflows
        /// </summary>
        /// <param name="summaryResults"></param>
        /// <param name="operationalConnectionString"></param>
        public override void BuildSummaryResults(SummaryResults summaryResults, string operationalConnectionString)
        {
            try
            {
                // Base first, then each embedded action adds its own summary to the same results
                // object.
                base.BuildSummaryResults(summaryResults, operationalConnectionString);

                foreach (var embeddedAction in this.ActionActivities)
                {
                    embeddedAction.BuildSummaryResults(summaryResults, operationalConnectionString);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// This method will look up the process instance for this activity, and add to the summary results
        /// dictionary obtained from the workflow.
        /// </summary>
        /// <param name="procInstance"></param>
        protected override void BuildSummaryActivityResults(IProcessInstanceDataflow procInstance,
            SummaryResults summaryResults,
            string operationalConnectionString,
            SummaryActivityResult activityResult)
        {
            // Interactive activities get their own label; the process instance is passed an empty
            // list of channel executions.
            if (this is InteractiveDataflowActivity)
            {
                activityResult.ActivityType = "Interactive activity";
            }
            procInstance.BuildSummaryResults(summaryResults, operationalConnectionString, activityResult, new List<ActionChannelExecution>());
        }

        /// <summary>
        /// Populates process instance info into the reporting tables.
        /// </summary>
        protected override void PopulateAdditionalReportingTables(global::PelneRex.Shared.DataModels.Reporting.rep_WorkflowAssociation repWflow, global::PelneRex.Shared.DataModels.Reporting.rep_WorkflowActivity repActivity, string operationalConnectionString)
        {
            // Returns before the base call when either row is missing, so the base class is not
            // updated in that case either.
            if (repActivity == null)
            {
                return;
            }
            if (repWflow == null)
            {
                return;
            }

            // Update base class, which they should appear under this in reporting.
            base.PopulateAdditionalReportingTables(repWflow, repActivity, operationalConnectionString);

            // Update data from actual audience.
            using (var db = ContextHelper.GetClientOpsContext(operationalConnectionString, false, false))
            {
                // Loads the process instance for this activity in the given association instance;
                // the per-action update runs only when it is a DataflowInstance.
                var procInstance =
                    WorkflowHelper.LoadProcessInstance(db, repWflow.WorkflowAssociationInstanceID, this.ID);
                if (procInstance != null
                    && procInstance is DataflowInstance)
                {
                    // update with the base dataflow instance details
                    var dataflowInstance = procInstance as DataflowInstance;
                    dataflowInstance.PopulateReportingTables(repActivity);

                    // Update data from each action activity
                    if (ActionActivities != null)
                    {
                        foreach (IActionActivity activity in ActionActivities)
                        {
                            // Each action has its own try, so one failing action is logged and the
                            // remaining actions are still processed.
                            try
                            {
                                activity.PopulateEmbeddedActionReportingTable(repWflow, dataflowInstance);
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.Log("Error populating embedded action activity reporting tables", TraceEventType.Error, "Business Error");
                                LoggerHelper.HandleException(ex);
                            }
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Action activity outputs are generated from the base list of outputs contained within the 
        /// audience tempalte cell groups, or subset of these when SubAudienceOuput is configured.
        /// </summary>
        public List<IBlockOutput> BlockOutputs
        {
            get { return _BlockOutputs; }
            set
            {
                // Merges the given list into the stored one instead of replacing it, so existing
                // outputs keep their identity and event hooks.
                if (_BlockOutputs != value)
                {
                    SetBlockOutputs(value);
                    base.RaisePropertyChanged(this, "BlockOutputs", false);
                }
            }
        }

        private void SetBlockOutputs(List<IBlockOutput> blockOutputs)
        {
            try
            {
                // Merges by OutputID. Example: stored {1, 2} and new {2, 3} remove 1, update or
                // replace 2 and add 3, giving [2, 3]. Outputs that leave are unsubscribed and
                // outputs that enter are subscribed.
                if (_BlockOutputs == null)
                {
                    _BlockOutputs = new List<IBlockOutput>();
                }

                // remove stuff
                foreach (var existingOutput in _BlockOutputs.ToList())
                {
                    if (!blockOutputs.Where(newOutput => existingOutput.OutputID == newOutput.OutputID).Any())
                    {
                        this.UnmonitorChildObjectEditStatusEvents(existingOutput);
                        existingOutput.OnValidationStateChange -= output_OnValidationStateChange;
                        _BlockOutputs.Remove(existingOutput);
                    }
                }
                // add stuff
                foreach (var newOutput in blockOutputs)
                {
                    var existing = _BlockOutputs.Where(output => output.OutputID == newOutput.OutputID).FirstOrDefault();
                    if (existing == null)
                    {
                        this.MonitorChildObjectEditStatusEvents(newOutput);
                        newOutput.OnValidationStateChange += output_OnValidationStateChange;
                        _BlockOutputs.Add(newOutput);
                    }
                    else
                    {
                        // When both sides are BlockOutputCellList, the new values are copied onto
                        // the existing instance, as the comment below says. SeedGroups is not
                        // among the copied properties.
                        if (newOutput is BlockOutputCellList && existing is BlockOutputCellList)
                        {
                            // don't replace the existing or validation issues get messed up, but all the properties are in theory the same
                            var oldi = existing as BlockOutputCellList;
                            var newi = newOutput as BlockOutputCellList;
                            try
                            {
                                // Unhooking and rehooking are each wrapped so a failure there does
                                // not stop the property copy.
                                this.UnmonitorChildObjectEditStatusEvents(oldi);
                                oldi.OnValidationStateChange -= output_OnValidationStateChange;
                            }
                            catch (Exception)
                            {
                            }
                            oldi.ProcessBlock = newi.ProcessBlock;
                            oldi.CellListTemplateOverrides = newi.CellListTemplateOverrides;
                            oldi.Children = newi.Children;
                            oldi.MetadataOverides = newi.MetadataOverides;
                            oldi.Parent = newi.Parent;
                            oldi.SampleName = newi.SampleName;
                            oldi.Order = newi.Order;
                            try
                            {
                                this.MonitorChildObjectEditStatusEvents(oldi);
                                oldi.OnValidationStateChange += output_OnValidationStateChange;
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            // Other output types are replaced. The new output takes over the old
                            // one's seed groups when those are set, and it moves to the end of the
                            // list.
                            this.UnmonitorChildObjectEditStatusEvents(existing);
                            existing.OnValidationStateChange -= output_OnValidationStateChange;
                            _BlockOutputs.Remove(existing);

                            if(existing.SeedGroups != null)
                            {
                                newOutput.SeedGroups = existing.SeedGroups;
                            }

                            this.MonitorChildObjectEditStatusEvents(newOutput);
                            newOutput.OnValidationStateChange += output_OnValidationStateChange;
                            _BlockOutputs.Add(newOutput);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        private void output_OnValidationStateChange(object sender, EventArgs e)
        {
            // A validation change on any output refreshes this activity's validation.
            ValidationStateChanged();
        }

        /// <summary>
        /// Returns the audience level meta data for this activity.
        /// </summary>
        public MetaItems MetaData
        {
            get
            {
                try
                {
                    // A mirrored ancestor's template metadata is returned as it is, without this
                    // activity's overrides. Without a template an empty collection is returned,
                    // and otherwise the template metadata with MetadataOverides applied.
                    if (_inheritDataflowOutputFromAncestor
                        && _dataflowOutputInheritActivity != null
                        && _dataflowOutputInheritActivity.DataflowTemplate != null)
                    {
                        return _dataflowOutputInheritActivity.DataflowTemplate.MetaData;
                    }
                    if (DataflowTemplate == null)
                    {
                        return new MetaItems();
                    }
                    return DataflowTemplate.MetaData.AddOverrides(MetadataOverides);
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// These are the override overrides which are applied to the base meta data for the audience
        /// to arrive at the final meta data for the audience activity.; these are built for  you if
        /// its null is accessed.
        /// </summary>
        [SerializorProperty("mO", Order = 2)]
        public MetaItems MetadataOverides
        {
            get { return _MetadataOverides; }
            set
            {
                if (value != _MetadataOverides)
                {
                    // Handlers move from the old collection to the new one, and undo is
                    // initialised on the new collection before it is hooked up.
                    if (_MetadataOverides != null)
                    {
                        _MetadataOverides.CollectionChanged -= _MetadataOverides_CollectionChanged;
                        _MetadataOverides.OnValueChange -= _MetadataOverides_OnValueChange;
                    }
                    _MetadataOverides = value;
                    if (_MetadataOverides != null)
                    {
                        _MetadataOverides.InitializeUndoRedo(this, "metatdata", true, true);
                        _MetadataOverides.CollectionChanged += _MetadataOverides_CollectionChanged;
                        _MetadataOverides.OnValueChange += _MetadataOverides_OnValueChange;

                    }
                    RaisePropertyChanged("MetadataOverides");
                }
            }
        }

        private void _MetadataOverides_OnValueChange(object sender, EventArgs e)
        {
            // Any value or collection change in the overrides rebuilds all outputs through
            // SetOutputs, which copies the template each time.
            SetOutputs();
            PropogateEditStatus();
            ValidationStateChanged();
        }

        private void _MetadataOverides_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            SetOutputs();
            PropogateEditStatus();
            ValidationStateChanged();
        }

        /// <summary>
        /// These are the overrides needed to represent the system state, aggregation of BlockOutputs overrides
        /// </summary>
        [SerializorProperty("sOR", Order = 1)]
        public List<ActivityOutputOverrides> SystemOutputOverrides
        {
            get
            {
                // Two modes: a non-empty stored list, as loaded by serialization, is returned
                // itself, otherwise a new list is derived from the block outputs on each call.
                var retVal = new List<ActivityOutputOverrides>();
                if (_SystemOutputOverrides.Count > 0)
                {
                    // When two or more entries share the same Overrides value, every entry after
                    // the first that uses it gets its own Copy. Example: entries A, B and C where
                    // A and C share M leave A with M and give C a copy of M, so editing one
                    // output's overrides no longer changes another's.
                    if (_SystemOutputOverrides.GroupBy(x => x.Overrides).Where(g => g.Count() > 1).Select(y => y.Key).ToList().Count > 0)
                    {
                        var newSystemOutputOverrides = new List<ActivityOutputOverrides>();
                        var usedOverrides = new List<MetaItems>();
                        foreach (var item in _SystemOutputOverrides)
                        {
                            if (item.Overrides != null)
                            {
                                if (!usedOverrides.Contains(item.Overrides))
                                {
                                    usedOverrides.Add(item.Overrides);
                                }
                                else
                                {
                                    item.Overrides = item.Overrides.Copy();
                                }
                            }
                            newSystemOutputOverrides.Add(item);
                        }
                        _SystemOutputOverrides = newSystemOutputOverrides;
                    }

                    return _SystemOutputOverrides;
                }
                else
                {
                    if (_BlockOutputs != null)
                    {
                        foreach (var output in _BlockOutputs)
                        {
                            // Only outputs with metadata overrides or seed groups are included.
                            // Entries reference each output's own MetadataOverides and SeedGroups
                            // objects rather than copies.
                            if (output.MetadataOverides.Count > 0 || (output.SeedGroups != null && output.SeedGroups.Any()))
                            {
                                retVal.Add(new ActivityOutputOverrides()
                                {
                                    OutputID = output.OutputID,
                                    OutputName = output.SampleName,
                                    Overrides = output.MetadataOverides,
                                    SeedGroups = output.SeedGroups,
                                });
                            }
                        }
                    }
                    return retVal;
                }
            }
            set
            {
                if (_SystemOutputOverrides != value)
                {
                    _SystemOutputOverrides = value;
                    RaisePropertyChanged("SystemOutputOverrides");
                }
            }
        }

        /// <summary>
        /// This collection is filled with ActivityOutputOverrides
        /// </summary>
        [SerializorProperty("mOO", Order = 1)]
        public ObservableCollection<ActivityOutputOverrides> MissingOutputOverrides
        {
            get
            {
                return _MissingOutputOverrides;
            }
            set
            {
                if (_MissingOutputOverrides != value)
                {
                    // Changes to the collection refresh validation, since each entry produces an
                    // issue.
                    if (_MissingOutputOverrides != null)
                    {
                        _MissingOutputOverrides.CollectionChanged -= _MissingOutputOverrides_CollectionChanged;
                    }
                    _MissingOutputOverrides = value;
                    if (_MissingOutputOverrides != null)
                    {
                        _MissingOutputOverrides.CollectionChanged += _MissingOutputOverrides_CollectionChanged;
                    }
                    RaisePropertyChanged("MissingOutputOverrides");
                }
            }
        }

        void _MissingOutputOverrides_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.ValidationStateChanged();
        }

        public override void BeforeSave()
        {
            // Base first, then every embedded action. The missing overrides are cleared last,
            // which removes the "Saving will clear this message" issues.
            base.BeforeSave();
            foreach (var action in _actionActivities)
            {
                action.BeforeSave();
            }
            if (_MissingOutputOverrides?.Count > 0)
            {
                // clear the list of missing output overrides - do this before building the list of Audience Outputs
                _MissingOutputOverrides.Clear();
            }
        }

        /// <summary>
        /// This returns a list of items representing all known meta data keys on the interaction
        /// and their possible values.  This is used by user interactions when matching output
        /// elements back to InteractionElements 
        /// </summary>
        public ObservableCollection<MetadataInput> MetadataOutputs
        {
            get
            {
                // For each block output, its cumulative overrides are applied onto MetaData and
                // the distinct string values per metadata name are gathered. Items of type None
                // are kept even when blank; typed items are skipped when null or blank. Example:
                // Region "North" on one output, "South" on another and "" (typed) on a third gives
                // Region with values ["North", "South"].
                var retVal = new ObservableCollection<MetadataInput>();
                var metaHash = new Dictionary<string, ObservableCollection<string>>();
                foreach (var output in _BlockOutputs)
                {
                    var cumSeedMeta = new MetaItems();
                    output.CumulateMetaOverrides(ref cumSeedMeta);
                    var metaData = MetaData.AddOverrides(cumSeedMeta);
                    foreach (var metaItem in metaData)
                    {
                        var val = string.Empty;
                        if (metaItem.Value != null)
                        {
                            val = metaItem.Value.ToString();
                        }
                        if (metaItem.DataType == ColumnDataType.None || !string.IsNullOrWhiteSpace(val))
                        {
                            if (metaHash.ContainsKey(metaItem.Name))
                            {
                                if (!metaHash[metaItem.Name].Contains(val))
                                {
                                    metaHash[metaItem.Name].Add(val);
                                }
                            }
                            else
                            {
                                metaHash.Add(metaItem.Name, new ObservableCollection<string> { val });
                            }
                        }
                    }
                }
                foreach (var meta in metaHash)
                {
                    retVal.Add(new MetadataInput(meta.Key) { Values = meta.Value });
                }
                return retVal;
            }
        }
        private void SetOutputs()
        {
            try
            {
                // MetadataOverides is created through its setter so the change handlers are
                // attached.
                if (_MetadataOverides == null)
                {
                    MetadataOverides = new MetaItems();
                }
                if (_BlockOutputs == null)
                {
                    _BlockOutputs = new List<IBlockOutput>();
                }
                // Without a template, the overrides are reset and every block output is removed
                // through the merge. The method returns before clearing the stored system
                // overrides and before notifying dependent activities.
                if (_dataflowTemplate == null)
                {
                    MetadataOverides = new MetaItems();
                    this.BlockOutputs = new List<IBlockOutput>();
                    return;
                }
                else
                {
                    // Managed lists are read from the original template's definition; a failure is
                    // logged and the lists stay empty, so the session update below is skipped.
                    List<IManagedList> lists = new List<IManagedList>();
                    try
                    {
                        if (_dataflowTemplate.AudienceDefinition != null)
                        {
                            lists = _dataflowTemplate.AudienceDefinition
                            .GetManagedLists().Where(l => l is IManagedList).Select(l => l as IManagedList).ToList();
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("DataflowActivityBase.SetOutputs.Lists - Error: " + ex.Message, TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex);
                    }
                    // The template is copied with up to five attempts, waiting 50 ms after each
                    // failure. Trace: failures at attempts 0 to 3 retry, and a failure at attempt
                    // 4 is logged and rethrown.
                    IAudience template = null;
                    int failCount;
                    for (failCount = 0; template == null && failCount < 5; failCount++)
                    {
                        try
                        {
                            template = _dataflowTemplate.CopySerializorObject(false, true, true) as IAudience;
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.LogException($"Failed to copy the audience [{failCount + 1}]", ex);
                            System.Threading.Thread.Sleep(50);
                            if (failCount >= 4)
                            {
                                LoggerHelper.HandleException(ex);
                                throw;
                            }
                        }
                    }
                    // A copy that comes back as something other than an IAudience ends the loop
                    // with a null template, and the method throws.
                    if (template == null)
                    {
                        throw PelneRexException.WithMessage("Unable to copy the audience during SetOutputs");
                    }
                    try
                    {
                        // Only when managed lists exist: the session carries those lists plus the
                        // original template's output or offer history definition, and both the
                        // copy and the overrides are updated from it. Failures are logged and the
                        // rebuild continues with the copy as it is.
                        if (lists.Any())
                        {
                            SessionObjects sessionObjects = new SessionObjects();
                            var managedLists = new ManagedLists();
                            foreach (var list in lists)
                            {
                                managedLists.Add(list);
                            }
                            sessionObjects.AddSerializationCollection(managedLists);

                            if (template is Process.Dataflow.DataflowTemplate)
                            {
                                var definitions = new DataflowTemplateDefinitions
                                {
                                    (_dataflowTemplate as Process.Dataflow.DataflowTemplate).OutputDefinition
                                };
                                sessionObjects.AddSerializationCollection(definitions);
                            }
                            else if (template is DocumentAudience)
                            {
                                var definitions = new DocumentOfferHistoryDefinitions
                                {
                                    (_dataflowTemplate as Process.DocumentAudiences.DocumentAudience).OfferHistoryDefinition
                                };
                                sessionObjects.AddSerializationCollection(definitions);
                            }
                            template.UpdateFromSessionObjects(sessionObjects);
                            if (_MetadataOverides != null)
                            {
                                _MetadataOverides.UpdateFromSessionObjects(sessionObjects);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("DataflowActivityBase.SetOutputs.UpdateLists - Error: " + ex.Message, TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex);
                    }
                    // Map overides to Block Outputs
                    SetBlockOutputs(GetActivityOverrides(template, _MetadataOverides, SystemOutputOverrides));
                }
                
                // After the stored overrides have been mapped onto BlockOutputs, they are cleared,
                // so from here on SystemOutputOverrides is derived from BlockOutputs. If Clear
                // throws, the field is replaced with a new empty list.
                try
                {
                    _SystemOutputOverrides.Clear();
                }
                catch (Exception ex)
                {
                    LoggerHelper.Log("DataflowActivityBase.SetOutputs.SystemOutputOverrides.Clear - Error: " + ex.Message, TraceEventType.Error, "Business Error");
                    LoggerHelper.HandleException(ex);
                    _SystemOutputOverrides = new List<ActivityOutputOverrides>();
                }
                // Update any dependant activities, such as pass in activities for fulfillment of collection list outputs from cells
                try
                {
                    // Child activities and embedded actions that take dataflow input are told of
                    // the rebuild through OnParentDataflowSave; errors are logged and not
                    // rethrown.
                    var parentActivities = Activities.ToList();
                    parentActivities.AddRange(ActionActivities);
                    foreach (var activity in parentActivities)
                    {
                        if (activity is IDataflowInputs)
                        {
                            (activity as IDataflowInputs).OnParentDataflowSave();
                        }

                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.Log("DataflowActivityBase.SetOutputs.OnParentDataflowSaveSetup - Error: " + ex.Message, TraceEventType.Error, "Business Error");
                    LoggerHelper.HandleException(ex);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        protected override void RaiseChildOnDataInputRemoval()
        {
            // Each embedded action is told of the input removal after the base has handled it.
            base.RaiseChildOnDataInputRemoval();

            if (_actionActivities != null)
            {
                foreach (var activity in _actionActivities)
                {
                    activity.OnDataInputRemoval();
                }
            }
        }
        /// <summary>
        /// This method is used to update the audience oututs with the overrides ahead of serialisation - it is public so it can be called by
        /// external utilities - typically during serialisation.
        /// </summary>
        /// <param name="template"></param>
        /// <param name="templateOverrides"></param>
        /// <param name="outputOverrides"></param>
        public static void SetActivityOverrides(Process.Dataflow.IAudience template, MetaItems templateOverrides, List<ActivityOutputOverrides> outputOverrides)
        {
            // identify any non-existent keys in templateOverrides and remove them
            var definition = template.AudienceDefinition;
            // Override names missing from the definition's default metadata are removed from the
            // caller's collection itself. Removal happens in a second pass because the collection
            // cannot change while it is being enumerated.
            var overridesToRemove = new List<IMetaItem>();
            foreach (var item in templateOverrides)
            {
                if (definition.DefaultMetadata.Item(item.Name) == null)
                {
                    overridesToRemove.Add(item);
                }
            }
            foreach (var item in overridesToRemove)
            {
                templateOverrides.Remove(item);
            }

            // Unlike GetActivityOverrides, the overrides are combined into the given template and
            // its own outputs, and unmatched overrides are dropped without being tracked.
            template.MetadataOverides = template.MetadataOverides.CombineOverrides(templateOverrides);
            var outputs = template.ProcessOutputs.ToList();
            foreach (var output in outputs)
            {
                // Each output takes the override with its OutputID, or failing that the first one
                // whose OutputName equals the output's SampleName.
                var outPutOverrides = outputOverrides.Where(oput => oput.OutputID == output.OutputID).FirstOrDefault();
                if (outPutOverrides == null)
                {
                    outPutOverrides = outputOverrides.Where(oput => oput.OutputName == output.SampleName).FirstOrDefault();
                }
                if (outPutOverrides != null)
                {
                    output.MetadataOverides = output.MetadataOverides.CombineOverrides(outPutOverrides.Overrides);
                }
            }
        }
        /// <summary>
        /// This method returns an adjusted blockoutput list with the SystemOutputOverride merged into MetadataOverides for each output item
        /// </summary>
        /// <param name="template"></param>
        /// <param name="templateOverrides"></param>
        /// <param name="outputOverrides"></param>
        /// <returns></returns>
        List<IBlockOutput> GetActivityOverrides(Process.Dataflow.IAudience template, MetaItems templateOverrides, List<ActivityOutputOverrides> outputOverrides)
        {
            try
            {
                // identify any non-existent keys in templateOverrides and remove them
                var definition = template.AudienceDefinition;
                // Prunes unknown override names from the passed collection, as
                // SetActivityOverrides does. In SetOutputs that collection is _MetadataOverides
                // and the template is a fresh copy, so combining here leaves DataflowTemplate
                // unchanged.
                var overridesToRemove = new List<IMetaItem>();
                foreach (var item in templateOverrides)
                {
                    if (definition.DefaultMetadata.Item(item.Name) == null)
                    {
                        overridesToRemove.Add(item);
                    }
                }
                foreach (var item in overridesToRemove)
                {
                    templateOverrides.Remove(item);
                }

                template.MetadataOverides = template.MetadataOverides.CombineOverrides(templateOverrides);
                var outputs = template.ProcessOutputs.ToList();
                List<IBlockOutput> blockOutputs = new List<IBlockOutput>();
                // Works on a copy of the passed overrides plus earlier missing overrides not
                // already present by OutputID, so overrides for outputs that have disappeared
                // survive repeated rebuilds.
                var outputOverideItems = outputOverrides.ToList();
                if(this._MissingOutputOverrides != null)
                {
                    foreach(var item in this._MissingOutputOverrides)
                    {
                        if(outputOverideItems.Where(o => o.OutputID == item.OutputID).Count() == 0)
                        {
                            outputOverideItems.Add(item);
                        }
                    }
                }

                foreach (var output in outputs)
                {
                    // Matches by OutputID, then by SampleName. A name match rewrites the
                    // override's OutputID to the current output's ID, so an output recreated under
                    // the same name keeps its overrides and matches by ID afterwards.
                    var outPutOverrides = outputOverideItems.Where(oput => oput.OutputID == output.OutputID).FirstOrDefault();
                    if (outPutOverrides == null)
                    {
                        outPutOverrides = outputOverideItems.Where(oput => oput.OutputName == output.SampleName).FirstOrDefault();
                        if(outPutOverrides != null)
                        {
                            outPutOverrides.OutputID = output.OutputID;
                        }
                    }
                    
                    // A new BlockOutputCellList is built for every output whatever its type. Its
                    // template overrides are the output's MetadataOverides, combined with the
                    // output's own cell list template overrides when it is a cell list that has
                    // them.
                    var blockOutputCellList = new BlockOutputCellList(output.SampleName, output.ProcessBlock) { OutputID = output.OutputID, Parent = output.Parent, Order = output.Order, CellListTemplateOverrides = output.MetadataOverides, Children = output.Children };
                    if(output is BlockOutputCellList && (output as BlockOutputCellList).CellListTemplateOverrides != null)
                    {
                        if(output.MetadataOverides == null)
                        {
                            blockOutputCellList.CellListTemplateOverrides = (output as BlockOutputCellList).CellListTemplateOverrides;
                        }
                        else
                        {
                            blockOutputCellList.CellListTemplateOverrides = output.MetadataOverides.CombineOverrides((output as BlockOutputCellList).CellListTemplateOverrides);
                        }
                    }
                    // A matched override is removed from the working list, so it applies to one
                    // output only and what remains afterwards matched nothing.
                    if (outPutOverrides != null)
                    {
                        blockOutputCellList.MetadataOverides = outPutOverrides.Overrides;
                        blockOutputCellList.SeedGroups = outPutOverrides.SeedGroups;
                        outputOverideItems.Remove(outPutOverrides);
                    }
                    blockOutputs.Add(blockOutputCellList);
                }
                // The missing collection is made to equal the leftovers: leftovers not present by
                // OutputID are added, then entries absent from the leftovers are removed. Example:
                // overrides for id1 "A" and id9 "Old" against outputs id1 and id5 leave [id9],
                // reported as output 'Old' no longer existing.
                if (outputOverideItems?.Count > 0)
                {
                    if(_MissingOutputOverrides==null)
                    {
                        _MissingOutputOverrides = new ObservableCollection<ActivityOutputOverrides>();
                    }
                    foreach (var missingItem in outputOverideItems)
                    {
                        if(_MissingOutputOverrides.Where(o => o.OutputID == missingItem.OutputID).Count() == 0)
                        {
                            _MissingOutputOverrides.Add(missingItem);
                        }
                    }
                    foreach (var missingItem in _MissingOutputOverrides.ToList())
                    {
                        if(outputOverideItems.Where(o => o.OutputID == missingItem.OutputID).Count() == 0)
                        {
                            _MissingOutputOverrides.Remove(missingItem);
                        }
                    }
                }
                else
                {
                    if((_MissingOutputOverrides?.Count > 0))
                    {
                        _MissingOutputOverrides.Clear();
                    }
                }

                return blockOutputs;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns true if the underlying audience has any Rule Metadata
        /// </summary>
        public bool HasRuleMetaData
        {
            get
            {
                // True when the template has rule metadata or any embedded action's built actions
                // carry an IMetaItem parameter; the actions are built on every read.
                return (_dataflowTemplate != null && _dataflowTemplate.HasRuleMetaData)
                    || GetActionActivityMetaItems().Any();
            }
        }

        private List<IMetaItem> GetActionActivityMetaItems()
        {
            // Builds every embedded activity's actions and collects their IMetaItem parameters.
            // Null actions are skipped, and an exception is logged and swallowed, returning the
            // items gathered before it.
            var items = new List<IMetaItem>();
            try
            {
                foreach (var activity in ActionActivities)
                {
                    var actionsList = activity.BuildActions();
                    foreach (var action in actionsList)
                    {
                        if (action != null)
                        {
                            foreach (var parameter in action.Parameters)
                            {
                                if (parameter is IMetaItem metaItem)
                                {
                                    items.Add(metaItem);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
            return items;
        }

        /// <summary>
        /// Workflow start time placeholders are the only items treated as not editable.
        /// </summary>
        private static bool IsEditablePlaceholder(IMetaItem item) =>
            !(item is MetaItemWorkflowStartTime);

        // Match by ID or original parameter ID (ignoring display name).
        private static bool ContainsPlaceholder(MetaItems metaItems, IMetaItem item) =>
            metaItems.Any(m =>
                m.ID == item.ID
                || (m.OriginalParameterID == item.ID && item.OriginalParameterID == null)
                || (item.OriginalParameterID != null && item.OriginalParameterID == m.ID)
                || (m.OriginalParameterID != null && m.OriginalParameterID == item.OriginalParameterID));

        /// <summary>
        /// All placeholders defined in the audience, ignoring user overrides.
        /// </summary>
        public MetaItems BaseRuleMetadata
        {
            get
            {
                // Null without a template. Template placeholders come first as a copy; action
                // placeholders are then added as clones only when ContainsPlaceholder finds no
                // match, so a template item wins over an action item with the same ID or original
                // parameter ID.
                if (_dataflowTemplate == null)
                {
                    return null;
                }
                var items = MetaItems.CreateDetached(true);
                var fromTemplate = _dataflowTemplate.RuleMetaData;
                if (fromTemplate != null)
                {
                    items.AddRange(fromTemplate.Copy(), true);
                }
                foreach (var item in GetActionActivityMetaItems())
                {
                    if (!ContainsPlaceholder(items, item))
                    {
                        items.Add(item, cloneItems: true);
                    }
                }
                return items;
            }
        }

        /// <summary>
        /// Placeholders defined in the audience excluding workflow start time, but not any that are represented
        /// as regular activities
        /// </summary>
        public MetaItems BaseRuleMetadataEditable
        {
            get
            {
                // Null without a template. Like BaseRuleMetadata, but null template items and
                // workflow start time placeholders are left out, and template items are cloned one
                // by one.
                if (_dataflowTemplate == null)
                {
                    return null;
                }
                var items = MetaItems.CreateDetached(true);
                if (_dataflowTemplate.RuleMetaData != null)
                {
                    foreach (var item in _dataflowTemplate.RuleMetaData)
                    {
                        if (item != null)
                        {
                            var baseItem = item;
                            if (IsEditablePlaceholder(baseItem))
                            {
                                items.Add(baseItem, cloneItems: true);
                            }
                        }
                    }
                }
                foreach (var item in GetActionActivityMetaItems())
                {
                    if (IsEditablePlaceholder(item) && !ContainsPlaceholder(items, item))
                    {
                        items.Add(item, cloneItems: true);
                    }
                }
                return items;
            }
        }

        /// <summary>
        /// This is a set of MetaData overrides which account for the RuleMetaData from the data flow template
        /// and any user overrides of these RuleMetaData items.
        /// </summary>
        [SerializorProperty("rMDO", PropogateSaveStatus = true)]
        public MetaItems RuleMetadataOverrides
        {
            get
            {
                return _RuleMetadataOverrides;
            }
            set
            {
                if (_RuleMetadataOverrides != value)
                {
                    // Edit and validation monitoring and the collection handler move to the new
                    // collection, which is set up for undo before it is hooked up.
                    if (_RuleMetadataOverrides != null)
                    {
                        this.UnmonitorChildObjectEditStatusEvents(_RuleMetadataOverrides);
                        this.UnmonitorChildObjectValidationStatusEvents(_RuleMetadataOverrides);
                        _RuleMetadataOverrides.CollectionChanged -= _RuleMetadataOverrides_CollectionChanged;
                    }
                    _RuleMetadataOverrides = value;
                    if (_RuleMetadataOverrides != null)
                    {
                        _RuleMetadataOverrides.InitializeUndoRedo(this, "audience placeholders", true, true);
                        this.MonitorChildObjectEditStatusEvents(_RuleMetadataOverrides);
                        this.MonitorChildObjectValidationStatusEvents(_RuleMetadataOverrides);
                        _RuleMetadataOverrides.CollectionChanged += _RuleMetadataOverrides_CollectionChanged;
                    }
                    RaisePropertyChanged("RuleMetadataOverrides");
                }
            }
        }

        private void _RuleMetadataOverrides_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Adding or removing placeholder overrides marks the activity edited and refreshes
            // validation.
            PropogateEditStatus();
            ValidationStateChanged();
        }

        public void SilentSetRuleMetadataOverrides(MetaItems overrides)
        {
            // Rewires the same monitoring and handler as the RuleMetadataOverrides setter but does
            // not call InitializeUndoRedo, and raises the change with false as its third argument.
            if (_RuleMetadataOverrides != null)
            {
                this.UnmonitorChildObjectEditStatusEvents(_RuleMetadataOverrides);
                this.UnmonitorChildObjectValidationStatusEvents(_RuleMetadataOverrides);
                _RuleMetadataOverrides.CollectionChanged -= _RuleMetadataOverrides_CollectionChanged;
            }
            this._RuleMetadataOverrides = overrides;
            if (_RuleMetadataOverrides != null)
            {
                this.MonitorChildObjectEditStatusEvents(_RuleMetadataOverrides);
                this.MonitorChildObjectValidationStatusEvents(_RuleMetadataOverrides);
                _RuleMetadataOverrides.CollectionChanged += _RuleMetadataOverrides_CollectionChanged;
            }
            this.RaisePropertyChanged(this, "RuleMetadataOverrides", false);
        }

        /// <inherit/>
        public override void PropogateSaveStatus()
        {
            // Save status is also pushed to each block output after the base.
            base.PropogateSaveStatus();
            if (this._BlockOutputs != null)
            {
                foreach (var output in this._BlockOutputs)
                {
                    output.PropogateSaveStatus();
                }
            }
        }

        public override void RaiseActivityOnlyValidationChange()
        {
            // Each embedded action raises its own activity-only validation change after the base.
            base.RaiseActivityOnlyValidationChange();

            foreach(var activity in this.ActionActivities)
            {
                activity.RaiseActivityOnlyValidationChange();
            }
        }
        #endregion
    }
}
