/*
 * Runs one block of a process and then hands control on to its child blocks. Play sets the SQL
 * logging context, stamps the start time and runs the subclass's Execute. MoveNext then generates
 * reports, marks the block Completed and, if CanContinue allows, creates and plays an instance for
 * each child block while the owning process is still Playing. Play_NextInstance links the child to
 * this parent and to the shared process instance, and uses pause and stop requests to decide
 * whether it plays, pauses or stops. On failure it rolls the child back and wraps the error in an
 * InstanceException. Logging, progress updates and the SQL context all go to the shared process
 * instance, and the block's ID is written to and read from XML.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using PelneRex.Shared;
using PelneRex.Resonance;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Process.Base.ProcessInstance
{
    public abstract class BlockInstanceBase : InstanceBase, IBlockInstance
    {
        /// <summary>
        /// The subclass's own work. Play calls it before MoveNext, so an exception thrown here
        /// skips reports and child blocks.
        /// </summary>
        protected abstract void Execute();

        public IBlock ProcessBlock { get; set; }

        public IBlockInstance ParentInstanceBlock { get; set; }

        protected BlockInstanceBase()
        {
        }

        /// <summary>
        /// ParentInstanceBlock stays null until Play_NextInstance or LoadXML sets it.
        /// </summary>
        protected BlockInstanceBase( IBlock newProcessBlock, IProcessInstance processInst )
        {
            ProcessBlock = newProcessBlock;
            ProcessInstance = processInst;
        }

        /// <summary>
        /// With no process instance attached, the context is simply not set.
        /// </summary>
        public override void SetSQLLoggingContext( string context )
        {
            if ( ProcessInstance != null )
            {
                ProcessInstance.SetSQLLoggingContext( context );
            }
        }

        public IProcessInstance ProcessInstance { get; set; }

        protected void MoveNext()
        {
            // A paused block returns before reports and before being marked Completed, so its
            // state stays Paused.
            if ( CurrentState == ProcessState.Paused )
            {
                // stop processing including reports, short circuit method here //
                return;
            }

            GenerateReports();

            CurrentState = ProcessState.Completed;
            LogCurrentActivity( "Block complete" );

            // When a subclass returns false, this block still completes but none of its children
            // start.
            if ( !CanContinue )
            {
                LogCurrentActivity( "Criteria not met, child blocks will not be played" );
                return;
            }

            // The process state is checked again for each child. If one child pauses the process
            // or sets it to Stopping, the siblings after it are not started.
            foreach ( IBlock next in ProcessBlock.Children )
            {
                if ( ProcessInstance.CurrentState == ProcessState.Playing )
                {
                    InitialiseNextBlock( next );
                }
            }
        }

        protected virtual bool CanContinue
        {
            get
            {
                return true;
            }
        }

        protected virtual void InitialiseNextBlock( IBlock nextProcessBlock )
        {
            try
            {
                // Any error is reported through HandleException and rethrown to the caller
                // unchanged.
                IBlockInstance nextInstance = nextProcessBlock.GetInstance( ProcessInstance );

                Play_NextInstance( nextInstance );
            }
            catch ( Exception ex )
            {
                ex.HandleException();
                throw;
            }
        }

        protected void Play_NextInstance( IBlockInstance nextInstance )
        {
            try
            {
                var nextBlock = nextInstance.ProcessBlock;
                // The process records the child as its active block before any pause or stop
                // decision, so a paused process points at the block waiting to play.
                ProcessInstance.ActiveProcess = nextInstance;
                nextInstance.ParentInstanceBlock = this;
                nextInstance.ProcessInstance = ProcessInstance;
                // Clears an error left by an earlier run of the same instance.
                nextInstance.Error = null;

                // initialise progress activities before the block is about to play so that we get the correct
                // estimated progress as soon as possible //
                nextInstance.InitialiseProgressActivities();

                if ( nextBlock.PauseBeforePlay )
                {
                    LogCurrentActivity( "Pause requested before playing next block " + nextBlock.Name );
                    nextInstance.CurrentState = ProcessState.Paused;
                    ProcessInstance.CurrentState = ProcessState.Paused;
                }
                else
                {
                    nextInstance.CurrentState = ProcessState.Playing;
                }

                // This is called for both the paused and the playing outcome, after the states
                // above are set.
                ProcessInstance.ProcessStageComplete( false );

                if ( nextInstance.CurrentState == ProcessState.Playing )
                {
                    if ( ProcessInstance.PauseRequested )
                    {
                        LogCurrentActivity( "Pause requested before playing next block " + nextBlock.Name );
                        nextInstance.CurrentState = ProcessState.Paused;
                        ProcessInstance.CurrentState = ProcessState.Paused;
                    }
                    else if ( ProcessInstance.StopRequested && ProcessInstance.CanStop )
                    {
                        LogCurrentActivity( "Stop requested before playing next block " + nextBlock.Name );
                        nextInstance.CurrentState = ProcessState.Stopped;
                        ProcessInstance.CurrentState = ProcessState.Stopping;
                    }
                    else
                    {
                        if ( ProcessInstance.StopRequested && ( !ProcessInstance.CanStop ) )
                        {
                            LogCurrentActivity( "Unable to stop  as requested, roll back is not supported at this point" );
                            ProcessInstance.CurrentState = ProcessState.Playing;
                        }

                        // Taken before Play so that Rollback in the catch below can restore these
                        // settings if the child fails.
                        nextInstance.StoreRollbackSettings();
                        LogCurrentActivity( "About to play block " + nextBlock.Name, true );

                        // A child that refuses to start is left as NotStarted and the process
                        // state is not changed.
                        if ( !nextInstance.CanStart )
                        {
                            nextInstance.CurrentState = ProcessState.NotStarted;
                            LogCurrentActivity( "Block cannot start" + nextBlock.Name );
                            return;
                        }

                        nextInstance.Play();
                    }
                }
            }
            catch ( Exception ex )
            {
                ex.HandleException();
                var correlationId = PelneRex.Shared.Logging.Correlation.CorrelationIdContext.GetCorrelationId();
                // nextInstance is null only when it threw at its first use in the try, so the
                // failure is recorded on this block instead.
                if ( nextInstance != null )
                {
                    // An InstanceException has already been wrapped, rolled back and marked Failed
                    // by a deeper Play_NextInstance. Rethrowing it as is means only the innermost
                    // failing block is rolled back.
                    if ( ex is InstanceException )
                    {
                        throw;
                    }

                    nextInstance.LogCurrentActivity( ex.Message );
                    nextInstance.Rollback();
                    // Records the child's ID, its block name, its runtime type and the current
                    // correlation ID, so the failure can be traced to one block instance.
                    InstanceException iex = new InstanceException( ex.Message, ex ) { InstanceID = nextInstance.ID, InstanceName = nextInstance.ProcessBlock.Name, InstanceType = nextInstance.GetType().ToString() };
                    iex.CorrelationId = correlationId;
                    nextInstance.CurrentState = ProcessState.Failed;
                    nextInstance.Error = iex;
                    throw iex;
                }
                else
                {
                    LogCurrentActivity( AddCorrelationIdToMessage( ex.Message, correlationId ) );
                    InstanceException iex = new InstanceException( ex.Message, ex ) { InstanceID = base.ID, InstanceName = ProcessBlock.Name, InstanceType = GetType().ToString() };
                    iex.CorrelationId = correlationId;
                    CurrentState = ProcessState.Failed;
                    Error = iex;
                    throw iex;
                }
            }
        }

        /// <summary>
        /// These hooks do nothing by default: nothing is stored, Rollback restores nothing, and
        /// CanRollBack reports true.
        /// </summary>
        public virtual void StoreRollbackSettings()
        {
        }

        public virtual void Rollback()
        {
        }

        public virtual bool CanRollBack
        {
            get
            {
                return true;
            }
        }

        public override void Play()
        {
            try
            {
                if ( ProcessBlock != null )
                {
                    // While Execute runs, the context is the block's SubTypeName.
                    SetSQLLoggingContext( ProcessBlock.SubTypeName );
                }

                InitialisedTimeStamp = DateTime.Now;
                Execute();
                // The context is cleared before child blocks play so that each sets its own. The
                // finally block clears it again when Execute or a child throws.
                SetSQLLoggingContext( "" );
                MoveNext();
            }
            catch ( Exception ex )
            {
                ex.HandleException();
                throw;
            }
            finally
            {
                SetSQLLoggingContext( "" );
            }
        }

        /// <summary>
        /// Each message is logged on this instance and on the process with a prefix. For block
        /// "Load" and message "Block complete", the process receives "Block: Load Activity: Block
        /// complete".
        /// </summary>
        public override void LogCurrentActivity( string logMessage, bool flushImmediately )
        {
            base.LogCurrentActivity( logMessage, flushImmediately );
            ProcessInstance.LogCurrentActivity( "Block: " + ProcessBlock.Name + " Activity: " + logMessage, flushImmediately );
        }

        /// <summary>
        /// Adds a blockID attribute to the base element unless the base signals that serialization
        /// should stop there, in which case the base element is returned unchanged.
        /// </summary>
        protected override XElement GetBaseXML( Dictionary<string, object> param, SharedSerializedObjectList sharedObjects, out bool canContinue )
        {
            canContinue = true;
            try
            {
                XElement retValue = base.GetBaseXML( param, sharedObjects, out canContinue );
                if ( !canContinue )
                {
                    return retValue;
                }
                retValue.SetAttributeValue( "blockID", ProcessBlock.ID.ToString() );
                return retValue;
            }
            catch ( Exception ex )
            {
                ex.HandleException();
                throw;
            }
        }

        public override void LoadXML( XElement elemRoot, Dictionary<string, object> param, SharedSerializedObjectList sharedObjects )
        {
            try
            {
                base.LoadXML( elemRoot, param, sharedObjects );
                // The param dictionary must contain "processInstance", or the indexer throws
                // KeyNotFoundException. It must be set first, because the block lookup below goes
                // through it.
                ProcessInstance = (IProcessInstance)param[ "processInstance" ];
                // Requires a blockID attribute holding a GUID, as written by GetBaseXML, and
                // resolves it against the process template.
                ProcessBlock = ProcessInstance.Process.GetChildBlock(new Guid(elemRoot.Attribute("blockID").Value));
                if ( ProcessBlock.Parent != null )
                {
                    // The parent instance is found through the parent block's template ID. A
                    // top-level block keeps a null ParentInstanceBlock.
                    ParentInstanceBlock = (IBlockInstance)ProcessInstance.GetInstanceByTemplateID( ProcessBlock.Parent.ID );
                }
            }
            catch ( Exception ex )
            {
                ex.HandleException();
                throw;
            }
        }

        /// <summary>
        /// Progress is raised on this instance and then on the whole process.
        /// </summary>
        public override void FireProgressUpdate()
        {
            base.FireProgressUpdate();
            ProcessInstance.FireProgressUpdate();
        }
    }
}
