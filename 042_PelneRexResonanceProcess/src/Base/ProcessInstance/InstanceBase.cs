using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Base.ProcessInstance
{
    /// <summary>
    /// Common runtime state of process, block and action instances: lifecycle state, the instance
    /// log, results, assets and progress. ProcessInstanceBase and BlockInstanceBase build on it and
    /// override Play, Stop, TidyUp, LogCurrentActivity, the progress methods and the XML methods.
    /// </summary>
    public abstract class InstanceBase : SerializorBase, IInstance
    {
        private ProcessState _currentState = ProcessState.NotStarted;

        protected InstanceBase()
        {
            InitialisedTimeStamp = DateTime.UtcNow;
            LastEventTimeStamp = InitialisedTimeStamp;
            Log = new ThreadSafeStringBuilder();
            Results = new InstanceResults();
            Assets = new List<InstanceAsset>();
            InstanceProgress = new List<ProgressUpdate>();
        }

        #region State

        [SerializorProperty("cSt")]
        public ProcessState CurrentState
        {
            get { return _currentState; }
            set
            {
                if (_currentState != value)
                {
                    _currentState = value;
                    RaisePropertyChanged(nameof(CurrentState));
                }
            }
        }

        [SerializorProperty("cAct")]
        public string CurrentActivity { get; set; }

        public InstanceException Error { get; set; }

        [SerializorProperty("iTS")]
        public DateTime InitialisedTimeStamp { get; set; }

        [SerializorProperty("lTS")]
        public DateTime LastEventTimeStamp { get; set; }

        /// <summary>
        /// True by default; instances that need preconditions override it.
        /// </summary>
        public virtual bool CanStart
        {
            get { return true; }
        }

        public abstract void Play();

        public void Stop()
        {
            Stop(false);
        }

        public virtual void Stop(bool stopCurrentInstanceOnly)
        {
            CurrentState = ProcessState.Stopped;
        }

        /// <summary>
        /// Nothing to remove at this level; instances that create tables or files override it.
        /// </summary>
        public virtual void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
        }

        /// <summary>
        /// Instances with reports to record override it; called once execution has completed.
        /// </summary>
        protected virtual void GenerateReports()
        {
        }

        public virtual void SetSQLLoggingContext(string context)
        {
        }

        #endregion

        #region Log

        public ThreadSafeStringBuilder Log { get; set; }

        public string CurrentLog
        {
            get { return Log.ToString(); }
        }

        public event LogUpdateEventHandler LogUpdated;

        public void LogCurrentActivity(string log)
        {
            LogCurrentActivity(log, false);
        }

        /// <summary>
        /// Writes the entry to the system log and, stamped with the UTC time, to this instance's log,
        /// then raises LogUpdated with the entry.
        /// </summary>
        public virtual void LogCurrentActivity(string log, bool flushImmediately)
        {
            CurrentActivity = log;
            LastEventTimeStamp = DateTime.UtcNow;
            PelneRex.Shared.LoggerHelper.Log(log, TraceEventType.Information);
            Log.AppendLine(LastEventTimeStamp.ToString("yyyy-MM-dd HH:mm:ss") + " " + log);
            LogUpdated?.Invoke(this, new LogUpdateEventArgs(log, flushImmediately));
        }

        /// <summary>
        /// Appends the correlation ID, when there is one, so a logged failure can be matched with
        /// the system log.
        /// </summary>
        protected static string AddCorrelationIdToMessage(string message, Guid? correlationId)
        {
            if (correlationId == null)
            {
                return message;
            }
            return message + " (correlation ID: " + correlationId.Value.ToString() + ")";
        }

        #endregion

        #region Results and assets

        public InstanceResults Results { get; set; }

        [SerializorProperty("asts")]
        public virtual List<InstanceAsset> Assets { get; set; }

        /// <summary>
        /// The first asset of that name, or null.
        /// </summary>
        public InstanceAsset GetAsset(string name)
        {
            return Assets?.FirstOrDefault(a => a.Name == name);
        }

        #endregion

        #region Progress

        public List<ProgressUpdate> InstanceProgress { get; set; }

        public event ProgressUpdateEventHandler OnProgressUpdate;

        /// <summary>
        /// Starts a fresh progress update with no activities.
        /// </summary>
        public virtual void InitialiseProgressActivities()
        {
            InstanceProgress = new List<ProgressUpdate> { new ProgressUpdate() };
        }

        /// <summary>
        /// Updates the activity of that name in the current progress update, adding it when there is
        /// none yet, and raises the progress event.
        /// </summary>
        public ProgressActivity UpdateProgress(string activityName, ProgressStatus status, string message, decimal percentComplete)
        {
            var activity = CurrentProgressUpdate().Activities.FirstOrDefault(a => a.ActivityName == activityName);
            if (activity == null)
            {
                return AddProgressActivity(Guid.NewGuid(), activityName, status, message, percentComplete);
            }

            activity.Status = status;
            activity.Message = message;
            activity.PercentComplete = percentComplete;
            FireProgressUpdate();
            return activity;
        }

        public ProgressActivity AddProgressActivity(Guid iD, string activityName, ProgressStatus status, string message, decimal percentComplete)
        {
            var activity = new ProgressActivity
            {
                ID = iD,
                ActivityName = activityName,
                Status = status,
                Message = message,
                PercentComplete = percentComplete
            };
            CurrentProgressUpdate().Activities.Add(activity);
            FireProgressUpdate();
            return activity;
        }

        public virtual XElement GetSerializedProgressUpdate()
        {
            return new XElement("progress", InstanceProgress.Select(p => p.GetXML()));
        }

        public virtual void FireProgressUpdate()
        {
            OnProgressUpdate?.Invoke(this, new ProgressUpdateEventArgs { ProgressUpdateXML = GetSerializedProgressUpdate() });
        }

        private ProgressUpdate CurrentProgressUpdate()
        {
            if (InstanceProgress == null || InstanceProgress.Count == 0)
            {
                InitialiseProgressActivities();
            }
            return InstanceProgress.First();
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Adds the instance log ("lg") to the element, so a stored instance resumes with its log.
        /// </summary>
        protected override XElement GetBaseXML(Dictionary<string, object> param, SharedSerializedObjectList sharedObjects, out bool canContinue)
        {
            XElement retValue = base.GetBaseXML(param, sharedObjects, out canContinue);
            if (canContinue)
            {
                retValue.Add(new XElement("lg", Log.ToString()));
            }
            return retValue;
        }

        public override void LoadXML(XElement elemRoot, Dictionary<string, object> param, SharedSerializedObjectList sharedObjects)
        {
            base.LoadXML(elemRoot, param, sharedObjects);
            Log = new ThreadSafeStringBuilder();
            if (elemRoot.Element("lg") != null)
            {
                Log.Append(elemRoot.Element("lg").Value);
            }
        }

        #endregion
    }
}
