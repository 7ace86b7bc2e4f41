using System;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using System.Collections.Generic;
using System.Xml.Linq;
using PelneRex.Shared.Serialization;
using System.ComponentModel;
using System.Xml;
using System.Linq;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Configuration.Security;
using PelneRex.Shared.Commands;
using PelneRex.Resonance.Execution;
using System.Diagnostics;
using PelneRex.Shared.Validation;
using Globalization = PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.Process.Base.ProcessInstance
{

    /// <summary>
    /// Represents an instance of a process currently being executed
    /// </summary>
    public abstract class ProcessInstanceBase : InstanceBase, IProcessInstance
    {
        #region Members

        private int _wave;
        private DateTime? _workflowStartTime;
        private string _userName;
        private IInstance _activeProcess;
        protected IExecutionContext _executionContext;
        private DateTime? _AutoResumeTime;

        #endregion Members

        #region Constructor

        protected abstract void PrepareProcessExecution();

        protected abstract void CompleteProcessExecution();

        /// <summary>
        /// Set to true when a pause request is made.
        /// </summary>
        protected bool _requestPause;

        /// <summary>
        /// Set to true when a stop request is made.
        /// </summary>
        protected bool _requestStop;

        /// <summary>
        /// IBlockInstances are instances of IBlocks. The are created by plugins and used to execute
        /// the block
        /// </summary>
        public List<IBlockInstance> BlockInstances { get; set; }

        /// <summary>
        /// IActionInstance are instances of IActions. The are created by plugins and used to execute
        /// the plugin.
        /// </summary>
        public List<IActionInstance> ActionInstances { get; set; }

        public ParameterList<IParameter> ParameterOverrides { get; set; } = new ParameterList<IParameter>();

        /// <summary>
        /// The constructor for this object
        /// </summary>
        protected ProcessInstanceBase()
        {
            BlockInstances = new List<IBlockInstance>();
            ActionInstances = new List<IActionInstance>();
            Wave = 1;
            StopCurrentInstanceOnly = false;
        }

        /// <summary>
        /// The constructor for this object
        /// </summary>
        protected ProcessInstanceBase(IProcess newProcess)
        {
            Process = newProcess;
            BlockInstances = new List<IBlockInstance>();
            ActionInstances = new List<IActionInstance>();
            Wave = 1;
            StopCurrentInstanceOnly = false;
            HasPausedBeforeCompletion = false;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        ///  The process to execute
        /// </summary>
        [SerializorProperty("p", Order = 0, StringParameters = "SerializeVCID,true")]
        public IProcess Process { get; set; }

        /// <summary>
        /// This is the instance id used when substitution templates are being executed
        /// </summary>
        [SerializorProperty("ii")]
        public int InstanceID { get; set; }

        /// <summary>
        /// True if this process has been paused, but the download has already completed. If it is run again, the process will be
        /// completed instead.
        /// </summary>
        [SerializorProperty("hPBC")]
        public bool HasPausedBeforeCompletion { get; set; }

        /// <summary>
        /// This is the IDatbaseObjects that the process instance will be executed against.
        /// IDatabaseObjects contains things like:
        /// 1. database access
        /// 2. data metadata override
        /// 3. query generator
        /// 
        /// </summary>
        public DatabaseConnectionDetails ConnectionDetails { get; set; }

        public DatabaseAdapterObjects DatabaseObjects
        {
            get
            {
                if (ConnectionDetails == null)
                {
                    return null;
                }

                return ConnectionDetails.DatabaseObjects;
            }
        }

        /// <summary>
        /// This is the ConnectionStrings object set as part of the IDatabaseObjects
        /// </summary>
        public ConnectionStrings ConnectionStrings
        {
            get
            {
                if (ConnectionDetails == null)
                {
                    return null;
                }

                return ConnectionDetails.ConnectionStrings;
            }
        }

        /// <summary>
        /// This is the QueryGenerator object set as part of the IDatabaseObjects
        /// </summary>
        public IQueryGenerator QueryGenerator
        {
            get
            {
                if (DatabaseObjects == null)
                {
                    return null;
                }

                return DatabaseObjects.QueryGenerator;
            }
        }

        /// <summary>
        /// This is the MainDatabase belonging to this plugin instance objects.
        /// </summary>
        public IDatabaseAccess MainDatabase
        {
            get
            {
                if (DatabaseObjects == null)
                {
                    return null;
                }

                return DatabaseObjects.DatabaseAccess;
            }
        }

        public IDatabaseAccess OperationalDatabase
        {
            get
            {
                if (ConnectionDetails == null)
                {
                    return null;
                }

                return ConnectionDetails.OperationalDatabaseAccess;
            }
        }

        /// <summary>
        /// The ID of the workflowAssociation instance that executes the process instance
        /// </summary>
        [SerializorProperty("waid")]
        public int WorkflowAssociationInstanceID { get; set; }

        /// <summary>
        /// The ID of the process association instance that executes the process instance
        /// </summary>
        [SerializorProperty("paid")]
        public Guid ProcessAssociationID { get; set; }

        /// <summary>
        /// The instance current wave
        /// </summary>
        [SerializorProperty("w")]
        public int Wave
        {
            get
            {
                return _wave;
            }

            set
            {
                if (_wave == value)
                {
                    return;
                }

                _wave = value;
            }
        }

        /// <summary>
        /// Represents the date at which the workflow start
        /// </summary>
        [SerializorProperty("wst")]
        public DateTime? WorkflowStartTime
        {
            get
            {
                if (!_workflowStartTime.HasValue)
                {
                    return null;
                }

                return _workflowStartTime.Value.ToLocalTime();
            }

            // Stored as UTC and returned as local time, so the serialized value and comparisons do
            // not depend on the machine's time zone.
            set
            {
                if (!value.HasValue)
                {
                    _workflowStartTime = null!;
                }
                else
                {
                    _workflowStartTime = value.Value.ToUniversalTime();
                }

                RaisePropertyChanged("WorkflowStartTime");
            }
        }

        /// <summary>
        /// Name of the user running the workflow. If the workflow is being scheduled, this will contain the name of the 
        /// schedule
        /// </summary>
        [SerializorProperty("usrN")]
        public string UserName
        {
            get
            {
                return _userName;
            }

            set
            {
                if (_userName == value)
                {
                    return;
                }

                _userName = value;
                RaisePropertyChanged("UserName");
            }
        }

        /// <summary>
        /// This is the current IPlugin being executed. It could be an IBlock or an IAction.
        /// </summary>
        public IInstance ActiveProcess
        {
            get
            {
                return _activeProcess;
            }

            set
            {
                // Setting a block or action also stores it in its list, replacing any earlier
                // instance with the same ID. Each list therefore holds at most one entry per
                // instance ID, with the latest object last. Other values are stored without
                // touching either list.
                if (value is IBlockInstance)
                {
                    IBlockInstance blk = (IBlockInstance)value;
                    var Matches = from BlockInst in BlockInstances
                                  where BlockInst.ID == value.ID
                                  select BlockInst;

                    if (Matches.Any())
                    {
                        BlockInstances.Remove(Matches.First());
                    }

                    BlockInstances.Add(blk);
                }
                else if (value is IActionInstance)
                {
                    IActionInstance act = (IActionInstance)value;
                    var Matches = from ActInst in ActionInstances
                                  where ActInst.ID == value.ID
                                  select ActInst;

                    if (Matches.Any())
                    {
                        ActionInstances.Remove(Matches.First());
                    }

                    ActionInstances.Add(act);
                }

                _activeProcess = value;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns the block instance for the specified block.
        /// </summary>
        /// <param name="processBlockID"></param>
        /// <returns></returns>
        public IBlockInstance GetProcessBlockInstance(Guid processBlockID)
        {
            // Looks up by the block definition's ID, not the instance ID. If several instances
            // matched, the first would be returned.
            var matches = from pbi in BlockInstances
                          where pbi.ProcessBlock.ID == processBlockID
                          select pbi;

            if (!matches.Any())
            {
                return null!;
            }

            return matches.First();
        }

        /// <summary>
        /// Returns the action instance for the specified action.
        /// </summary>
        /// <param name="processActionID"></param>
        /// <returns></returns>
        public IActionInstance GetProcessActionInstance(Guid processActionID)
        {
            var Matches = from pbi in ActionInstances
                          where pbi.ProcessAction.ID == processActionID
                          select pbi;

            if (!Matches.Any())
            {
                return null!;
            }

            return Matches.First();
        }

        /// <summary>
        /// Searches itself, then blocks, then actions by instance ID. Returns null when nothing
        /// matches.
        /// </summary>
        public IInstance GetInstance(Guid instanceID)
        {
            if (ID == instanceID)
            {
                return this;
            }

            var ActionMatches = from pbi in BlockInstances
                                where pbi.ID == instanceID
                                select pbi;

            if (ActionMatches.Any())
            {
                return ActionMatches.First();
            }

            var BlockMatches = from pai in ActionInstances
                               where pai.ID == instanceID
                               select pai;

            if (BlockMatches.Any())
            {
                return BlockMatches.First();
            }

            return null!;
        }

        /// <summary>
        /// Matches by definition ID, blocks first, so an action sharing that ID is never returned.
        /// </summary>
        public IInstance GetInstanceByTemplateID(Guid templateID)
        {
            var Matches = from pbi in BlockInstances
                          where pbi.ProcessBlock.ID == templateID
                          select pbi;

            if (Matches.Any())
            {
                return Matches.First();
            }


            var Matches2 = from pai in ActionInstances
                           where pai.ProcessAction.ID == templateID
                           select pai;

            if (Matches2.Any())
            {
                return Matches2.First();
            }

            return null!;
        }

        /// <summary>
        /// Takes a collection of IPluginDatabaseObjects which are used as a connectionString to the database and during 
        /// processing
        /// </summary>
        /// <param name="connectionDetails"></param>
        public virtual void Initialise(DatabaseConnectionDetails connectionDetails)
        {
            // The connection context is tagged with this run's IDs and user, so these must be set
            // before Initialise for the tags to be correct.
            ConnectionDetails = connectionDetails;

            // Associates the current plugin object with the database
            if (connectionDetails?.ConnectionContext != null)
            {
                DatabaseConnectionContext context = connectionDetails.ConnectionContext;
                context.WorkflowAssociationInstanceID = WorkflowAssociationInstanceID;
                context.ActivityID = ProcessAssociationID;
                context.UserName = UserName;
                context.DatabaseID = connectionDetails.DatabaseID;
            }
        }

        /// <summary>
        /// Every query retry is logged, and subclasses can cancel further retries by overriding
        /// GetQueryRetryCancellationStatus.
        /// </summary>
        private void MainDatabase_OnQueryRetry(string message, out bool cancel)
        {
            LogCurrentActivity(message);
            cancel = GetQueryRetryCancellationStatus();
        }

        protected virtual bool GetQueryRetryCancellationStatus()
        {
            return false;
        }

        /// <summary>
        /// Plays the first IPlugin in the tree, which is simply IBlock. This is a fundamental concept to all
        /// processes. Every plugin is comprised of a block. The play method in a block calls the play method in each of
        /// the child plugins.
        /// This will be used to do the following:
        /// 1. Access information about all loaded processes
        /// 2. Access a processes database objects, IPersistedMetadata, IMetadataOverride, IQueryGenerator and IDatabaseAccess , by looking them up in the
        ///    loaded databse objects.
        /// 3. Call GetInstance on all plugins and cache a reference to the new blockinstances that have been returned.
        /// 4. Call play on all plugins
        /// 
        /// </summary>
        protected virtual void PlayFirstBlock()
        {
            try
            {
                // Throws if the process has no initial block. Play calls this only after checking
                // for one.
                IBlockInstance BlockInstance = Process.IntialProcessBlock.GetInstance(this);
                IBlock pblk = BlockInstance.ProcessBlock;

                // Create a new progress unit for all activities that have a progress unit
                BlockInstance.InitialiseProgressActivities();

                // Only play the first block if the block does not have a pause before play requested
                if (pblk.PauseBeforePlay)
                {
                    LogCurrentActivity("Pause requested before playing next block " + pblk.Name);
                    BlockInstance.CurrentState = ProcessState.Paused;
                    CurrentState = ProcessState.Paused;
                    ActiveProcess = BlockInstance;
                    BlockInstance.ProcessInstance = this;
                    BlockInstance.Error = null!;
                }
                else
                {
                    PlayInstance(BlockInstance);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Method called to resume after a pause / stop operation
        /// </summary>
        /// <param name="BlockInstance"></param>
        protected void ResumePlaying(IBlockInstance BlockInstance)
        {
            // Finishes the interrupted block, then climbs through its ancestors and plays each
            // remaining sibling at every level, so the tree is completed in Order. For example, if
            // block Order 2 under root is resumed, siblings 3, 4 and so on are played next, then
            // the root's own following siblings.
            try
            {
                // Then Resume the play execution from the point where it was left off
                PlayInstance(BlockInstance);
                // A pause raised inside the resumed block stops the climb. The next resume
                // continues from the new ActiveProcess.
                if (CurrentState == ProcessState.Paused)
                {
                    return;
                }

                // Work back up through the parent blocks, playing the remaining siblings at each level
                while (BlockInstance.ProcessBlock.Parent != null && BlockInstance.ParentInstanceBlock != null)
                {
                    //  Find next process from the loop on the root 
                    IBlockInstance ParentInstance = BlockInstance.ParentInstanceBlock;
                    IBlock MainChild = BlockInstance.ProcessBlock.Parent!.Children.GetItemOnOrder(BlockInstance.ProcessBlock.Order + 1);
                    while (MainChild != null)
                    {
                        BlockInstance = MainChild.GetInstance(this);
                        BlockInstance.ParentInstanceBlock = ParentInstance;

                        // A sibling flagged PauseBeforePlay becomes the active, paused instance
                        // without being played, so the next resume starts exactly at it.
                        if (MainChild.PauseBeforePlay)
                        {
                            LogCurrentActivity("Pause requested before playing next block " + MainChild.Name);

                            BlockInstance.CurrentState = ProcessState.Paused;
                            CurrentState = ProcessState.Paused;
                            ActiveProcess = BlockInstance;
                            BlockInstance.ProcessInstance = this;
                            BlockInstance.Error = null!;
                            return;
                        }

                        PlayInstance(BlockInstance);
                        if (CurrentState == ProcessState.Paused)
                        {
                            return;
                        }

                        // The next sibling is looked up from the block just played using Order
                        // plus one. A gap in Order values ends the level early.
                        MainChild = BlockInstance.ProcessBlock.Parent!.Children.GetItemOnOrder(BlockInstance.ProcessBlock.Order + 1);
                    }

                    BlockInstance = ParentInstance;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }

        }

        /// <summary>
        /// Called before a play resumes execution, to allow the instance to run tidy up after a previous stop operation
        /// </summary>
        protected virtual void InitializeOnResumePlaying()
        {
        }

        /// <summary>
        /// Plays an individual block instance. This is called when restarting a workflow, or when first starting.
        /// </summary>
        /// <param name="BlockInstance"></param>
        protected void PlayInstance(IBlockInstance BlockInstance)
        {
            // Sets the Playing state and registers this block as ActiveProcess before the
            // stage-complete event, so any state saved at that point resumes at this block.
            try
            {
                CurrentState = ProcessState.Playing;
                BlockInstance.CurrentState = ProcessState.Playing;
                BlockInstance.ProcessInstance = this;
                ActiveProcess = BlockInstance;

                ProcessStageComplete();

                // Pending pause or stop requests are checked only after the state is saved and
                // before Play. A paused block therefore replays from its start on resume.
                if (_requestPause)
                {
                    _requestPause = false;
                    CurrentState = ProcessState.Paused;
                    return;
                }

                if (_requestStop)
                {
                    // A stop leaves the state as Stopping for Play to act on. Nothing is played.
                    return;
                }

                BlockInstance.Error = null!;
                // Rollback settings must be captured before Play so that Rollback in the catch
                // block can undo this play.
                BlockInstance.StoreRollbackSettings();
                BlockInstance.Play();
            }
            catch (Exception ex2)
            {
                LoggerHelper.HandleException(ex2, "Business Error");
                var correlationId = PelneRex.Shared.Logging.Correlation.CorrelationIdContext.GetCorrelationId();

                // Log an error, record the fact the plugin failed, then rethrow the exception
                if (BlockInstance != null)
                {
                    // An InstanceException comes from a nested child that has already rolled back
                    // and recorded itself, so it is rethrown untouched instead of rolling back
                    // this block again.
                    if (ex2 is InstanceException)
                    {
                        throw;
                    }

                    BlockInstance.LogCurrentActivity(ex2.Message);
                    // The block is rolled back before it is marked Failed, so a later resume
                    // replays it against the restored state.
                    BlockInstance.Rollback();

                    InstanceException ex = new InstanceException(ex2.Message, ex2)
                    {
                        InstanceID = BlockInstance.ID,
                        InstanceName = BlockInstance.ProcessBlock.Name,
                        InstanceType = BlockInstance.GetType().ToString(),
                        CorrelationId = correlationId
                    };

                    BlockInstance.CurrentState = ProcessState.Failed;
                    BlockInstance.Error = ex!;
                    throw ex;
                }

                // Only reached when BlockInstance is null. The failure is then attributed to the
                // process itself.
                InstanceException ex3 = new InstanceException(ex2.Message, ex2)
                {
                    InstanceID = ID,
                    InstanceName = Process.Name,
                    InstanceType = GetType().ToString(),
                    CorrelationId = correlationId
                };

                CurrentState = ProcessState.Failed;
                Error = ex3;
                throw ex3;
            }
        }

        public override void SetSQLLoggingContext(string context)
        {
            if (MainDatabase != null)
                MainDatabase.Context = context;
            if (DatabaseObjects != null && DatabaseObjects.DocumentDatabaseFactory != null)
                DatabaseObjects.DocumentDatabaseFactory.TraceContext = context;
            if (_executionContext != null)
                _executionContext.Context = context;
        }

        /// <summary>
        /// Picks a starting branch from CurrentState, ActiveProcess and whether actions exist, so a
        /// paused or failed run resumes where it left off and a new or stopped run starts from the
        /// first block. At most one resume branch runs, then the shared tail finishes the blocks,
        /// runs the actions and tidies up. Any exception is caught and turned into Error plus a
        /// Failed state instead of being rethrown, so callers must read CurrentState rather than
        /// wait for an exception.
        /// </summary>
        public override void Play()
        {
            // Attach the database metadata problem logger
            try
            {
                if (MainDatabase != null)
                {
                    MainDatabase.OnQueryRetry += MainDatabase_OnQueryRetry;
                }

                _AutoResumeTime = null;

                if (_requestStop)
                {
                    Stop(StopCurrentInstanceOnly);
                    return;
                }

                // A missing instance ID is given the next seed only when an operational database
                // is configured. An ID of zero means one has not been assigned yet.
                if (InstanceID == 0 && OperationalDatabase != null)
                {
                    InstanceID = CampaignOutputHelper.GetNextSeed(ConnectionStrings!);
                }

                Error = null;
                bool actionsResumed = false;

                // A run paused after the main work finished (see SetPausedBeforeCompletionStatus)
                // only needs marking Completed on the next play. No blocks or actions are
                // replayed.
                if (CurrentState == ProcessState.Paused && HasPausedBeforeCompletion)
                {
                    HasPausedBeforeCompletion = false;
                    LogCurrentActivity(String.Format(Globalization.Shared.CompleteWithFormat, Process.ProcessType));
                    CurrentState = ProcessState.Completed;
                    return;
                }
                else if ((CurrentState == ProcessState.Paused || CurrentState == ProcessState.Failed || (CurrentState == ProcessState.Pausing && _requestPause == false)) &&
                    ActiveProcess is IActionInstance)
                {
                    InitializeOnResumePlaying();
                    LogCurrentActivity(String.Format(Globalization.Shared.RestartingWithFormatAndEllipsis, Process.ProcessType));
                    ExecuteActions();
                    actionsResumed = true;
                }
                else if ((CurrentState == ProcessState.Paused || CurrentState == ProcessState.Failed) &&
                    ActiveProcess == null && Process.Actions.Count > 0 && ActionInstances.Count == 0)
                {
                    InitializeOnResumePlaying();
                    LogCurrentActivity(String.Format(Globalization.Shared.RestartingWithFormatAndEllipsis, Process.ProcessType));
                    CurrentState = ProcessState.Playing;
                    InitializeActions();
                    ExecuteActions();
                    actionsResumed = true;
                }
                else if (CurrentState == ProcessState.NotStarted || CurrentState == ProcessState.Stopped)
                {
                    LogCurrentActivity(String.Format(Globalization.Shared.PreparingToStartWithFormat, Process.ProcessType));
                    // Call Initialisation method to create a database by default (but allow pplugins to override if they wish)
                    PrepareProcessExecution();

                    if (Process.IntialProcessBlock != null)
                    {
                        LogCurrentActivity(Globalization.Shared.PlayingFirstBlock, true);
                        PlayFirstBlock();
                    }
                    else
                    {
                        CurrentState = ProcessState.Playing;
                    }
                }
                else if ((CurrentState == ProcessState.Paused || CurrentState == ProcessState.Failed) &&
                    ActiveProcess is IBlockInstance BlockInstance)
                {
                    LogCurrentActivity(String.Format(Globalization.Shared.RestartingWithFormatAndEllipsis, Process.ProcessType));
                    InitializeOnResumePlaying();
                    ResumePlaying(BlockInstance);
                }
                else if ((CurrentState == ProcessState.Paused || CurrentState == ProcessState.Failed) &&
                  ActiveProcess == null && Process.Actions.Count == 0)
                {
                    InitializeOnResumePlaying();
                    LogCurrentActivity(String.Format(Globalization.Shared.RestartingWithFormatAndEllipsis, Process.ProcessType));
                    CurrentState = ProcessState.Playing;
                }

                // Once actions have run in a resume branch, the block-completion stage
                // (CompleteProcessExecution and the first action pass) is skipped so it is not
                // repeated.
                if (!actionsResumed)
                {
                    if (CurrentState == ProcessState.Paused)
                    {
                        LogCurrentActivity(string.Format(Globalization.Shared.PausedWithFormat, Process.ProcessType));
                        _requestPause = false;
                        return;
                    }

                    // Clearing ActiveProcess before the stage-complete event means the state saved
                    // with AlwaysSaveState records that no block is active.
                    ActiveProcess = null;
                    ProcessStageComplete(true);

                    if (_requestPause)
                    {
                        CurrentState = ProcessState.Paused;
                        _requestPause = false;
                        return;
                    }

                    // A stop is honoured only if every block instance can roll back. Otherwise the
                    // request is dropped, the state goes back to Playing, and the run continues to
                    // completion.
                    if (_requestStop && CanStop)
                    {
                        Stop(StopCurrentInstanceOnly);
                        return;
                    }
                    else if (_requestStop && !CanStop)
                    {
                        CurrentState = ProcessState.Playing;
                        LogCurrentActivity(Globalization.Shared.UnableToStopAsRequestedRollBackIsNotSupportedAtThisPoint);
                    }

                    // Subclasses can pause here by returning false and setting Paused, for example
                    // via SetPausedBeforeCompletionStatus. The check needs both conditions, so
                    // returning false without pausing does not stop the run.
                    if (ConfirmContinuationBeforeFinalStep() == false && CurrentState == ProcessState.Paused)
                    {
                        LogCurrentActivity(string.Format(Globalization.Shared.PausedWithFormat, Process.ProcessType));
                        _requestPause = false;
                        return;
                    }

                    // Call method to tidy up the database now the main stage processing is done
                    LogCurrentActivity(string.Format(Globalization.Shared.CompletingExecutionWithFormat, Process.ProcessType));
                    CompleteProcessExecution();

                    // Call method to execute all actions
                    LogCurrentActivity(Globalization.Shared.PreparingToRunAnyActions);
                    InitializeActions();
                    ExecuteActions();
                }

                // The stop, pause and continuation checks are repeated here because a request or
                // pause can arise while the actions run.
                if (_requestStop && CanStop)
                {
                    Stop(StopCurrentInstanceOnly);
                    return;
                }
                else if (CurrentState == ProcessState.Paused)
                {
                    LogCurrentActivity(string.Format(Globalization.Shared.PausedWithFormat, Process.ProcessType));
                    _requestPause = false;
                    return;
                }
                else if (_requestStop && !CanStop)
                {
                    CurrentState = ProcessState.Playing;
                    LogCurrentActivity(Globalization.Shared.UnableToStopAsRequestedRollBackIsNotSupportedAtThisPoint);
                }

                if (ConfirmContinuationBeforeFinalStep() == false && CurrentState == ProcessState.Paused)
                {
                    LogCurrentActivity(string.Format(Globalization.Shared.PausedWithFormat, Process.ProcessType));
                    _requestPause = false;
                    return;
                }

                // Call method to tidy up after all actions have been executed
                LogCurrentActivity(string.Format(Globalization.Shared.TidyingUpWithFormat, Process.ProcessType));
                TidyUp(false);

                // Actually record the information in the report table
                LogCurrentActivity(string.Format(Globalization.Shared.GeneratingAnyReportsWithFormat, Process.ProcessType));
                GenerateReports();

                SetCompletedStatus();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                var correlationId = PelneRex.Shared.Logging.Correlation.CorrelationIdContext.GetCorrelationId();

                // An InstanceException raised by a block or action already names the failing child
                // and keeps that identity. Any other exception is wrapped with this process's own
                // ID and name.
                InstanceException? ex2 = ex as InstanceException;
                if (ex2 != null)
                {
                    Error = ex2!;
                }
                else
                {
                    InstanceException ex3 = new InstanceException(ex.Message, ex)
                    {
                        InstanceID = ID,
                        InstanceName = Process.Name,
                        InstanceType = GetType().ToString(),
                        CorrelationId = correlationId
                    };

                    Error = ex3;
                }

                LogCurrentActivity(string.Format(Globalization.Shared.FailedWithFormatandColon, Process.ProcessType, AddCorrelationIdToMessage(ex.Message, correlationId)));
                CurrentState = ProcessState.Failed;
            }
            finally
            {
                // Detach the database metadata problem logger
                if (MainDatabase != null)
                {
                    MainDatabase.OnQueryRetry -= MainDatabase_OnQueryRetry;
                }
            }
        }

        protected virtual void SetCompletedStatus()
        {
            LogCurrentActivity(String.Format(Globalization.Shared.CompleteWithFormat, Process.ProcessType));
            CurrentState = ProcessState.Completed;
        }

        protected virtual void SetPausedBeforeCompletionStatus()
        {
            LogCurrentActivity(String.Format(Globalization.Shared.PausedWithFormat, Process.ProcessType));
            HasPausedBeforeCompletion = true;
            CurrentState = ProcessState.Paused;
        }


        protected virtual bool ConfirmContinuationBeforeFinalStep()
        {
            return true;
        }

        /// <summary>
        /// The current executable position can have the ActiveProcess set to block, but there are also a possibility that some actions will run
        /// after the current block has completed. This is if an action is configured to run before or after blocks, or those parts of a block that
        /// are processed without relying on metadata changes. If this happend, rollback operations will need to be made to complete a full rollback
        /// and allow correct functionality on a restart.
        /// </summary>
        /// <returns></returns>
        public bool CanStop
        {
            // True only if every block instance can roll back. It is also true when there are no
            // blocks.
            get
            {
                foreach (IBlockInstance blockInstance in BlockInstances)
                {
                    if (blockInstance.CanRollBack == false)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Tidy up after actions / blocks are stopped
        /// </summary>
        /// <param name="tidyUpCurrentInstancesOnly"></param>
        /// <returns></returns>
        public override void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
            // Tidy-up errors are logged, not rethrown, so Stop and completion carry on even if a
            // child fails to clean up.
            try
            {
                // Perform the default tidy up operations including deleting any attached features, etc
                base.TidyUp(tidyUpCurrentInstancesOnly);

                // IBlock instances wll clear all their relationships with IBlocks, IActions and ProgressUnits, then perform their default
                // tidy up operations which are to delete any attached features.
                foreach (IBlockInstance blockInstance in BlockInstances)
                {
                    blockInstance.TidyUp(tidyUpCurrentInstancesOnly);

                }

                // An IAction instance may not have any features deleted after a tidy up, so no default tidy up method is called here
                foreach (IActionInstance actionInstance in ActionInstances)
                {
                    actionInstance.TidyUp(tidyUpCurrentInstancesOnly);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.Log(String.Format("Error encountered while tidying up activity {0}", ex.Message), TraceEventType.Error, "Business Error");
            }
        }

        [SerializorProperty("pd")]
        public string? System_V7_OutputPath_Legacy
        {
            get
            {
                // this should be no longer be used, reading a v7 process
                return null;

            }
            // A legacy path value creates a local file writer or redirects the existing one. Blank
            // values are ignored. The getter always returns null, so this is never written back
            // out.
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                    return;

                if (OutputWriter == null)
                    OutputWriter = new FileOutputWriter(new FileSystemFileManager(), CloudProvider.None, value);

                else
                    OutputWriter.OverwriteFilePath(value);
            }
        }

        [SerializorProperty("fow")]
        public FileOutputWriter OutputWriter { get; set; }

        [SerializorProperty("aRsT")]
        public DateTime? AutoResumeTime
        {
            get
            {
                return _AutoResumeTime;
            }

            set
            {
                if (_AutoResumeTime == value)
                {
                    return;
                }

                _AutoResumeTime = value;
                RaisePropertyChanged("AutoResumeTime");
            }
        }


        /// <summary>
        /// Returns the parent output directory for the instance being executed
        /// </summary>
        /// <returns></returns>
        public string? BaseProcessOwnerDirectory
        {
            get
            {
                // Example: with WorkflowAssociationInstanceID 42 and output path C:\out\WFAI42,
                // the name is "\WFAI42" and the check looks for a "\WFAI42" or "/WFAI42" ending.
                // The path is returned unchanged unless it literally ends that way.
                string ownerDirectoryDescriptor = "\\WFAI";
                string wfaiFolderName = ownerDirectoryDescriptor + string.Format("{0}", WorkflowAssociationInstanceID.ToString());
                string? outputPath = OutputWriter?.FileOutputPath;
                // check if the wfai folder has been appended to the path already by checking if the path ends with the wfai folder name
                if (!string.IsNullOrWhiteSpace(outputPath) && (outputPath.EndsWith(wfaiFolderName) || outputPath.EndsWith("/" + wfaiFolderName.TrimStart('\\'))))
                {
                    // remove the wfai folder name from the path to get the base output directory
                    return outputPath.Substring(0, outputPath.Length - wfaiFolderName.Length);
                }
                else
                {
                    // Returns null when there is no OutputWriter, and the raw path when no suffix
                    // matches.
                    return outputPath;
                }
            }
        }

        /// <summary>
        /// Checks whether the working directory exists, and attempts to correct it if not.
        /// </summary>
        public void ValidateProcessOwnerDirectory()
        {
            try
            {
                // The directory is created only when the writer says one is needed and the path is
                // not blank. Creation failures are rethrown as a folder-specific exception.
                if (OutputWriter.IsDirectoryCreationRequired == true)
                {
                    if (!string.IsNullOrWhiteSpace(OutputWriter.FileOutputPath) && OutputWriter.DirectoryExists(OutputWriter.FileOutputPath) == false)
                    {
                        LogCurrentActivity(string.Format(Globalization.Shared.FileOutputFolderDoesNotExistCreatingItNowWithFormat, OutputWriter.FileOutputPath));

                        try
                        {
                            OutputWriter.CreateDirectory(OutputWriter.FileOutputPath);
                        }
                        catch (Exception ex)
                        {
                            throw PelneRexMiscellaneousException.UnableToCreateFileOutputFolder(ex, OutputWriter.FileOutputPath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion Methods

        /// <summary>
        /// Called just before all the actions are executed 
        /// </summary>
        protected virtual void InitializeActions()
        {
        }

        /// <summary>
        /// Executes all actions
        /// </summary>
        /// <returns></returns>
        private void ExecuteActions()
        {
            // Kept outside the try so the catch can tell which action failed. It stays null if the
            // failure comes before any instance exists.
            IActionInstance actionInstance = null!;

            try
            {
                foreach (IAction processAction in Process.Actions)
                {
                    // If resuming, and the active process is an action, then begnning execution at the point from where we left off
                    if ((CurrentState == ProcessState.Paused ||
                         CurrentState == ProcessState.Failed ||
                        (CurrentState == ProcessState.Pausing && _requestPause == false)) &&
                        ActiveProcess != null && ActiveProcess is IActionInstance)
                    {
                        if (((IActionInstance)ActiveProcess).ProcessAction.ID == processAction.ID)
                        {
                            actionInstance = (IActionInstance)ActiveProcess;
                            CurrentState = ProcessState.Playing;
                        }
                    }
                    else
                    {
                        // The state is saved before each new action instance is created, so a
                        // restart never replays actions that already finished.
                        ProcessStageComplete();

                        // Perform pre-execution stuff
                        actionInstance = processAction.GetInstance(this);
                        // A pending pause is served here as a pause before the next action. The
                        // action's instance becomes active but is not executed.
                        if (processAction.PauseBeforePlay || _requestPause)
                        {
                            LogCurrentActivity("Pause requested before executing action " + processAction.Name);

                            actionInstance.CurrentState = ProcessState.Paused;
                            ActiveProcess = actionInstance;
                            CurrentState = ProcessState.Paused;
                            _requestPause = false;
                            return;
                        }

                        if (_requestStop)
                        {
                            return;
                        }
                    }

                    // Execute the action
                    if (actionInstance != null)
                    {
                        LogCurrentActivity("Starting action " + processAction.Name, true);
                        actionInstance.CurrentState = ProcessState.Playing;
                        ActiveProcess = actionInstance;
                        actionInstance.Error = null!;

                        // An action that reports it cannot start is marked NotStarted and skipped.
                        // The remaining actions still run.
                        if (actionInstance.CanStart == false)
                        {
                            actionInstance.CurrentState = ProcessState.NotStarted;
                            LogCurrentActivity("Action cannot start");
                        }
                        else
                        {
                            actionInstance.Execute();

                            // An action can pause itself during Execute. The whole process then
                            // pauses with that action still active, to be resumed by the Paused
                            // branch of Play.
                            if (actionInstance.CurrentState == ProcessState.Paused)
                            {
                                CurrentState = ProcessState.Paused;
                                _requestPause = false;
                                return;
                            }
                        }
                    }
                }

                // Cleared only after every action completes. Early returns keep ActiveProcess
                // pointing at the action to resume.
                ActiveProcess = null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                if (actionInstance != null)
                {
                    // An InstanceException is rethrown as is to keep the inner failing instance's
                    // identity. Other exceptions are wrapped and recorded on the current action.
                    if (ex is InstanceException)
                    {
                        throw;
                    }

                    InstanceException instEx = new InstanceException(ex.Message, ex)
                    {
                        InstanceID = actionInstance.ID,
                        InstanceName = actionInstance.ProcessAction.Name,
                        InstanceType = actionInstance.GetType().ToString()
                    };

                    actionInstance.CurrentState = ProcessState.Failed;
                    actionInstance.Error = instEx;
                    throw instEx;
                }

                throw;
            }
        }

        /// <summary>
        /// Stops the current process and all child processes.
        /// </summary>
        /// <returns></returns>
        public override void Stop(bool stopCurrentInstanceOnly)
        {
            try
            {
                // A stop is ignored entirely while any block cannot roll back. The instance keeps
                // its current state.
                if (!CanStop)
                {
                    return;
                }

                base.Stop(stopCurrentInstanceOnly);

                LogCurrentActivity("Stop requested, preparing to tidy up");
                CurrentState = ProcessState.Stopping;
                // The pending flags are cleared first so the tidy-up and child stops do not act on
                // a stale pause or stop request.
                HasPausedBeforeCompletion = false;
                _requestPause = false;
                _requestStop = false;

                // Tidy up things : Will delete attached progress units, it will do any rollback operations required
                // Blocks are responsible for identifying the data they have altered and deleting any data created.
                TidyUp(stopCurrentInstanceOnly);

                // Order matters: tidy-up and rollback run while the block and action instances are
                // still held, and the lists are cleared only after each child has been stopped.
                ActiveProcess = null!;

                foreach (IActionInstance actInstance in ActionInstances)
                {
                    actInstance.Stop(stopCurrentInstanceOnly);
                }

                foreach (IBlockInstance blockInstance in BlockInstances)
                {
                    blockInstance.Stop(stopCurrentInstanceOnly);
                }

                ActionInstances.Clear();
                BlockInstances.Clear();
                Results.Clear();
                StopCurrentInstanceOnly = false;
                CurrentRequest = null;

                // Stopped is a restart point: Play treats it like NotStarted and plays from the
                // first block again.
                CurrentState = ProcessState.Stopped;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #region Serializor Methods

        /// <summary>
        /// Return the shared serialized objects. The default these to itself, but when overridden by Processes, it must return
        /// all shared objects, which is processes and database objects.
        /// </summary>
        /// <returns></returns>
        public override void GetSharedObjects(SharedSerializedObjectList objects, Dictionary<string, object> param, bool isTopObject)
        {
            // Children and the active process register their shared objects too, so GetXML can
            // refer to them. The active process is visited again even though it is usually also in
            // a list.
            base.GetSharedObjects(objects, param, isTopObject);

            foreach (IBlockInstance blk in BlockInstances)
            {
                blk.GetSharedObjects(objects, param, false);
            }

            foreach (IActionInstance act in ActionInstances)
            {
                act.GetSharedObjects(objects, param, false);
            }

            if (_activeProcess != null)
            {
                _activeProcess.GetSharedObjects(objects, param, false);
            }
        }

        /// <summary>
        /// Gets a serialized XML representation of the object being serialized
        /// </summary>
        /// <returns>RemotingDataEntry containing a serialized representation of the object</returns>
        public override XElement GetXML(Dictionary<string, object> param, SharedSerializedObjectList SharedObjects)
        {
            try
            {
                bool toExecute;
                XElement containerElement = GetBaseXML(param, SharedObjects, out toExecute);

                if (!toExecute)
                {
                    return containerElement;
                }

                foreach (IBlockInstance blk in BlockInstances)
                {
                    var el = new XElement("bI");
                    // The child XML is built against the _SharedObjects field, not the
                    // SharedObjects argument. LoadXML reads children the same way.
                    el.Add(blk.GetXML(new Dictionary<string, object>(), _SharedObjects));
                    containerElement.Add(el);
                }

                foreach (IActionInstance act in ActionInstances)
                {
                    var el = new XElement("aI");
                    el.Add(act.GetXML(new Dictionary<string, object>(), _SharedObjects));
                    containerElement.Add(el);
                }

                if (_activeProcess != null)
                {
                    var el = new XElement("ap");
                    el.Add(_activeProcess.GetXML(new Dictionary<string, object>(), _SharedObjects));
                    containerElement.Add(el);
                }

                // Overrides are saved by name and value only. LoadXML rebuilds the rest from the
                // process's own parameter definition.
                if (ParameterOverrides != null)
                {
                    var parameters = new XElement("pO");
                    foreach (IParameter p in ParameterOverrides)
                    {
                        XElement xele = new XElement("mdi");
                        xele.SetAttributeValue("name", p.Name);
                        SerializationHelper.SerializeValue(xele, p.Value, DataflowTemplate.GetMetaPropertyType(p.DataType), "v", false, false, "o", false);
                        parameters.Add(xele);
                    }

                    containerElement.Add(parameters);
                }


                return containerElement;
            }
            catch(Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Loads the object from the serialized xml given.
        /// </summary>
        /// <param name="elemRoot">XML representation of the object</param>
        [System.ComponentModel.Localizable(false)]
        public override void LoadXML(XElement elemRoot, Dictionary<string, object> param, SharedSerializedObjectList SharedObjects)
        {
            try
            {
                base.LoadXML(elemRoot, param, SharedObjects);

                param = new Dictionary<string, object>();
                param["processInstance"] = this;

                foreach (XElement xele in elemRoot.Elements("bI"))
                {
                    // Each saved bI or aI wrapper holds exactly one child element. First throws if
                    // a wrapper is empty.
                    BlockInstances.Add((IBlockInstance)Deserialize(xele.Elements().First(), param, _SharedObjects));
                }

                foreach (XElement xele in elemRoot.Elements("aI"))
                {
                    ActionInstances.Add((IActionInstance)Deserialize(xele.Elements().First(), param, _SharedObjects));
                }

                // The active process is saved separately from the lists, so after loading it is
                // swapped for the matching list entry by ID. This keeps ActiveProcess and the list
                // entry as the same object. If there is no match, the separately loaded copy is
                // kept.
                if (elemRoot.Element("ap") != null)
                {
                    _activeProcess = (IInstance)Deserialize(elemRoot.Element("ap").Elements().First(), param, _SharedObjects);
                    IInstance ap = GetInstance(_activeProcess.ID);
                    if (ap != null)
                    {
                        _activeProcess = ap;
                    }
                }

                if (elemRoot.Element("pO") != null)
                {
                    foreach (XElement xele in elemRoot.Element("pO").Elements("mdi"))
                    {
                        // Overrides whose name no longer exists in the process are dropped on
                        // load. Each kept override is a copy of the process parameter with only
                        // its value replaced.
                        if (Process.ParameterExists(xele.Attribute("name")!.Value))
                        {
                            IParameter par = (IParameter)Process.GetParameter(xele.Attribute("name")!.Value).CopySerializorObject();
                            par.Value = SerializationHelper.DeserializeValue(xele, DataflowTemplate.GetMetaPropertyType(par.DataType), "v");
                            ParameterOverrides.Add(par);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion Serializor Methods

        #region Stop/Pause Related Methods

        /// <summary>
        /// Set to true when a stop request is made so that we know how much stuff to stop
        /// </summary>
        public bool StopCurrentInstanceOnly { get; private set; }

        public ExecutionRequest? CurrentRequest { get; private set; }

        /// <summary>
        /// The parameterless overload limits the stop to the current instance and passes no
        /// request.
        /// </summary>
        public void RequestStop()
        {
            RequestStop(true, null);
        }

        /// <summary>
        /// Both requests take effect only while Playing, so requests made in any other state are
        /// silently ignored. A stop clears a pending pause, and a pause clears a pending stop.
        /// </summary>
        public void RequestStop(bool stopCurrentInstanceOnly, ExecutionRequest? currentRequest)
        {
            if (CurrentState == ProcessState.Playing)
            {
                LogCurrentActivity("Stop requested by user");
                CurrentState = ProcessState.Stopping;
                _requestStop = true;
                _requestPause = false;
                StopCurrentInstanceOnly = stopCurrentInstanceOnly;
                CurrentRequest = currentRequest;
            }
        }

        public void RequestPause()
        {
            if (CurrentState == ProcessState.Playing)
            {
                LogCurrentActivity("Pause requested by user");
                CurrentState = ProcessState.Pausing;
                _requestPause = true;
                _requestStop = false;
            }
        }

        public bool PauseRequested
        {
            get
            {
                return _requestPause;
            }
        }

        public bool StopRequested
        {
            get
            {
                return _requestStop;
            }
        }

        /// <summary>
        /// Called by the plugin, to check whether it can continue.
        ///  - with a download, this function is called before the download starts and periodically while it's ongoing
        ///    to check whether to stop / pause the download.
        ///  - Blocks use it, to perform the same.
        /// </summary>
        /// <returns></returns>
        public bool CheckCanContinue()
        {
            // Any subscriber can veto by setting Cancel. With no subscriber the plugin may always
            // continue.
            if (OnCanPauseOrStop != null)
            {
                var ev = new CancelEventArgs(false);
                OnCanPauseOrStop(this, ev);
                return !ev.Cancel;
            }
            return true;
        }

        public event CancelEventHandler OnCanPauseOrStop;

        #endregion

        #region Component Interest Methods
        /// <summary>
        /// Raises the ProcessStageCompleted event
        /// </summary>
        /// <param name="alwaysSaveState"></param>
        public void ProcessStageComplete(bool alwaysSaveState = false)
        {
            // AlwaysSaveState asks the host to persist even when it otherwise would not. Play
            // passes true only after the blocks are done.
            if (ProcessStageCompleted != null)
            {
                ProcessStageCompleted(this, new ProcessStageCompleteEventArgs { AlwaysSaveState = alwaysSaveState });
            }
        }

        public event ProcessStageCompleteEventHandler ProcessStageCompleted;

        #endregion

        #region Parameter 

        public PelneRex.Resonance.Parameter.IParameter GetParameterOverride(string name)
        {
            if (ParameterOverrides.Exists(name))
            {
                return ParameterOverrides.Item(name);
            }
            return null!;
        }

        public bool ParameterOverrideExists(string name)
        {
            if (GetParameterOverride(name) == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A run-specific override takes precedence over the process parameter of the same name.
        /// Returns null when neither exists.
        /// </summary>
        public PelneRex.Resonance.Parameter.IParameter GetParameter(string name)
        {
            if (ParameterOverrideExists(name))
            {
                return GetParameterOverride(name);
            }
            else if (Process.ParameterExists(name))
            {
                return Process.GetParameter(name);
            }

            return null!;
        }

        public bool ParameterExists(string name)
        {
            if (GetParameter(name) == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Names are unique. Adding a second override with an existing name throws instead of
        /// replacing it.
        /// </summary>
        public void AddParameterOverride(PelneRex.Resonance.Parameter.IParameter parameter)
        {
            if (ParameterOverrideExists(parameter.Name))
            {
                throw PelneRex.Shared.Exceptions.MiscellaneousUserException.ParameterOverrideCalledAlreadyExists(parameter.Name);
            }

            ParameterOverrides.Add(parameter);
        }

        /// <summary>
        /// Matches by name, so any parameter object with that name removes the stored override. An
        /// unknown name is ignored.
        /// </summary>
        public void RemoveParameterOverride(PelneRex.Resonance.Parameter.IParameter parameter)
        {
            var Param = from param in ParameterOverrides.Cast<PelneRex.Resonance.Parameter.IParameter>()
                        where param.Name == parameter.Name
                        select param;

            if (Param.Any())
            {
                PelneRex.Resonance.Parameter.IParameter param = Param.First();
                ParameterOverrides.Remove(param);
            }
        }
        #endregion

        /// <summary>
        /// Block instances are repointed to the same-ID blocks of the new definition. Blocks that
        /// are missing keep their old definition, and action instances are not repointed.
        /// </summary>
        public void UpdateProcess(IProcess updatedProcess)
        {
            this.Process = updatedProcess;
            foreach (IBlockInstance blk in BlockInstances)
            {
                IBlock NewBlock = updatedProcess.GetChildBlock(blk.ProcessBlock.ID);
                if (NewBlock != null)
                {
                    blk.ProcessBlock = NewBlock;
                }
            }
        }

        #region Progress 

        /// <summary>
        /// Serializes a block progress update. The serialized object that is sent to client to report on the progress of all blocks within a process
        /// </summary>
        /// <returns></returns>
        [System.ComponentModel.Localizable(false)]
        public override System.Xml.Linq.XElement GetSerializedProgressUpdate()
        {
            var overallProgress = new XElement("progress");

            // Only the first progress entry of each block is reported. Blocks without progress are
            // omitted.
            foreach (IBlockInstance child in BlockInstances)
            {
                var ProgressUpdate = child.InstanceProgress.FirstOrDefault();

                if (ProgressUpdate != null)
                {
                    var instanceUpdate = new XElement("instUpdate");
                    overallProgress.Add(instanceUpdate);
                    instanceUpdate.SetAttributeValue("id", child.ID.ToString());
                    instanceUpdate.Add(ProgressUpdate.GetXML());
                }
            }

            return overallProgress;
        }

        #endregion

        #region Commands

        public event WorkflowCommandHandler OnCommandRequest;

        /// <summary>
        /// The workflow association ID is stamped on the command before dispatch. Errors come back
        /// through the out parameter, never as a throw, and the result is null whenever an error is
        /// set or no handler is registered.
        /// </summary>
        public object RequestCommand(IWorkflowCommand command, out Exception exception)
        {
            command.WorkflowAssociationInstanceID = WorkflowAssociationInstanceID;
            if (OnCommandRequest != null)
            {
                var cmdArgs = new WorkflowCommandArgs();
                cmdArgs.Command = command;
                OnCommandRequest(this, cmdArgs);
                exception = cmdArgs.Error;
                if (exception == null)
                {
                    return cmdArgs.Result;
                }
                return null!;
            }
            else
            {
                exception = ProcessException.NoWorkflowCommandHandlerHasBeenRegistered();
                return null!;
            }
        }

        /// <summary>
        /// Returns null when no host handler is attached. An invoker that is handed out must be
        /// given to ReleaseCommandInvokerContext so its handler is detached.
        /// </summary>
        public CommandInvokerContext GetCommandInvokerContext()
        {
            try
            {
                if (OnCommandRequest == null)
                {
                    return null!;
                }

                CommandInvokerContext invoker = new CommandInvokerContext();
                invoker.OnCommandRequest += Invoker_OnCommandRequest;
                return invoker;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public void ReleaseCommandInvokerContext(CommandInvokerContext invoker)
        {
            try
            {
                invoker.OnCommandRequest -= Invoker_OnCommandRequest;
                invoker = null!;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        private void Invoker_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            // Forwards with this instance as sender. It relies on a handler still being attached,
            // which GetCommandInvokerContext checked when the invoker was created.
            OnCommandRequest(this, args);
        }
        #endregion
    }
}
