using PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.Deployment;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System;
using System.Text;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Processors
{
    /// <summary>
    /// This marks the class's strings as not meant for localization by design tools.
    /// </summary>
    [Localizable(false)]
    public abstract class ClientConfigurationJob : IClientConfigurationJob
    {
        protected ClientConfigurationJob()
        {
            // These go through the property setters. No handler can be attached yet, so no
            // notifications reach anyone.
            CompletedStepCount = 0;
            TotalStepCount = 0;
            CurrentStatus = DeploymentJobStatus.NotStarted;
            CurrentStatusMessage = string.Empty;
            HasErrors = false;
            HasWarnings = false;
            Dependencies = new List<string>();
        }

        private ClientConfigurationParameters _configurationParameters;

        private IOpsDatabaseInstallAid? _opsDatabaseHelper;
        private IOpsDatabaseValidator? _opsDatabaseValidationHelper;

        private string? _name;
        private string? _title;
        private string? _description;
        private XElement? _rootConfigurationElement;

        private List<string>? _dependencies;

        private int _completedStepCount;

        private DeploymentJobStatus _currentStatus;
        private string? _currentStatusMessage;
        private string? _lastErrorMessage;

        private string? _lastWarningMessage;

        private int _totalStepCount;
        #region Base ClientConfigurationJob members

        /// <summary>
        /// The parameters for configuring this job, and additional configuration information, such as resources.
        /// </summary>
        public ClientConfigurationParameters ConfigurationParameters
        {
            get
            {
                // Before the first assignment this returns null despite the non-nullable type.
                return _configurationParameters!;
            }
            set
            {
                if (_configurationParameters == value)
                {
                    return;
                }

                _configurationParameters = value;

                // Dependencies are rebuilt from RootConfigurationElement, not from the parameters.
                // Assign RootConfigurationElement first, or the list is built from a missing or
                // outdated element.
                UpdateDependencies();

                RaisePropertyChanged(nameof(ConfigurationParameters));
            }
        }

        public IOpsDatabaseInstallAid OpsDatabaseHelper
        {
            get
            {
                // Once created, the helper is cached for the life of the job and is not recreated
                // if ConfigurationParameters is later replaced with another CoreDatabaseType.
                if (_opsDatabaseHelper != null)
                {
                    return _opsDatabaseHelper!;
                }

                // Before ConfigurationParameters is assigned there is no database type to choose
                // from, so null is returned and nothing is cached.
                if (_configurationParameters == null)
                {
                    return null;
                }

                _opsDatabaseHelper = ClusterSharedDatabaseHelper.GetOpInstallerHelper(ConfigurationParameters.CoreDatabaseType);
                return _opsDatabaseHelper!;
            }
        }

        public IOpsDatabaseValidator OpsDatabaseValidationHelper
        {
            get
            {
                if (_opsDatabaseValidationHelper != null)
                {
                    return _opsDatabaseValidationHelper!;
                }

                // The same rule applies as for OpsDatabaseHelper: null until parameters exist,
                // then cached regardless of later parameter changes.
                if (_configurationParameters == null)
                {
                    return null;
                }

                _opsDatabaseValidationHelper = ClusterSharedDatabaseHelper.GetOpValidationHelper(ConfigurationParameters.CoreDatabaseType);
                return _opsDatabaseValidationHelper!;
            }
        }

        public string? MasterConnectionString
        {
            get
            {
                // This is null whenever the helper is null. Otherwise the helper could only have
                // been created after parameters were set.
                return OpsDatabaseHelper?.GetMasterConnectionString(
                    ConfigurationParameters.OperationalDatabase.ConnectionParameters);
            }
        }

        public string? PulseDatabaseNameOverride { get; set; }

        public string PulseDatabaseName
        {
            get
            {
                // An override that is empty or whitespace is ignored and the default name is used.
                if (!string.IsNullOrWhiteSpace(PulseDatabaseNameOverride))
                {
                    return PulseDatabaseNameOverride!;
                }

                return "Pulse";
            }
        }

        public string? PulseConnectionString
        {
            get
            {
                return OpsDatabaseHelper?.GetSysAdminConnectionString(
                    connectionParameters: ConfigurationParameters.OperationalDatabase.ConnectionParameters,
                    databaseName: this.PulseDatabaseName);
            }
        }

        /// <summary>
        /// PulseConnectionString in the form a stored connection string takes: on PostgreSQL it
        /// carries the "PostgreSQL:" provider prefix that RemoveConnectionPrefix takes off again.
        /// </summary>
        public string? PulseConnectionStringWithPrefix
        {
            get
            {
                var connectionString = PulseConnectionString;
                if (connectionString != null && ConfigurationParameters.CoreDatabaseType == OpDatabaseType.PostgreSQL)
                {
                    return "PostgreSQL:" + connectionString;
                }

                return connectionString;
            }
        }

        #endregion ClientConfigurationJob members

        #region Base Job member

        /// <summary>
        /// Provides a programmatic name for the job.  This is what is used to identify the job in log files.
        /// </summary>
        public string? Name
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
                RaisePropertyChanged(nameof(Name));
            }
        }

        /// <summary>
        /// Provides a human readable title for the job.  You can you localization here.
        /// </summary>
        public string? Title
        {
            get
            {
                return _title;
            }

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

        /// <summary>
        /// Provides a longform description of what the job does. You can you localization here.
        /// </summary>
        public string? Description
        {
            get
            {
                return _description;
            }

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
        /// The root configuration element to use when repeating the job. There's not much harm in leaving this unset, 
        /// as there's mostly logging functionality that depends on this being present.
        /// </summary>
        public XElement? RootConfigurationElement
        {
            get => _rootConfigurationElement;
            set
            {
                // XElement is compared by reference, so assigning a different element with
                // identical content still notifies and calls the hook.
                if (_rootConfigurationElement != value)
                {
                    _rootConfigurationElement = value;
                    RaisePropertyChanged(nameof(RootConfigurationElement));
                    // The hook runs after subscribers have seen the change. Dependencies are not
                    // rebuilt here; only a new ConfigurationParameters value does that.
                    OnRootConfigurationElementChanged();
                }
            }
        }

        protected virtual void OnRootConfigurationElementChanged() { }

        /// <summary>
        /// The list of jobs that this job depends on. This is set as soon as the job is instanced, but may
        /// be updated following a load of a config file if the dependencies changed.
        /// </summary>
        public List<string>? Dependencies
        {
            get => _dependencies;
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
        /// The percentage of the job that's complete. Not all jobs have step counts.
        /// </summary>
        public double CurrentPercentComplete
        {
            get
            {
                // Jobs without step counts (total 0 or less) report 0. Otherwise the value is
                // capped at 100; for example, 3 of 4 gives 75 and 5 of 4 gives 100.
                if (TotalStepCount > 0)
                {
                    return Math.Min((CompletedStepCount / (double)(TotalStepCount)) * 100, 100);
                }

                return 0;
            }
        }

        /// <summary>
        /// The number of steps for the job that have been completed. By setting this, CurrentPercentComplete will be recalculated.
        /// </summary>
        public int CompletedStepCount
        {
            get => _completedStepCount;
            protected set
            {
                if (_completedStepCount == value)
                {
                    return;
                }

                _completedStepCount = value;
                RaisePropertyChanged(nameof(CompletedStepCount));
                // CurrentPercentComplete has no backing field, so listeners are only told it
                // changed when one of its inputs changes.
                RaisePropertyChanged(nameof(CurrentPercentComplete));
            }
        }

        /// <summary>
        /// The current status of this job.
        /// </summary>
        public DeploymentJobStatus CurrentStatus
        {
            get
            {
                return _currentStatus;
            }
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

        /// <summary>
        /// A user-friendly message describing the current status.
        /// </summary>
        public string? CurrentStatusMessage
        {
            get
            {
                return _currentStatusMessage;
            }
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

        /// <summary>
        /// A user-friendly message describing the last error, if one occured during running it.
        /// </summary>
        public string? LastErrorMessage
        {
            get
            {
                return _lastErrorMessage;
            }
            private set
            {
                if (_lastErrorMessage == value)
                {
                    return;
                }

                _lastErrorMessage = value;
                RaisePropertyChanged(nameof(LastErrorMessage));
            }
        }

        /// <summary>
        /// A user-friendly message describing the last warning, if one occured during running it.
        /// </summary>
        public string? LastWarningMessage
        {
            get
            {
                return _lastWarningMessage;
            }
            private set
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
        /// The total number of steps for the job. Not all jobs have step counts.
        /// </summary>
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
                // The derived percentage depends on this value too, so it is notified alongside
                // it.
                RaisePropertyChanged(nameof(CurrentPercentComplete));
            }
        }

        #endregion Base Job member

        #region Properties

        /// <summary>
        /// Set to true when anything has gone wrong with the job.
        /// </summary>
        public bool HasErrors { get; set; }
        /// <summary>
        /// Set to true when a warning has occured in the job.
        /// </summary>
        public bool HasWarnings { get; set; }

        #endregion Properties

        #region Local members

        private void UpdateDependencies()
        {
            if (RootConfigurationElement != null)
            {
                // Only Dependency children that have a name attribute count. They are sorted by
                // name and duplicates are kept. For example, children named "B", "A" and one
                // unnamed give ["A", "B"].
                Dependencies = RootConfigurationElement.Elements("Dependency").Where(
                    element => element.Attribute("name") != null).OrderBy(element => element.Attribute("name")?.Value).Select(element => element.Attribute("name")?.Value).ToList<string>()!;
            }
            else
            {
                // A missing root element gives an empty list rather than null, so callers can
                // enumerate without a check.
                Dependencies = new List<string>();
            }
        }

        /// <summary>
        /// Logs messages during job execution.  If this is run outside job execution (such as when handling a UI event) this will
        /// cause a message displayed to the user in the event viewer.  If this is called within job execution, messages are recorded
        /// to the job execution log, which means that even if the message is an error, the job will continue to run.  Logging error
        /// messages are how job errors are reported.
        /// </summary>
        /// <param name="message">The log message text.</param>
        /// <param name="detailedMessage">The detailed message.</param>
        /// <param name="status">The log message status.</param>
        protected void LogMessage(string message, string detailedMessage, DeploymentLogStatus status)
        {
            // Every log call replaces the status message, whatever its level. The warning and
            // error flags below are only ever set here, never cleared.
            CurrentStatusMessage = message;
            // Name identifies the job in the log, so it should be assigned before any logging.
            ClientDeploymentStatusLog.LogMessage(
                Name!,
                message,
                detailedMessage,
                status);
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

        /// <summary>
        /// Simple and shorthand version of the LogMessage function.
        /// </summary>
        /// <param name="message">The log message text.</param>
        /// <param name="status">The log message status.</param>
        protected void LogMessage(string message, DeploymentLogStatus status)
        {
            this.LogMessage(message, message, status);
        }

        /// <summary>
        /// Simple and shorthand version of the LogMessage function for info messages.
        /// </summary>
        /// <param name="message">The log message text.</param>
        protected void LogInfoMessage(string message)
        {
            this.LogMessage(message, DeploymentLogStatus.Information);
        }

        /// <summary>
        /// Simple and shorthand version of the LogMessage function for info messages.
        /// </summary>
        /// <param name="message">The log message text.</param>
        /// <param name="args">The format string args.</param>
        protected void LogInfoMessage(string message, params object[] args)
        {
            // The message is a composite format string, so literal braces must be doubled or
            // string.Format throws. The overload without args skips formatting.
            this.LogMessage(string.Format(message, args), DeploymentLogStatus.Information);
        }

        /// <summary>
        /// Simple and shorthand version of the LogMessage function for warning messages.
        /// </summary>
        /// <param name="message">The log message text.</param>
        /// <param name="args">The format string args.</param>
        protected void LogWarningMessage(string message, params object[] args)
        {
            // The message is always formatted, even with no args, so literal braces must be
            // doubled.
            this.LogMessage(string.Format(message, args), DeploymentLogStatus.Warning);
        }

        /// <summary>
        /// Simple and shorthand version of the LogMessage function for warning messages from exceptions.
        /// </summary>
        /// <param name="message">The log message text.</param>
        /// <param name="ex">The exception to log.</param>
        /// <param name="args">The format string args.</param>
        protected void LogWarningException(string message, Exception ex, params object[] args)
        {
            this.LogMessage(string.Format(message, args), this.BuildExceptionDetail(ex), DeploymentLogStatus.Warning);
        }

        /// <summary>
        /// Simple and shorthand version of the LogMessage function for error messages.
        /// </summary>
        /// <param name="message">The log message text.</param>
        /// <param name="args">The format string args.</param>

        protected void LogErrorMessage(string message, params object[] args)
        {
            // The message is always formatted here as well, so braces in the text must be escaped.
            this.LogMessage(string.Format(message, args), DeploymentLogStatus.Error);
        }

        /// <summary>
        /// Simple and shorthand version of the LogMessage function for error messages from exceptions.
        /// </summary>
        /// <param name="message">The log message text.</param>
        /// <param name="ex">The exception to log.</param>
        protected void LogException(string message, Exception ex)
        {
            this.LogMessage(message, this.BuildExceptionDetail(ex), DeploymentLogStatus.Error);
        }

        /// <summary>
        /// Simple and shorthand version of the LogMessage function for error messages from exceptions.
        /// </summary>
        /// <param name="ex">The exception to log.</param>
        protected void LogException(Exception ex)
        {
            // The exception's own message becomes the short text; the full chain goes into the
            // detail.
            this.LogException(ex.Message, ex);
        }

        /// <summary>
        /// Writes a key-value pair to the standard job output.
        /// </summary>
        /// <param name="key">The key to print.</param>
        /// <param name="value">The value to print.</param>
        protected void TraceWriteKeyValueMessage(string key, object value)
        {
            // The key is indented 8 spaces and the value 12, so values line up beneath their keys
            // in the trace output.
            Trace.Write("        ");
            Trace.WriteLine(key);
            Trace.Write("            ");
            Trace.WriteLine(value);
        }

        private string BuildExceptionDetail(Exception ex)
        {
            var detail = new StringBuilder(1024);
            var maxErrors = 10;
            var errorNumber = 1;
            var currentException = ex;
            // A do-while ensures the outermost exception is always written, even without inner
            // exceptions.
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
            // ToString includes the stack traces and every inner exception, unlike the capped
            // summary above.
            detail.AppendLine(ex.ToString());

            return detail.ToString();
        }

        #endregion Local members

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Check constraints from XElement
        /// </summary>
        /// <param name="currentNode">targeted xml element</param>
        /// <returns>true if constriants satisfied</returns>
        public bool CheckConstraints(XElement currentNode)
        {
            // All constraints must hold. With no Constraint elements the node always passes.
            XElement[] currentConstraints = currentNode.Elements("Constraint").ToArray();
            // In dev mode every constraint is traced before any is evaluated, so the output shows
            // the complete set even when an early one fails.
            if (IsDevMode)
            {
                var constraintList = new StringBuilder(512);
                foreach (var constraint in currentConstraints)
                {
                    constraintList.Append("       ").Append(constraint).AppendLine();
                }
                System.Diagnostics.Trace.WriteLine(constraintList);
            }

            foreach (var constraint in currentConstraints)
            {
                // The parameter attribute text itself is tested; nothing in this method looks it
                // up elsewhere. A missing attribute yields null.
                var parameterTotest = constraint.Attribute("parameter")?.Value;
                var valueTotest = constraint.Attribute("value")?.Value;

                switch (valueTotest)
                {
                    // "@empty" passes when the parameter attribute is missing or empty.
                    case "@empty":
                        if (!string.IsNullOrEmpty(parameterTotest))
                            return false;
                        break;
                    // "@notEmpty" passes only when the parameter attribute has at least one
                    // character; whitespace counts.
                    case "@notEmpty":
                        if (string.IsNullOrEmpty(parameterTotest))
                            return false;
                        break;
                    default:
                        // Any other value must match exactly, case-sensitive and ordinal. If both
                        // attributes are missing, null equals null and the constraint passes.
                        if (parameterTotest != valueTotest)
                            return false;
                        break;
                }
            }
            return true;
        }

        public abstract void Execute();

        public ConfigurationJobProgressItem GetProgressItem()
        {
            // This is a snapshot read straight from the backing fields, so building it raises no
            // change notifications.
            return new ConfigurationJobProgressItem
            {
                CompletedStepCount = this._completedStepCount,
                CurrentPercentComplete = this.CurrentPercentComplete,
                CurrentStatus = this._currentStatus,
                CurrentStatusMessage = this._currentStatusMessage,
                Description = this._description,
                HasErrors = this.HasErrors,
                HasWarnings = this.HasWarnings,
                LastErrorMessage = this._lastErrorMessage,
                LastWarningMessage = this._lastWarningMessage,
                Name = this._name,
                Title = this._title,
                TotalStepCount = this._totalStepCount
            };
        }
    }
}
