using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientJobs;
using System;
using System.ComponentModel;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    /// <summary>
    /// Base of the client job view models. Each poll hands the server's latest summary to JobSummary, which maps
    /// the server state to JobStatus; a completed job whose post-activity is scheduled becomes
    /// PostActivityWaitingExecution, and ClientJobLocalService then runs ExecutePostActivity, which calls the
    /// subclass's InternalExecute.
    /// </summary>
    public abstract class ClientJobViewModelBase : IClientJobViewModel, INotifyPropertyChanged
    {
        private ClientJobSummary _jobSummary;
        private ClientJobViewModelStatus _jobStatus;
        private bool _isPostActivityScheduled;
        private bool _canReExecutePostActivity;
        private bool _hasResults;
        private bool _canAccessResults = true;
        private string _postActivityName;
        private string _viewResultsIcon;
        private string _viewResultsDescription;
        private double _percentComplete;
        private bool _isPercentCompleteSupported;
        private string _postActivityErrorMessage;

        /// <param name="jobSummary">The server's summary of the job.</param>
        /// <param name="isDefinitionDownloadable">Whether the job's definition can be fetched from the server.</param>
        /// <param name="hasPostActivity">Whether the client-side post-activity is scheduled for this job.</param>
        /// <param name="hasSelectiveResults">Whether the results can be fetched in parts.</param>
        /// <param name="hasResults">Whether the server job itself leaves results to view.</param>
        /// <param name="hasPostActivityResults">Whether the post-activity leaves results to view.</param>
        protected ClientJobViewModelBase(ClientJobSummary jobSummary, bool isDefinitionDownloadable, bool hasPostActivity,
            bool hasSelectiveResults, bool hasResults, bool hasPostActivityResults)
        {
            this.IsDefinitionDownloadable = isDefinitionDownloadable;
            this.HasPostActivity = hasPostActivity;
            this.HasSelectiveResults = hasSelectiveResults;
            this.HasPostActivityResults = hasPostActivityResults;
            this._isPostActivityScheduled = hasPostActivity;
            // Results of the server job are there once it has completed with results; a post-activity's results
            // only once it has run (the subclass sets HasResults then).
            this._hasResults = hasResults && jobSummary != null && jobSummary.HasResults;
            this.JobSummary = jobSummary;
        }

        #region Properties

        public bool IsDefinitionDownloadable { get; }

        public bool HasPostActivity { get; }

        public bool HasSelectiveResults { get; }

        public bool HasPostActivityResults { get; }

        public ClientJobSummary JobSummary
        {
            get
            {
                return _jobSummary;
            }
            set
            {
                _jobSummary = value;
                RaisePropertyChanged(nameof(JobSummary));
                this.JobStatus = GetJobStatus(value);
            }
        }

        public ClientJobViewModelStatus JobStatus
        {
            get
            {
                return _jobStatus;
            }
            set
            {
                if (_jobStatus == value)
                {
                    return;
                }
                _jobStatus = value;
                RaisePropertyChanged(nameof(JobStatus));
            }
        }

        public bool IsPostActivityScheduled
        {
            get
            {
                return _isPostActivityScheduled;
            }
            set
            {
                if (_isPostActivityScheduled == value)
                {
                    return;
                }
                _isPostActivityScheduled = value;
                RaisePropertyChanged(nameof(IsPostActivityScheduled));
            }
        }

        public bool CanReExecutePostActivity
        {
            get
            {
                return _canReExecutePostActivity;
            }
            set
            {
                if (_canReExecutePostActivity == value)
                {
                    return;
                }
                _canReExecutePostActivity = value;
                RaisePropertyChanged(nameof(CanReExecutePostActivity));
            }
        }

        public bool HasResults
        {
            get
            {
                return _hasResults;
            }
            set
            {
                if (_hasResults == value)
                {
                    return;
                }
                _hasResults = value;
                RaisePropertyChanged(nameof(HasResults));
            }
        }

        public bool CanAccessResults
        {
            get
            {
                return _canAccessResults;
            }
            set
            {
                if (_canAccessResults == value)
                {
                    return;
                }
                _canAccessResults = value;
                RaisePropertyChanged(nameof(CanAccessResults));
            }
        }

        public string PostActivityName
        {
            get
            {
                return _postActivityName;
            }
            set
            {
                if (_postActivityName == value)
                {
                    return;
                }
                _postActivityName = value;
                RaisePropertyChanged(nameof(PostActivityName));
            }
        }

        public string ViewResultsIcon
        {
            get
            {
                return _viewResultsIcon;
            }
            set
            {
                if (_viewResultsIcon == value)
                {
                    return;
                }
                _viewResultsIcon = value;
                RaisePropertyChanged(nameof(ViewResultsIcon));
            }
        }

        public string ViewResultsDescription
        {
            get
            {
                return _viewResultsDescription;
            }
            set
            {
                if (_viewResultsDescription == value)
                {
                    return;
                }
                _viewResultsDescription = value;
                RaisePropertyChanged(nameof(ViewResultsDescription));
            }
        }

        public double PercentComplete
        {
            get
            {
                return _percentComplete;
            }
            set
            {
                if (_percentComplete == value)
                {
                    return;
                }
                _percentComplete = value;
                RaisePropertyChanged(nameof(PercentComplete));
            }
        }

        public bool IsPercentCompleteSupported
        {
            get
            {
                return _isPercentCompleteSupported;
            }
            set
            {
                if (_isPercentCompleteSupported == value)
                {
                    return;
                }
                _isPercentCompleteSupported = value;
                RaisePropertyChanged(nameof(IsPercentCompleteSupported));
            }
        }

        /// <summary>
        /// The message of the last post-activity failure; null when it has not failed.
        /// </summary>
        public string PostActivityErrorMessage
        {
            get
            {
                return _postActivityErrorMessage;
            }
            private set
            {
                _postActivityErrorMessage = value;
                RaisePropertyChanged(nameof(PostActivityErrorMessage));
            }
        }

        #endregion

        /// <summary>
        /// Maps the server's state to the client's. The post-activity states are the client's own: once the
        /// post-activity is waiting, running or done, a new summary of the (completed) server job leaves them.
        /// </summary>
        private ClientJobViewModelStatus GetJobStatus(ClientJobSummary summary)
        {
            if (summary == null)
            {
                return ClientJobViewModelStatus.Waiting;
            }

            switch (summary.Status)
            {
                case ClientJobStatus.WaitingExecution:
                    return ClientJobViewModelStatus.Waiting;
                case ClientJobStatus.Executing:
                    return ClientJobViewModelStatus.Running;
                case ClientJobStatus.Completed:
                    if (IsPostActivityState(_jobStatus))
                    {
                        return _jobStatus;
                    }
                    return this.IsPostActivityScheduled ? ClientJobViewModelStatus.PostActivityWaitingExecution : ClientJobViewModelStatus.Completed;
                default:
                    // Failed, and a job the server no longer knows or that was cancelled.
                    return ClientJobViewModelStatus.Failed;
            }
        }

        private static bool IsPostActivityState(ClientJobViewModelStatus status)
        {
            return status == ClientJobViewModelStatus.PostActivityWaitingExecution
                || status == ClientJobViewModelStatus.PostActivityExecuting
                || status == ClientJobViewModelStatus.PostActivityFailed
                || status == ClientJobViewModelStatus.PostActivityCompleted;
        }

        /// <summary>
        /// Runs the post-activity (InternalExecute) once; afterwards it is no longer scheduled and may be run
        /// again by the user through ReExecutePostActivity where the job supports it.
        /// </summary>
        public void ExecutePostActivity(ClientSession currentSession)
        {
            try
            {
                this.JobStatus = ClientJobViewModelStatus.PostActivityExecuting;
                this.PostActivityErrorMessage = null;
                InternalExecute(currentSession);
                this.JobStatus = ClientJobViewModelStatus.PostActivityCompleted;
            }
            catch (Exception ex)
            {
                this.PostActivityErrorMessage = ex.Message;
                this.JobStatus = ClientJobViewModelStatus.PostActivityFailed;
                throw;
            }
            finally
            {
                this.IsPostActivityScheduled = false;
                // The user may run it again only where the job asks for new options (ReExecutePostActivity).
                this.CanReExecutePostActivity = this.GetType().GetMethod(nameof(ReExecutePostActivity))?.DeclaringType != typeof(ClientJobViewModelBase);
            }
        }

        #region Virtual methods

        /// <summary>
        /// The job's post-activity, run on this machine once the server job has completed.
        /// </summary>
        protected virtual void InternalExecute(ClientSession currentSession)
        {
        }

        /// <summary>
        /// Asks the user for new options and schedules the post-activity again. Jobs with no post-activity
        /// options have nothing to run again.
        /// </summary>
        public virtual void ReExecutePostActivity(ClientSession currentSession)
        {
            throw ExecutionPelneRexException.FailedToReExecutePostActivity(new NotSupportedException(this.GetType().Name));
        }

        /// <summary>
        /// Shows the job's results; jobs that leave none to show have nothing here.
        /// </summary>
        public virtual void ViewResults(ClientSession currentSession)
        {
            throw ExecutionPelneRexException.NoMethodToViewResultsOfThisJobHasBeenImplemented();
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
