/*
 * Runs a polling trigger. Initialise connects each criterion to a database, creates a one-shot
 * timer and performs a first CheckTriggerConditions, and each later timer tick repeats that check.
 * A check stops on deactivation, re-arms while suspended, raises TriggerExpired once expired, and
 * otherwise raises TriggerFired when CanExecute and every criterion pass. Event handlers can
 * refuse the start through CanWorkflowStart, which puts the trigger into a retry mode whose
 * intervals lengthen with each attempt. Dates are kept in UTC but exposed in local time,
 * TriggerArguments are serialized as extra elements, and undo actions go to the parent activity or
 * workflow association.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Serialization;
using System.Timers;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.Validation;
using Timer = System.Timers.Timer;

namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// Subclasses supply the schedule through NextScheduledTrigger, CanExecute, IsFiredOnce and the
    /// fire-time queries, while the base owns the timer, suspension, expiry, retry and event logic.
    /// Most settable properties return early on an unchanged value, so PropertyChanged is raised
    /// only on real changes.
    /// </summary>
    public abstract class TriggerBase : SerializorBase, ITrigger, IInteractionWorkflowProperty
    {
        #region Properties 

        /// <summary>
        /// The timer that is used to check for the next polling schedule.
        /// 
        /// </summary>
        private Timer _timer;

        /// <summary>
        /// If the flag is set to true then don't schedule another wait. If it is false then wait for sleep interval before another check.
        /// </summary>
        protected bool _isDeactivated = false;

       /// <summary>
       /// Passed into every TriggerEventArgs; Initialise reads the ClientID on the connection
       /// details, not this value.
       /// </summary>
       [SerializorProperty("clID")]
        public Guid? ClientID { get { return _clientID; } set { if (_clientID == value) {return;} _clientID = value; RaisePropertyChanged("ClientID"); } }
        private Guid? _clientID;

        /// <summary>
        /// Component execution ID. This is used by the console to distinguish this instance
        /// from other instances of the same class. Managed by the console.
        /// </summary>
       [SerializorProperty("cmpID")]
        public int? TriggerExecutionID { get { return _triggerExecutionID; } set { if (_triggerExecutionID == value) {return;} _triggerExecutionID = value; RaisePropertyChanged("TriggerExecutionID"); } }
        private int? _triggerExecutionID;

       [SerializorProperty("wiID")]
        public Guid WorkflowInstanceID { get { return _workflowInstanceID; } set { if (_workflowInstanceID == value) {return;} _workflowInstanceID = value; RaisePropertyChanged("WorkflowInstanceID"); } }
        private Guid _workflowInstanceID;

       [SerializorProperty("iID")]
        public Guid InteractionID { get { return _interactionID; } set { if (_interactionID == value) {return;} _interactionID = value; RaisePropertyChanged("InteractionID"); } }
        private Guid _interactionID;

       [SerializorProperty("iN")]
        public string InteractionName { get { return _interactionName; } set { if (_interactionName == value) {return;} _interactionName = value; RaisePropertyChanged("InteractionName"); } }
        private string _interactionName;

       [SerializorProperty("wfT")]
        public string WorkflowType { get { return _workflowType; } set { if (_workflowType == value) {return;} _workflowType = value; RaisePropertyChanged("WorkflowType"); } }
        private string _workflowType;

       [SerializorProperty("waID")]
        public Guid WorkflowAssociationID { get { return _workflowAssociationID; } set { if (_workflowAssociationID == value) {return;} _workflowAssociationID = value; RaisePropertyChanged("WorkflowAssociationID"); } }
        private Guid _workflowAssociationID;

        /// <summary>
        /// Follows the parent activity's workflow association when there is a parent activity, and
        /// this trigger's own association otherwise; null if the chosen path has a missing link.
        /// </summary>
        public Guid? InteractionWorkflowAssociationID
        {
            get
            {
                if (ParentActivity == null)
                    return WorkflowAssociation?.ID;

                return ParentActivity.Workflow?.Association?.ID;
            }
        }

        public Guid? InteractionActivityID
        {
            get
            {
                if (ParentActivity != null)
                    return ParentActivity.ID;

                return null;
            }
        }

        [SerializorProperty("usrN")]
        public string UserName { get { return _userName; } set { if (_userName == value) {return;} _userName = value; RaisePropertyChanged("UserName"); } }
        private string _userName;

       [SerializorProperty("waiID")]
        public int WorkflowAssociationInstanceID { get { return _workflowAssociationInstanceID; } set { if (_workflowAssociationInstanceID == value) {return;} _workflowAssociationInstanceID = value; RaisePropertyChanged("WorkflowAssociationInstanceID"); } }
        private int _workflowAssociationInstanceID;

       [SerializorProperty("aID")]
        public Guid ActivityID { get { return _activityID; } set { if (_activityID == value) {return;} _activityID = value; RaisePropertyChanged("ActivityID"); } }
        private Guid _activityID;

       /// <summary>
       /// Seconds between checks when the sleep interval is 0 and the trigger is not in retry mode;
       /// the constructors set -1, and any value of 0 or below falls back to 60 seconds.
       /// </summary>
       [SerializorProperty("cPI")]
        public int CriteriaPollingInterval { get { return _criteriaPollingInterval; } set { if (_criteriaPollingInterval == value) {return;} _criteriaPollingInterval = value; RaisePropertyChanged("CriteriaPollingInterval"); } }
        private int _criteriaPollingInterval;

       /// <summary>
       /// Stored as UTC and returned as local time; the setter compares in UTC, so assigning the
       /// same instant again raises no change. OnTriggerAboutToFire sets it, and for fired-once
       /// triggers it is what makes HasExpired true.
       /// </summary>
       [SerializorProperty("lfDt", PerformUTCDataConversion = true)]
        public DateTime? LastFired { get { return ConvertToLocalDateTime(_lastFired); } set { if (_lastFired == ConvertToUniversalDateTime(value)) {return;} _lastFired = ConvertToUniversalDateTime(value); RaisePropertyChanged("LastFired"); } }
        private DateTime? _lastFired;

       /// <summary>
       /// Unlike the other properties, a real change is first recorded with the undo manager,
       /// holding the old and new local values and a setter that restores through this property.
       /// </summary>
       [SerializorProperty("exDt", PerformUTCDataConversion = true)]
        public DateTime? ExpiryDate
        {
            get
            {
                return ConvertToLocalDateTime(_expiryDate);
            }
            set
            {
                if (_expiryDate == ConvertToUniversalDateTime(value))
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<DateTime?>(_workflowAssociation?.Name, "trigger stop checking at", x => { ExpiryDate = x; }, ConvertToLocalDateTime(_expiryDate), value, _workflowAssociation?.ID));
                _expiryDate = ConvertToUniversalDateTime(value);
                RaisePropertyChanged("ExpiryDate");
            }
        }
        private DateTime? _expiryDate;

       [SerializorProperty("iSB")]
        public bool IsSandBox { get { return _isSandBox; } set { if (_isSandBox == value) {return;} _isSandBox = value; RaisePropertyChanged("IsSandBox"); } }
        private bool _isSandBox;

       /// <summary>
       /// Switched on by OnTriggerFireCancelled and off by OnTriggerFireSuccessful or when
       /// RetryInterval runs out; while on, polling intervals come from RetryInterval.
       /// </summary>
       [SerializorProperty("iRM")]
        public bool IsInRetryMode
        {
            get { return _IsInRetryMode; }
            set
            {
                if (_IsInRetryMode == value) return;
                _IsInRetryMode = value;
                RaisePropertyChanged("IsInRetryMode");
            }
        }
        protected bool _IsInRetryMode;

       /// <summary>
       /// Counts reads of RetryInterval rather than fire attempts, since that getter increments the
       /// field itself.
       /// </summary>
       [SerializorProperty("nOR")]
        public int NumberOfRetries
        {
            get { return _NumberOfRetries; }
            set
            {
                if (_NumberOfRetries == value) return;
                _NumberOfRetries = value;
                RaisePropertyChanged("NumberOfRetries");
            }
        }
        protected int _NumberOfRetries;

        /// <summary>
        /// Starts at 1; UpdateTriggerCriteria copies it from another trigger.
        /// </summary>
        private int _numberOfWaves = 1;

        /// <summary>
        /// Replacing the collection detaches the change handler from the old one, initialises the
        /// new one with this trigger as owner, and sets Parent on items already present; items
        /// added later get Parent from _TriggerCriteria_CollectionChanged.
        /// </summary>
        [SerializorProperty("tC", PropogateSaveStatus = true)]
        public UndoRedoCollection<ITriggerCriteria> TriggerCriteria { get { return _triggerCriteria; } set { if (_triggerCriteria == value) {return;} if (_triggerCriteria != null) {_triggerCriteria.CollectionChanged -= _TriggerCriteria_CollectionChanged;} _triggerCriteria = value; if (_triggerCriteria != null) {_triggerCriteria.Initialize(this, "trigger constraint");_triggerCriteria.CollectionChanged += _TriggerCriteria_CollectionChanged;foreach (var item in _triggerCriteria) { item.Parent = this;}} RaisePropertyChanged("TriggerCriteria"); } }
        private UndoRedoCollection<ITriggerCriteria> _triggerCriteria;

       [SerializorProperty("nOW")]
        public int NumberOfWaves { get { return _numberOfWaves; } set { if (_numberOfWaves == value) {return;} _numberOfWaves = value; RaisePropertyChanged("NumberOfWaves"); } }

       [SerializorProperty("cW")]
       public virtual int CurrentWave { get { return _currentWave; } set { if (_currentWave == value) {return;} _currentWave = value; RaisePropertyChanged("CurrentWave"); } }
        private int _currentWave;

       /// <summary>
       /// Writes the same field as SleepInterval but does not call SetTimer, so loading a stored
       /// value never arms or reschedules the timer.
       /// </summary>
       [SerializorProperty("ssi")]
        public int SerializedSleepInterval
        {
            get
            {
                return _sleepInterval;
            }
            set
            {
                if (_sleepInterval == value)
                {
                    return;
                }
                _sleepInterval = value;
                RaisePropertyChanged("SleepInterval");
            }
        }

       [SerializorProperty("iSup")]
       public virtual bool IsSystemSuspended { get { return _isSystemSuspended; } set { if (_isSystemSuspended == value) {return;} _isSystemSuspended = value; RaisePropertyChanged("IsSystemSuspended"); } }
        private bool _isSystemSuspended;

       [SerializorProperty("iMSup")]
       public virtual bool IsManualSuspended { get { return _isManualSuspended; } set { if (_isManualSuspended == value) {return;} _isManualSuspended = value; RaisePropertyChanged("IsManualSuspended"); } }
        private bool _isManualSuspended;

       /// <summary>
       /// Any change to the list's contents marks the trigger edited; when the trigger is about to
       /// fire, the list is written as unformatted XML into TriggerArguments under paramOverrides.
       /// </summary>
       [SerializorProperty("pO")]
        public ParameterList<IParameter> ParameterOverrides { get { return _parameterOverrides; } set { if (_parameterOverrides == value) {return;} if (_parameterOverrides != null) { _parameterOverrides.CollectionChanged -= _ParameterOverrides_CollectionChanged;} _parameterOverrides = value; if (_parameterOverrides != null) { _parameterOverrides.CollectionChanged += _ParameterOverrides_CollectionChanged;} RaisePropertyChanged("ParameterOverrides"); } }
        private ParameterList<IParameter> _parameterOverrides;

        /// <summary>
        /// Moves validation monitoring from the old association to the new one before the change
        /// notification, then calls OnInputAssociationChange so subclasses can react.
        /// </summary>
        [SerializorProperty("iA", ResetIDEnabled = false, IsPrimaryReference = false)]
        public WorkflowAssociation InputAssociation { get { return _inputAssociation; } set { if (_inputAssociation == value) {return;} if (_inputAssociation != null) { UnmonitorChildObjectValidationStatusEvents(_inputAssociation);} _inputAssociation = value; if (_inputAssociation != null) { MonitorChildObjectValidationStatusEvents(_inputAssociation);} RaisePropertyChanged("InputAssociation"); OnInputAssociationChange(); } }
        private WorkflowAssociation _inputAssociation;

        public virtual bool IsManualSchedule
        { get { return false;} }

        public virtual bool IsListenerTrigger
        { get { return false; } }

        /// <summary>
        /// When true, CheckTriggerConditions returns at once without re-arming, so polling stops
        /// after the current tick. This is a separate field from the protected _isDeactivated.
        /// </summary>
        public bool IsDeactivated { get { return _IsDeactivated; } set { if (_IsDeactivated == value) { return; } _IsDeactivated = value; RaisePropertyChanged("IsDeactivated"); } } 
        private bool _IsDeactivated;

        /// <summary>
        /// Base triggers never report an expired check duration; subclasses may override.
        /// </summary>
        public virtual bool HasCriteriaCheckDurationExpired()
        {
            return false;
        }

        #endregion

        #region Abstract

        public abstract DateTime? NextScheduledTrigger { get; }

        protected abstract bool CanExecute();

        public abstract bool CanExecuteInPollingMode();

        public abstract bool IsFiredOnce { get; }

        public abstract List<TriggerPlannedSchedule> GetNextScheduleFireTimes(int numberOfSchedules, DateTime? currentSchedule);

        public abstract List<TriggerPlannedSchedule> GetNextScheduleFireTimes(DateTime startdate, DateTime enddate, int maxrows);
        #endregion

        /// <summary>
        /// The kind of trigger, where the trigger's class names it; null otherwise.
        /// </summary>
        public eTriggerType? TriggerType { get; }

        #region Constructors

        /// <summary>
        /// Leaves the sleep interval at 0, so SetTimer schedules by DefaultSleepInterval, and
        /// leaves TriggerType null. Retry state and the wave counter are written through their
        /// fields, so no change notifications are raised for them.
        /// </summary>
        protected TriggerBase()
        {
            WorkflowInstanceID = Guid.Empty;
            WorkflowAssociationID = Guid.Empty;
            WorkflowAssociationInstanceID = 0;
            ActivityID = Guid.Empty;
            InteractionID = Guid.Empty;
            TriggerArguments = new Dictionary<string, object>();
            ParameterOverrides = new ParameterList<IParameter>();
            TriggerCriteria = new UndoRedoCollection<ITriggerCriteria>();
            IsManualSuspended = false;
            IsSystemSuspended = false;
            CriteriaPollingInterval = -1;
            IsSandBox = false;
            IsDeactivated = false;
            _IsInRetryMode = false;
            _NumberOfRetries = 0;
            _currentWave = 1;
            DisableTimer = false;
        }

        /// <summary>
        /// Chains to the default constructor, so the sleep interval is 0 and only the trigger type
        /// differs.
        /// </summary>
        protected TriggerBase(eTriggerType triggerType)
            : this()
        {
            TriggerType = triggerType;
        }

        /// <summary>
        /// Sets the same defaults as the parameterless constructor without chaining to it, plus a
        /// fixed sleep interval in seconds. Below 0 disables the timer, 0 means use
        /// DefaultSleepInterval, and a value above 0 is used as is up to a cap of 2,000,000.
        /// TriggerType stays null here.
        /// </summary>
        protected TriggerBase(int sleepInterval)
        {
            WorkflowInstanceID = Guid.Empty;
            WorkflowAssociationID = Guid.Empty;
            InteractionID = Guid.Empty;
            WorkflowAssociationInstanceID = 0;
            ActivityID = Guid.Empty;
            TriggerArguments = new Dictionary<string, object>();
            ParameterOverrides = new ParameterList<IParameter>();
            TriggerCriteria = new UndoRedoCollection<ITriggerCriteria>();
            _sleepInterval = sleepInterval;
            IsManualSuspended = false;
            IsSystemSuspended = false;
            CriteriaPollingInterval = -1;
            IsSandBox = false;
            _isDeactivated = false;
            IsDeactivated = false;
            _IsInRetryMode = false;
            _NumberOfRetries = 0;
            _currentWave = 1;
            DisableTimer = false;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// When true, SetTimer leaves the timer exactly as it is, neither arming nor disabling it.
        /// </summary>
        public bool DisableTimer { get; set; } = false;

        /// <summary>
        /// Copies the editable settings from another trigger. The criteria are wrapped in a new
        /// collection owned by this trigger, so they get this trigger as Parent. The setters run in
        /// this order, each raising its own change notification, and any exception is logged and
        /// rethrown.
        /// </summary>
        public virtual void UpdateTriggerCriteria(ITrigger triggerUpdate)
        {
            try
            {
                ExpiryDate = triggerUpdate.ExpiryDate;
                TriggerCriteria = new UndoRedoCollection<ITriggerCriteria>(triggerUpdate.TriggerCriteria, this, "trigger constraint");
                NumberOfWaves = triggerUpdate.NumberOfWaves;
                ParameterOverrides = triggerUpdate.ParameterOverrides;

                InputAssociation = triggerUpdate.InputAssociation;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Extends the attribute-driven serialization with one tArg element per trigger argument,
        /// with the key in attribute n and the value serialized under v.
        /// </summary>
        protected override XElement PropertiesXML
        {
            get
            {
                var data = base.PropertiesXML;
                if (TriggerArguments != null)
                {
                    foreach (KeyValuePair<string, object> arg in TriggerArguments)
                    {
                        // Entries with an empty key or a null value are skipped, so they do not
                        // survive a save and reload.
                        if (!string.IsNullOrEmpty(arg.Key) && arg.Value != null)
                        {
                            XElement xElement = new XElement("tArg");
                            xElement.SetAttributeValue("n", arg.Key);
                            SerializationHelper.SerializeValue(xElement, arg.Value, typeof (object), "v");
                            data.Add(xElement);
                        }
                    }
                }

                return data;
            }
            set
            {
                base.PropertiesXML = value;
                // The setter replaces rather than merges: arguments present before the load are
                // cleared, and only tArg elements carrying both n and v are read back. A repeated
                // name keeps the last value.
                TriggerArguments.Clear();
                foreach (XElement xElement in value.Elements("tArg"))
                {
                    if (xElement.Attribute("n") != null && xElement.Attribute("v") != null)
                    {
                        TriggerArguments[xElement.Attribute("n").Value] = SerializationHelper.DeserializeValue(xElement, typeof (object), "v");
                    }
                }
            }
        }

        /// <summary>
        /// Edit status flows upward to the owning workflow association.
        /// </summary>
        public override void PropogateEditStatus()
        {
            base.PropogateEditStatus();
            if (WorkflowAssociation != null)
            {
                WorkflowAssociation.PropogateEditStatus();
            }
        }

        /// <summary>
        /// Save status flows downward to each criterion.
        /// </summary>
        public override void PropogateSaveStatus()
        {
            base.PropogateSaveStatus();
            foreach (ITriggerCriteria criteria in TriggerCriteria)
            {
                criteria.PropogateSaveStatus();
            }
        }

        /// <summary>
        /// The base has no such state: the getter is always false and the setter discards its
        /// value.
        /// </summary>
        public virtual bool IsInstanceMaintainedOnNewWave
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// Unlike SerializedSleepInterval, a change here reschedules the timer straight away,
        /// provided Initialise has created it and DisableTimer is off.
        /// </summary>
        public int SleepInterval
        {
            get
            {
                return _sleepInterval;
            }
            set
            {
                if (_sleepInterval == value)
                {
                    return;
                }
                _sleepInterval = value;
                SetTimer();
                RaisePropertyChanged("SleepInterval");
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Returns the default sleep interval for any given trigger. This value is in seconds.
        /// </summary>
        protected virtual int DefaultSleepInterval
        {
            get
            {
                // Reading this in retry mode advances the retry counter through RetryInterval.
                // Each read therefore moves one step along the 10, 60, 600 second sequence and may
                // return -1 when retries run out.
                if (IsInRetryMode)
                {
                    return RetryInterval;
                }
                // Example: CriteriaPollingInterval -1, the constructor default, gives 60 seconds,
                // and 300 gives 300.
                if(CriteriaPollingInterval <= 0)
                    return 60;

                return CriteriaPollingInterval;
            }
        }

        /// <summary>
        /// Repeats the DefaultSleepInterval rules but returns a UTC instant instead of seconds,
        /// without consulting SleepInterval. In retry mode it also advances the retry counter, and
        /// when the counter runs out the interval is -1, so the result is one second before now.
        /// Example: CriteriaPollingInterval 120 gives now plus two minutes.
        /// </summary>
        public DateTime GetNextPollingCheck()
        {
            int interval = 60;
            if (IsInRetryMode)
            {
                interval = RetryInterval;
            }
            else if (CriteriaPollingInterval <= 0)
                interval = 60;
            else
                interval = CriteriaPollingInterval;

            return DateTime.UtcNow.AddSeconds(interval);
        }

        protected DateTime MinDate
        {
            get
            {
                return new DateTime(1800, 1, 1);
            }
        }
        
        #endregion

        #region Private methods to manage upda

        /// <summary>
        /// Handles the CollectionChanged event of the triggerCriteria control.
        /// 
        /// </summary>
        /// <param name="sender">The source of the event.</param><param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void _TriggerCriteria_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Added criteria are given this trigger as Parent; then any change, removals included,
            // marks the trigger edited and refreshes its validation state.
            if (e.NewItems != null)
            {
                foreach (ITriggerCriteria item in e.NewItems)
                {
                    item.Parent = this;
                }            
            }
            PropogateEditStatus();
            ValidationStateChanged();
        }
        #endregion

        /// <summary>
        /// Null until Initialise or InitializeinPollingMode has set ConnectionDetails.
        /// </summary>
        protected IDatabaseAccess DBAcess { get { return ConnectionDetails?.DatabaseObjects.DatabaseAccess; } }

        protected QueryGenerator.IQueryGenerator QueryGenerator { get { return ConnectionDetails?.DatabaseObjects.QueryGenerator; } }

        protected DatabaseConnectionDetails ConnectionDetails { get; set; }

        /// <summary>
        /// Initialises the specified connection details.
        /// 
        /// </summary>
        /// <param name="connectionDetails">The connection details.</param>
        public bool Initialise(DatabaseConnectionDetails connectionDetails)
        {
            // Stored before the criteria loop, so DBAcess and QueryGenerator work for this trigger
            // even when criteria get their own connections.
            ConnectionDetails = connectionDetails;
            foreach (ITriggerCriteria item in TriggerCriteria)
            {
                DatabaseConnectionDetails childDetails = connectionDetails;
                // With a client ID, a criterion that names a database other than the main one gets
                // its own connection details, built from that ID and a cloned connection context.
                // Otherwise it shares the trigger's details.
                if (connectionDetails.ClientID != null)
                {
                    if (item.DatabaseID != null && item.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                        childDetails = DatabaseAdapterFactory.CreateDatabaseConnectionDetails((Guid) connectionDetails.ClientID,item.DatabaseID, false, connectionDetails?.ConnectionContext?.Clone(item.DatabaseID));
                }

                item.Initialise(childDetails);
            }
       
            // The timer is created disabled here. It is first armed by the SetTimer call inside
            // CheckTriggerConditions, or later by a SleepInterval change.
            _timer = new Timer();
           
            _timer.Elapsed += OnTimedEvent;
            _timer.Enabled = false;

            // Returns true without any check when the sleep interval is negative, or when it is 0
            // and the default interval is 0 or below, which happens only when retries have run
            // out. Otherwise the first check runs now, and it returns false only when the trigger
            // has already expired.
            return _sleepInterval < 0 || (_sleepInterval == 0 && DefaultSleepInterval <= 0) || CheckTriggerConditions();
        }

        /// <summary>
        /// Prepares the same per-criterion connections as Initialise but creates no timer and runs
        /// no check. A criterion on a separate database also gets an SQL trace log writing to the
        /// audit database, tagged with this trigger's name and interaction. Exceptions are logged
        /// and rethrown.
        /// </summary>
        public void InitializeinPollingMode(DatabaseConnectionDetails connectionDetails)
        {
            try
            {
                ConnectionDetails = connectionDetails;
                foreach (ITriggerCriteria item in TriggerCriteria)
                {
                    DatabaseConnectionDetails childDetails = connectionDetails;
                    if (connectionDetails.ClientID != null)
                    {
                        if (item.DatabaseID != null &&
                            item.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                        {
                            childDetails = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(
                                (Guid) connectionDetails.ClientID,
                                item.DatabaseID, false, connectionDetails?.ConnectionContext?.Clone(item.DatabaseID));
                            SQLTraceLog trace = new SQLTraceLog(connectionDetails.ConnectionStrings.AuditDatabase)
                            {
                                ActivityID = Guid.Empty,
                                WorkflowAssociationInstanceID = WorkflowAssociationInstanceID,
                                ExecutionType = "Trigger",
                                FileID = InteractionID,
                                FileName = InteractionName,
                                Name = Name,
                                LongQueryLimit = 0
                            };
                            childDetails.DatabaseObjects.SetTraceLog(trace);
                        }
                    }

                    item.Initialise(childDetails);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
        /// <summary>
        /// Convert local time to univeral time before saving to DB
        /// </summary>
        /// <param name="localDateTime">Local date time object to convert to universal</param>
        /// <returns>DateTime object in Universal time</returns>
        protected DateTime? ConvertToUniversalDateTime(DateTime? localDateTime)
        {
            // Null stays null, and ToUniversalTime treats a value of Unspecified kind as local
            // time.
            return localDateTime?.ToUniversalTime();
        }

        /// <summary>
        /// Convert universal time to local time. This happens when data is fected from DB
        /// </summary>
        /// <param name="universalDateTime">Data taken from DB to convert to Local Time</param>
        /// <returns>Local date time object</returns>
        protected DateTime? ConvertToLocalDateTime(DateTime? universalDateTime)
        {
            // A value whose Kind is Unspecified is treated as UTC by ToLocalTime.
            return universalDateTime?.ToLocalTime();
        }

        #region Private methods to manage updates

        /// <summary>
        /// Handles the CollectionChanged event of the _ParameterOverrides control.
        /// 
        /// </summary>
        /// <param name="sender">The source of the event.</param><param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void _ParameterOverrides_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Changes to the override list's contents only mark the trigger edited; unlike
            // criteria changes, validation is not refreshed here.
            PropogateEditStatus();
        }
        #endregion

        #region Core methods

        #region Helper Methods


        /// <summary>
        /// Schedules the next check according to the sleep interval, or disables the timer.
        /// </summary>
        private void SetTimer()
        {
            // Before Initialise there is no timer, so nothing is scheduled.
            if (_timer == null)
                return;
            if (DisableTimer)
                return;

            // A negative sleep interval switches polling off.
            if (_sleepInterval < 0)
            {
                _timer.Enabled = false;
                return;
            }
            // 0 means use DefaultSleepInterval, which in retry mode advances the retry counter; a
            // -1 from an exhausted retry sequence disables the timer.
            if (_sleepInterval == 0)
            {
                var wait = DefaultSleepInterval;
                if (wait < 0)
                {
                    _timer.Enabled = false;
                    return;
                    //Schedule Function is disabled do not wait again till next schedule check
                }
                // Intervals are capped at 2,000,000 seconds, so the millisecond value, at most
                // 2,000,000,000, stays inside int range. Example: 60 seconds becomes 60000 ms.
                if (wait > 2000000)
                    wait = 2000000;

                _timer.Interval = wait * 1000;
            }
            else if (_sleepInterval > 2000000)
                _timer.Interval = 2000000 * 1000;
            else
                _timer.Interval = _sleepInterval * 1000;

            // One-shot: each elapsed tick runs one check, and the check decides whether to call
            // SetTimer again.
            _timer.AutoReset = false;
            _timer.Enabled = true;
        }

        /// <summary>
        /// Called When The Timer Interval Has Expired And CheckTriggerConditions
        /// Needs To Be Called To Determine Whether All Criteria Have Been Met
        /// </summary>
        private void OnTimedEvent(System.Object source, ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread raised by System.Timers, and the return value is
            // ignored here.
            CheckTriggerConditions();
        }

        /// <summary>
        /// Checks if trigger has expired
        /// </summary>
        /// <returns></returns>
        public bool CheckTriggerConditions()
        {
            try
            {
                // A deactivated trigger returns without re-arming, so polling ends here.
                if (IsDeactivated)
                    return true;

                // Suspension skips the evaluation but keeps polling, so the trigger resumes on the
                // first tick after the suspension is lifted.
                if (IsSystemSuspended || IsManualSuspended)
                {
                    SetTimer();
                    return true;
                }
                // The only path that returns false: the timer is stopped and TriggerExpired is
                // raised before any attempt to fire.
                if (HasExpired)
                {
                    _timer.Enabled = false;
                    if (TriggerExpired != null) TriggerExpired(this, new TriggerEventArgs(ClientID, ID, InteractionID, WorkflowAssociationID, InteractionName) { TriggerArguments = TriggerArguments });
                    return false;
                }
                // Both the subclass's own condition and every criterion must pass; failing either
                // one just waits for the next tick.
                if (CanExecute())
                {
                    if (CriteriaPassed())
                    {
                        // Runs before TriggerFired, so the arguments given to the handlers already
                        // carry the wave, the parameter overrides and the new LastFired.
                        OnTriggerAboutToFire();

                        TriggerEventArgs args = new TriggerEventArgs(ClientID, ID, InteractionID, WorkflowAssociationID, InteractionName) { WorkflowInstanceID = WorkflowInstanceID, TriggerArguments = TriggerArguments };
                        if (TriggerFired != null) TriggerFired(this, args);

                        // A handler can refuse the start by clearing CanWorkflowStart. The trigger
                        // then enters retry mode, and when the sleep interval is 0 it re-arms with
                        // the retry interval. Example: after the first refusal the counter goes
                        // from 0 to 1 and the next check is in 10 seconds.
                        if (!args.CanWorkflowStart)
                        {
                            OnTriggerFireCancelled();
                            SetTimer();
                        }
                        else if (HasExpired)
                        {
                            // Firing may itself expire the trigger, as with a fired-once trigger
                            // whose LastFired was just set; it then reports expiry and is not
                            // re-armed.
                            OnTriggerFireSuccessful();
                            if (TriggerExpired != null) TriggerExpired(this, new TriggerEventArgs(ClientID, ID, InteractionID, WorkflowAssociationID, InteractionName) { WorkflowInstanceID = WorkflowInstanceID, TriggerArguments = TriggerArguments });
                        }
                        else if (!IsFiredOnce)
                        {
                            // A repeating trigger resets its criteria and schedules the next
                            // check. A fired-once trigger that has not expired reaches none of
                            // these branches and is not re-armed.
                            OnTriggerFireSuccessful();
                            SetTimer();
                        }
                    }
                    else
                    {
                        SetTimer();
                    }
                }
                else
                {
                    SetTimer();
                }

                return true;
            }
            catch (Exception exception)
            {
                // Any failure, including one in an event handler, is logged and polling continues;
                // the method still returns true.
                LoggerHelper.HandleException(exception);
                SetTimer();
                return true;
            }
        }

        /// <summary>
        /// Handlers receive fresh TriggerEventArgs on every raise; only the TriggerFired raise in
        /// CheckTriggerConditions reads CanWorkflowStart back afterwards.
        /// </summary>
        public event TriggerEventHandler TriggerFired;
        public event TriggerEventHandler TriggerExpired;

        /// <summary>
        /// This is really just a helper method for Test Triggers.
        /// 
        /// </summary>
        /// <returns></returns>
        public bool TestTrigger()
        {
            try
            {
                // Evaluates the same conditions as a firing check, but itself raises no events and
                // changes no timer or retry state. It also rethrows failures after logging instead
                // of swallowing them.
                if (!HasExpired && CanExecute() && CriteriaPassed())
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
        /// <summary>
        /// Do what you have to do if the trigger is ensuired to get Fired.
        /// </summary>
        public virtual void OnTriggerAboutToFire()
        {
            // Wave is always reset to 1 here, and LastFired takes the local current time, which
            // the property stores as UTC.
            if (ParameterOverrides != null)
            {
                TriggerArguments["paramOverrides"] = ParameterOverrides.GetXML().ToString(SaveOptions.DisableFormatting);
            }
            TriggerArguments["Wave"] = 1;
            LastFired = DateTime.Now;

        }

        /// <summary>
        /// Do what you have to do if the trigger fireing got cancelled.
        /// </summary>
        public virtual void OnTriggerFireCancelled()
        {
            // Sets the field directly, so no IsInRetryMode change is raised. Once 20 or more reads
            // of RetryInterval have been counted, the trigger leaves retry mode instead of
            // entering it.
            if (_NumberOfRetries >= 20)
                _IsInRetryMode = false;
            else
                _IsInRetryMode = true;
            // Clearing LastFired lets a fired-once trigger count as not expired again, so a
            // refused start can be retried.
            if (IsFiredOnce)
            {
                if (LastFired != null)
                    LastFired = null;
            }
        }

        /// <summary>
        /// Do what you have to do when the trigger has fired successfully.
        /// </summary>
        public virtual void OnTriggerFireSuccessful()
        {
            // Each criterion is reset so the next cycle is evaluated from scratch, and the retry
            // state is cleared once a start has been accepted.
            for (int i = 0; i < TriggerCriteria.Count; i++)
            {
                TriggerCriteria[i].Reset();
            }
            IsInRetryMode = false;
            _NumberOfRetries = 0;
        }

        /// <summary>
        /// Checks to see of the criteria have been fulfilled. 
        /// </summary>
        /// <returns>True if all criteria was met, false otherwise.</returns>
        public bool CriteriaPassed()
        {
            // An empty criteria list passes. Evaluation stops at the first unmet criterion, so
            // later criteria are not consulted.
            bool criteriaHasMet = true;
            foreach (var criteria in TriggerCriteria)
            {
                if (!criteria.HasCriteriaBeenMet())
                {
                    criteriaHasMet = false;
                    break;
                }
            }
            return criteriaHasMet;
        }

        /// <summary>
        /// Returns true if trigger has expired, false if it has not. If ExpiryDate is null, it returns false.
        /// </summary>
        public virtual bool HasExpired
        {
            get
            {
                // Compares in local time because ExpiryDate returns a local value. Example: an
                // expiry of 09:00 today takes effect at the first check after 09:00.
                if (ExpiryDate != null)
                {
                    if (DateTime.Now > ExpiryDate)
                        return true;
                }
                // A fired-once trigger is spent as soon as LastFired is set, which
                // OnTriggerAboutToFire does before the event is raised.
                if (IsFiredOnce)
                {
                    if (LastFired != null)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Fires on demand, skipping expiry, CanExecute and the criteria, and ignoring any
        /// CanWorkflowStart refusal; only suspension prevents it. It still runs the about-to-fire
        /// and successful steps, and reports expiry afterwards if firing spent the trigger.
        /// </summary>
        public void FireTrigger()
        {
            if (IsManualSuspended || IsSystemSuspended)
                return;
            // A fired-once trigger stops its own polling before firing manually.
            if (IsFiredOnce)
                _timer.Enabled = false;

            OnTriggerAboutToFire();

            if (TriggerFired != null)
                TriggerFired(this, new TriggerEventArgs(ClientID, ID, InteractionID, WorkflowAssociationID, InteractionName) { WorkflowInstanceID = WorkflowInstanceID, TriggerArguments = TriggerArguments });

            OnTriggerFireSuccessful();

            if (HasExpired && TriggerExpired != null)
                TriggerExpired(this, new TriggerEventArgs(ClientID, ID, InteractionID, WorkflowAssociationID, InteractionName) { WorkflowInstanceID = WorkflowInstanceID, TriggerArguments = TriggerArguments });
        }

        #endregion
        #endregion

        #region Overwritten Methods


        /// <summary>
        /// Gets a list of the validation problems with this object.
        /// 
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                // The criteria's issues are appended to the list returned by the base, so every
                // criterion problem is reported on this trigger too.
                List<string> issueBucket = base.ValidationIssues;

                foreach (ITriggerCriteria criteria in TriggerCriteria)
                {
                    issueBucket.AddRange(criteria.ValidationIssues);
                }

                return issueBucket;
            }
        }

        #endregion

        /// <summary>
        /// Called after every real InputAssociation change; the base does nothing.
        /// </summary>
        protected virtual void OnInputAssociationChange()
        {
        }

        #region get/set Properties

        /// <summary>
        /// Gets or sets the trigger arguments to be passed to the workflow the first time an activity is launched
        /// 
        /// </summary>
        public Dictionary<string, object> TriggerArguments {
            // Set to an empty dictionary by the constructors and filled by OnTriggerAboutToFire
            // and the PropertiesXML setter; every TriggerEventArgs is given this dictionary.
            get { return _triggerArguments; }
            set { if (_triggerArguments == value) {return;} _triggerArguments = value; RaisePropertyChanged("TriggerArguments"); } }
        private Dictionary<string, object> _triggerArguments;


        /// <summary>
        /// Marked as the parent in serialization. A non-null value also sets the stored association
        /// ID field directly, without a WorkflowAssociationID change notification, and assigning
        /// null keeps the previous ID.
        /// </summary>
        [ParentSerializorObject]
       public WorkflowAssociation WorkflowAssociation { get { return _workflowAssociation; } set { if (_workflowAssociation == value) {return;} _workflowAssociation = value; if(WorkflowAssociation != null) _workflowAssociationID = WorkflowAssociation.ID; RaisePropertyChanged("WorkflowAssociation"); OnWorkflowAssociationChange(); } }
        private WorkflowAssociation _workflowAssociation;

        /// <summary>
        /// Expects the association to carry a Workflow, which is marked as attached to its input
        /// association again.
        /// </summary>
        protected virtual void OnWorkflowAssociationChange()
        {
            if (WorkflowAssociation != null)
            {
                WorkflowAssociation.Workflow.IsDetachedFromInputAssociation = false;
            }
        }

        /// <summary>
        /// When set, this takes precedence over WorkflowAssociation for the undo manager, the undo
        /// labels and InteractionWorkflowAssociationID.
        /// </summary>
        public IInteractionActivity ParentActivity { get; set; }
        

        /// <summary>
        /// Undo actions go to the parent activity's manager, else to the workflow association's,
        /// else to this object's own.
        /// </summary>
        public override UndoRedoManager UndoRedoManager
        {
            get
            {
                if (ParentActivity == null)
                {
                    if (_workflowAssociation == null)
                        return base.UndoRedoManager;

                    return _workflowAssociation.UndoRedoManager;
                }
                return ParentActivity.UndoRedoManager;
            }
        }

        /// <summary>
        /// Labels the action with the parent activity's name and IDs when one is set, and with the
        /// workflow association otherwise. Failures are logged and swallowed, so an error here does
        /// not reach the caller.
        /// </summary>
        public override void AddUndoRedoAction<T>(string actionName, Action<T> action, T oldValue, T newValue)
        {
            try
            {
                string name = WorkflowAssociation?.Name;
                Guid? id = WorkflowAssociation?.ID;
                Guid? activityId = null;

                if (ParentActivity != null)
                {
                    name = ParentActivity.Name;
                    id = ParentActivity?.Workflow?.Association?.ID;
                    activityId = ParentActivity.ID;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<T>(name, actionName, action, oldValue, newValue, id, activityId));
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception);
            }
        }

        /// <summary>
        /// Reading the value has a side effect, because each read increments _NumberOfRetries
        /// first. Reads 1 to 6 give 10, reads 7 to 15 give 60 and reads 16 to 20 give 600. The 21st
        /// read resets the counter, leaves retry mode and returns -1, which makes SetTimer disable
        /// the timer.
        /// </summary>
        public int RetryInterval //The Retry Interval goes: every 10 seconds for 1 minute, every 1 minute for 9 min, every 10 minutes for 50 min.
        {
            get
            {
                _NumberOfRetries++;
                if (_NumberOfRetries <= 6)
                    return 10;               
                if (_NumberOfRetries <= 15)
                    return 60;
                if (_NumberOfRetries <= 20)
                    return 600;

                // After this reset the next cancellation finds a counter below 20 and enters retry
                // mode again from the start.
                _NumberOfRetries = 0;
                IsInRetryMode = false;
                return -1;

            }
        }
        public XElement WorkflowDetails { get; set; }

        public InteractionWorkflow Workflow { get; set; }

        /// <summary>
        /// Seconds; 0 by default, meaning the schedule comes from DefaultSleepInterval.
        /// </summary>
        private int _sleepInterval = 0;
        #endregion
    }
}
