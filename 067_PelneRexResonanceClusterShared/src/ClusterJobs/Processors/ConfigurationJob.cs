/*
 * Provides the shared state and reporting of a cluster configuration job: each setter ignores an
 * equal value and otherwise raises PropertyChanged, and the step counters also raise it for the
 * derived CurrentPercentComplete. Setting ConfigurationParameters rebuilds Dependencies from
 * whatever RootConfigurationElement holds at that moment, so the element has to be set first;
 * replacing the element later runs OnRootConfigurationElementChanged but leaves Dependencies as
 * they were. All Log* helpers end in one LogMessage that writes the deployment log and sets the
 * warning and error flags. CheckConstraints tests the Constraint children of a manifest node, and
 * GetProgressItem puts the current values into a ConfigurationJobProgressItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Processors
{
    /// <summary>
    /// Base of the cluster configuration jobs (prerequisites, database, file system, web and Windows
    /// services). The cluster twin of ClientConfigurationJob: the job reads its settings from
    /// RootConfigurationElement and ConfigurationParameters, and reports through the Log* methods,
    /// which write to DeploymentStatusLog under JobInstanceID and set the error and warning flags.
    /// The members that reach the operational database are in ConfigurationJob.Database.cs.
    /// </summary>
    [Localizable(false)]
    public abstract partial class ConfigurationJob : IConfigurationJob
    {
        /// <summary>
        /// Backing fields of the notifying properties; GetProgressItem reads them directly,
        /// bypassing the getters.
        /// </summary>
        private ConfigurationParameters _configurationParameters;
        private string _name;
        private string _title;
        private string _description;
        private XElement _rootConfigurationElement;
        private List<string> _dependencies;
        private int _completedStepCount;
        private int _totalStepCount;
        private DeploymentJobStatus _currentStatus;
        private string _currentStatusMessage;
        private string _lastErrorMessage;
        private string _lastWarningMessage;

        /// <summary>
        /// Every job starts as NotStarted with no steps and an empty Dependencies list, so
        /// Dependencies is never null. Name, Title, Description and the last error and warning
        /// messages stay null until they are set.
        /// </summary>
        protected ConfigurationJob()
        {
            CompletedStepCount = 0;
            TotalStepCount = 0;
            CurrentStatus = DeploymentJobStatus.NotStarted;
            CurrentStatusMessage = string.Empty;
            HasErrors = false;
            HasWarnings = false;
            Dependencies = new List<string>();
        }

        #region ConfigurationJob members

        /// <summary>
        /// The instance ID of the job; every log message of the job is recorded under it.
        /// </summary>
        public Guid JobInstanceID { get; set; }

        /// <summary>
        /// The phase of the install or upgrade that this job belongs to.
        /// </summary>
        public ConfigurationJobType JobType { get; set; }

        /// <summary>
        /// Commands to run for package installation.
        /// </summary>
        public List<string> InstallCommands { get; set; } = new List<string>();

        /// <summary>
        /// The parameters for configuring this job. Setting them rebuilds Dependencies from
        /// RootConfigurationElement.
        /// </summary>
        public ConfigurationParameters ConfigurationParameters
        {
            get => _configurationParameters;
            set
            {
                // An equal value changes nothing: Dependencies is not rebuilt and no event is
                // raised.
                if (_configurationParameters == value)
                {
                    return;
                }

                _configurationParameters = value;
                // UpdateDependencies reads RootConfigurationElement, not the new parameters; when
                // there is no element yet, Dependencies becomes an empty list.
                UpdateDependencies();
                RaisePropertyChanged(nameof(ConfigurationParameters));
            }
        }

        public string PulseDatabaseNameOverride { get; set; }

        /// <summary>
        /// The cluster (Pulse) database name: the override when it is not blank, else "Pulse".
        /// </summary>
        public string PulseDatabaseName
        {
            get
            {
                // Whitespace counts as blank: an override of null or "  " gives "Pulse", while an
                // override with text and surrounding spaces is returned unchanged, spaces
                // included.
                if (!string.IsNullOrWhiteSpace(PulseDatabaseNameOverride))
                {
                    return PulseDatabaseNameOverride;
                }

                return "Pulse";
            }
        }

        #endregion ConfigurationJob members

        #region Base Job members

        public string Name
        {
            get => _name;
            set
            {
                if (_name == value)
                {
                    return;
                }

                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                if (_title == value)
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                if (_description == value)
                {
                    return;
                }

                _description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }

        public bool IsDevMode { get; set; }

        /// <summary>
        /// The job's element of the configuration manifest. A new element calls
        /// OnRootConfigurationElementChanged, where each job reads its own settings.
        /// </summary>
        public XElement RootConfigurationElement
        {
            get => _rootConfigurationElement;
            set
            {
                // Only a different element goes further. The hook runs after PropertyChanged, so
                // listeners see the new element before the job has read its settings from it.
                if (_rootConfigurationElement != value)
                {
                    _rootConfigurationElement = value;
                    RaisePropertyChanged(nameof(RootConfigurationElement));
                    OnRootConfigurationElementChanged();
                }
            }
        }

        /// <summary>
        /// Empty by default; a job overrides it to read its own settings, and it runs once for each
        /// new element.
        /// </summary>
        protected virtual void OnRootConfigurationElementChanged() { }

        /// <summary>
        /// The names of the jobs that this job depends on.
        /// </summary>
        public List<string> Dependencies
        {
            get => _dependencies;
            // Private: after construction only UpdateDependencies replaces the list, and it always
            // does so with a new instance.
            private set
            {
                if (_dependencies == value)
                {
                    return;
                }

                _dependencies = value;
                RaisePropertyChanged(nameof(Dependencies));
            }
        }

        /// <summary>
        /// CompletedStepCount over TotalStepCount as a percentage, at most 100; 0 for a job
        /// without step counts.
        /// </summary>
        public double CurrentPercentComplete
        {
            get
            {
                if (TotalStepCount > 0)
                {
                    // The cast keeps the division fractional, where integer 3 / 4 would give 0.
                    // For example, 3 of 4 steps gives 75, and 5 of 4 gives 125, which is capped to
                    // 100. A zero or negative total gives 0, which also avoids dividing by zero.
                    return Math.Min(((double)CompletedStepCount / TotalStepCount) * 100, 100);
                }

                return 0;
            }
        }

        public int CompletedStepCount
        {
            get => _completedStepCount;
            set
            {
                if (_completedStepCount == value)
                {
                    return;
                }

                _completedStepCount = value;
                RaisePropertyChanged(nameof(CompletedStepCount));
                // The percentage has no setter of its own, so both counters announce it when they
                // change.
                RaisePropertyChanged(nameof(CurrentPercentComplete));
            }
        }

        public int TotalStepCount
        {
            get => _totalStepCount;
            set
            {
                if (_totalStepCount == value)
                {
                    return;
                }

                _totalStepCount = value;
                RaisePropertyChanged(nameof(TotalStepCount));
                RaisePropertyChanged(nameof(CurrentPercentComplete));
            }
        }

        public DeploymentJobStatus CurrentStatus
        {
            get => _currentStatus;
            set
            {
                if (_currentStatus == value)
                {
                    return;
                }

                _currentStatus = value;
                RaisePropertyChanged(nameof(CurrentStatus));
            }
        }

        public string CurrentStatusMessage
        {
            get => _currentStatusMessage;
            set
            {
                if (_currentStatusMessage == value)
                {
                    return;
                }

                _currentStatusMessage = value;
                RaisePropertyChanged(nameof(CurrentStatusMessage));
            }
        }

        public string LastErrorMessage
        {
            get => _lastErrorMessage;
            set
            {
                if (_lastErrorMessage == value)
                {
                    return;
                }

                _lastErrorMessage = value;
                RaisePropertyChanged(nameof(LastErrorMessage));
            }
        }

        public string LastWarningMessage
        {
            get => _lastWarningMessage;
            set
            {
                if (_lastWarningMessage == value)
                {
                    return;
                }

                _lastWarningMessage = value;
                RaisePropertyChanged(nameof(LastWarningMessage));
            }
        }

        /// <summary>
        /// Plain auto-properties without change events; LogMessage sets them to true, and nothing
        /// here sets them back to false.
        /// </summary>
        public bool HasErrors { get; set; }

        public bool HasWarnings { get; set; }

        #endregion Base Job members

        #region Local members

        private void UpdateDependencies()
        {
            if (RootConfigurationElement != null)
            {
                // Only Dependency children with a name attribute count. Names are sorted with the
                // default string comparer and duplicates are kept, so <Dependency
                // name="Web"/><Dependency name="Db"/><Dependency/> gives [Db, Web].
                Dependencies = RootConfigurationElement.Elements("Dependency")
                    .Where(element => element.Attribute("name") != null)
                    .OrderBy(element => element.Attribute("name").Value)
                    .Select(element => element.Attribute("name").Value)
                    .ToList();
            }
            else
            {
                Dependencies = new List<string>();
            }
        }

        /// <summary>
        /// Records a message in the deployment log under this job. A warning or an error sets
        /// HasWarnings or HasErrors and the last message; the job itself goes on running.
        /// </summary>
        protected void LogMessage(string message, string detailedMessage, DeploymentLogStatus status)
        {
            // Every status, Information included, becomes the current status message; only Warning
            // and Error touch the flags and the last messages below.
            CurrentStatusMessage = message;
            // Recorded under JobInstanceID and Name, so both should be set before the job logs;
            // Name is null until it is assigned.
            DeploymentStatusLog.LogMessage(JobInstanceID, Name, message, detailedMessage, status);
            if (status == DeploymentLogStatus.Warning)
            {
                HasWarnings = true;
                LastWarningMessage = message;
            }
            else if (status == DeploymentLogStatus.Error)
            {
                HasErrors = true;
                LastErrorMessage = message;
            }
        }

        protected void LogMessage(string message, DeploymentLogStatus status)
        {
            // With no separate detail, the message serves as its own detail.
            this.LogMessage(message, message, status);
        }

        protected void LogInfoMessage(string message)
        {
            this.LogMessage(message, DeploymentLogStatus.Information);
        }

        protected void LogInfoMessage(string message, params object[] args)
        {
            // Only the overloads that take args run the message through string.Format, so a
            // literal brace there must be doubled. A plain string with no args binds to
            // LogInfoMessage(string), which leaves braces alone.
            this.LogMessage(string.Format(message, args), DeploymentLogStatus.Information);
        }

        protected void LogWarningMessage(string message, params object[] args)
        {
            // LogWarningMessage and LogErrorMessage have no overload without args, so even a call
            // with no args formats the message, and a single literal brace throws FormatException.
            this.LogMessage(string.Format(message, args), DeploymentLogStatus.Warning);
        }

        protected void LogWarningException(string message, Exception ex, params object[] args)
        {
            // The summary is formatted with args; the detail is the exception chain built by
            // BuildExceptionDetail.
            this.LogMessage(string.Format(message, args), this.BuildExceptionDetail(ex), DeploymentLogStatus.Warning);
        }

        protected void LogErrorMessage(string message, params object[] args)
        {
            this.LogMessage(string.Format(message, args), DeploymentLogStatus.Error);
        }

        protected void LogException(string message, Exception ex)
        {
            // Unlike the overloads that take args, the message is logged as given, without
            // string.Format.
            this.LogMessage(message, this.BuildExceptionDetail(ex), DeploymentLogStatus.Error);
        }

        protected void LogException(Exception ex)
        {
            // Uses the exception's own Message as the summary line.
            this.LogException(ex.Message, ex);
        }

        protected void TraceWriteKeyValueMessage(string key, object value)
        {
            // Writes the key indented by eight spaces and the value on its own line indented by
            // twelve; nothing goes to the deployment log.
            Trace.Write("        ");
            Trace.WriteLine(key);
            Trace.Write("            ");
            Trace.WriteLine(value);
        }

        /// <summary>
        /// Builds one numbered block for each exception in the InnerException chain, then appends
        /// ex.ToString(). ex must not be null, because its Message is read at once.
        /// </summary>
        private string BuildExceptionDetail(Exception ex)
        {
            var detail = new StringBuilder(1024);
            // errorNumber starts at 1 and is raised after each block, and the loop stops once it
            // reaches 10. At most nine blocks are therefore written: a chain of twelve exceptions
            // shows blocks 1 to 9.
            var maxErrors = 10;
            var errorNumber = 1;
            var currentException = ex;
            do
            {
                detail.AppendFormat("--- {0} -------------------------------------------------------------", errorNumber).AppendLine();
                detail.AppendLine(currentException.Message);
                detail.AppendLine();
                detail.AppendLine("-------------------------------------------------------------------");
                detail.AppendLine("");

                currentException = currentException.InnerException;
                errorNumber++;
            }
            while (currentException != null && errorNumber < maxErrors);

            detail.AppendLine("Full Exception:");
            // ToString adds the type, message and stack trace of the whole chain, so exceptions
            // past the ninth still appear here.
            detail.AppendLine(ex.ToString());

            return detail.ToString();
        }

        #endregion Local members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // The null check lets properties change before any listener has subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// True when every Constraint child of the node holds: "@empty" and "@notEmpty" test the
        /// parameter attribute for emptiness, any other value must equal it exactly.
        /// </summary>
        public bool CheckConstraints(XElement currentNode)
        {
            // currentNode must not be null; a node without Constraint children passes.
            XElement[] currentConstraints = currentNode.Elements("Constraint").ToArray();
            // In dev mode, the XML of each constraint is traced, indented, before any constraint
            // is tested.
            if (IsDevMode)
            {
                var constraintList = new StringBuilder(512);
                foreach (var constraint in currentConstraints)
                {
                    constraintList.Append("       ").Append(constraint).AppendLine();
                }
                Trace.WriteLine(constraintList);
            }

            foreach (var constraint in currentConstraints)
            {
                // A missing attribute reads as null. For @empty and @notEmpty, null counts as
                // empty; in the default case, a missing parameter matches only a missing value.
                var parameterTotest = constraint.Attribute("parameter")?.Value;
                var valueTotest = constraint.Attribute("value")?.Value;

                switch (valueTotest)
                {
                    case "@empty":
                        if (!string.IsNullOrEmpty(parameterTotest))
                            return false;
                        break;
                    case "@notEmpty":
                        if (string.IsNullOrEmpty(parameterTotest))
                            return false;
                        break;
                    default:
                        // This is an ordinal, case-sensitive string comparison: parameter "SQL"
                        // against value "sql" fails. The first failing constraint returns false
                        // without testing the rest.
                        if (parameterTotest != valueTotest)
                            return false;
                        break;
                }
            }
            // Reached when every constraint held, or when there were none.
            return true;
        }

        /// <summary>
        /// Each concrete job supplies its work here.
        /// </summary>
        public abstract void Execute();

        public ConfigurationJobProgressItem GetProgressItem()
        {
            // CurrentPercentComplete is worked out from the step counts at this call, so the item
            // holds the percentage of that moment.
            return new ConfigurationJobProgressItem
            {
                Name = this._name,
                Title = this._title,
                Description = this._description,
                JobType = this.JobType,
                JobInstanceID = this.JobInstanceID,
                TotalStepCount = this._totalStepCount,
                CompletedStepCount = this._completedStepCount,
                CurrentStatus = this._currentStatus,
                CurrentStatusMessage = this._currentStatusMessage,
                LastErrorMessage = this._lastErrorMessage,
                LastWarningMessage = this._lastWarningMessage,
                CurrentPercentComplete = this.CurrentPercentComplete,
                HasErrors = this.HasErrors,
                HasWarnings = this.HasWarnings,
                InstallCommands = this.InstallCommands
            };
        }
    }
}
