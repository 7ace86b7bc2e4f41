using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Base.ProcessInstance
{
    /// <summary>
    /// Shared runtime contract for process, block and action instances: state, logging, progress
    /// and cleanup.
    /// </summary>
    public interface IInstance : ISerializor, IValidation, IPersistanceObject, INotifyPropertyChanged, IFileMetaAssociation
    {
        /// <summary>
        /// Current lifecycle state; see ProcessState for the possible values.
        /// </summary>
        ProcessState CurrentState { get; set; }
        /// <summary>
        /// Starts or resumes execution.
        /// </summary>
        void Play();
        /// <summary>
        /// Stop the Instance - Sets StopCurrentInstanceOnly to false
        /// </summary>
        void Stop();
        /// <summary>
        /// Stop the Instance - providing the flag to indicate whether to stop the current instance only
        /// or to include parent instance
        /// </summary>
        /// <param name="stopCurrentInstanceOnly"></param>
        void Stop(bool stopCurrentInstanceOnly);

        /// <summary>
        /// Text describing what the instance is doing now.
        /// </summary>
        string CurrentActivity { get; set; }

        /// <summary>
        /// Internal variable to hold a reference to an error, generally held by the Environment to follow through
        /// the workflow execution
        /// </summary>
        InstanceException Error { get; set; }

        /// <summary>
        /// Use for logging information that is relevant to just the specific instance.
        /// Call LogCurrentActivity(message) to add messages to the log - message will be added to different logs if still at Block
        /// level or at Action level.  RecordLogAtLevel corresponds to the current instance type - Block or Action.
        /// </summary>
        ThreadSafeStringBuilder Log { get; set; }

        /// <summary>
        /// Read-only view of the instance log text.
        /// </summary>
        string CurrentLog { get; }
        /// <summary>
        /// Used the log the current activity to both the System log and instance log.
        /// </summary>
        /// <param name="log">Value to log</param>
        void LogCurrentActivity(string log);

        /// <summary>
        /// Used the log the current activity to both the System log and instance log.
        /// </summary>
        /// <param name="log">Value to log</param>
        /// <param name="flushImmediately">Boolean whether to flush the log content immediately,
        /// or wait till end of execution. Note that this would only impact this.Log.ToString() method,
        /// any Server.ErrorLog.LogError calls would always be written immediately.</param>
        void LogCurrentActivity(string log, Boolean flushImmediately);

        /// <summary>
        /// If this (or an embedded) instance provides a results interface (i.e. IResultsProvider),
        /// and execution has completed successfully, these results will be bubbled up to the 
        /// owning process.
        /// </summary>
        InstanceResults Results { get; set; }

        /// <summary>
        /// Called after execution for an instance has completed (either successfully, or with failure).
        /// Used for to:
        ///  - Clean up any identifiable Artifacts placed by the CustomData Object, (referenced by
        ///    IInstance.InstanceID),
        ///  - Or delete temp SQL tables.
        ///  
        /// Within the DataFlow Process, this method is called after execution of the DataFlow definition,
        /// allowing the results of the process to be inspected for richer error handling.
        /// </summary>
        void TidyUp(bool tidyUpCurrentInstancesOnly);

        /// <summary>
        /// Initialsed Time Stamp - UTC Time when the instance object was created
        /// </summary>
        DateTime InitialisedTimeStamp { get; set; }

        /// <summary>
        /// Last Event Time Stamp - UTC Time when then last event was added to the log
        /// </summary>
        DateTime LastEventTimeStamp { get; set; }

        /// <summary>
        /// Files or artifacts produced or used by this instance.
        /// </summary>
        List<InstanceAsset> Assets { get; set; }

        /// <summary>
        /// Looks up an asset by name.
        /// </summary>
        InstanceAsset GetAsset(string name);

        /// <summary>
        /// Raised when new text is added to the log.
        /// </summary>
        event LogUpdateEventHandler LogUpdated;

        /// <summary>
        /// False if the execution object is in a state that it cannot be run, true if it can
        /// </summary>
        bool CanStart { get; }

        /// <summary>
        /// List of progress updates reported by the process.
        /// </summary>
        List<ProgressUpdate> InstanceProgress { get; set; }

        /// <summary>
        /// Reports progress on an activity by name; percentComplete is decimal for fractional
        /// progress.
        /// </summary>
        ProgressActivity UpdateProgress(string activityName, ProgressStatus status, String message, decimal percentComplete);

        /// <summary>
        /// Registers an activity under an explicit ID, unlike UpdateProgress.
        /// </summary>
        ProgressActivity AddProgressActivity(Guid iD, string activityName, ProgressStatus status, String message, decimal percentComplete);

        /// <summary>
        /// Raised when progress changes.
        /// </summary>
        event ProgressUpdateEventHandler OnProgressUpdate;

        /// <summary>
        /// Serializes the progress state to XML for transfer or storage.
        /// </summary>
        XElement GetSerializedProgressUpdate();

        /// <summary>
        /// Raises OnProgressUpdate on demand.
        /// </summary>
        void FireProgressUpdate();

        /// <summary>
        /// Sets up progress activities before reporting begins.
        /// </summary>
        void InitialiseProgressActivities();

        /// <summary>
        /// Labels SQL logging with the given context string.
        /// </summary>
        void SetSQLLoggingContext(string context);
    }

    /// <summary>
    /// Handler for log updates, carrying the new log details.
    /// </summary>
    public delegate void LogUpdateEventHandler(object source, LogUpdateEventArgs args);
}
