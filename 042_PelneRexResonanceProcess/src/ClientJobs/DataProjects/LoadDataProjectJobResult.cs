/*
 * Holds the outcome of loading a data project's file. It carries the project, a log, start and
 * completion times, separate validation and load success flags, line, page and record counts, and
 * details of an error file. Each value is a serialized property keyed by a short string. Each
 * setter compares the new value with the stored one and calls RaisePropertyChanged only on a real
 * change, so listeners see each change once. Paging is not supported: GetResultsForPage returns
 * this same object whatever page is asked for.
 */
using PelneRex.Resonance.Process.DataIntake.Project;
using PelneRex.Resonance.ClientJobs;
using System;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.ClientJobs.DataProjects
{
    public class LoadDataProjectJobResult : SerializorBase, IClientJobResults
    {
        /// <summary>
        /// Until set, the project, log and error file are null, the times are DateTime.MinValue,
        /// the flags are false, the ID is Guid.Empty and the counts are zero.
        /// </summary>
        private DataIntake.Project.DataProject _Project;
        private string _Log;
        private DateTime _LoadStarted;
        private DateTime _LoadCompleted;
        /// <summary>
        /// The two success flags are stored independently, and nothing here makes IsLoadSuccessful
        /// depend on IsValidationSuccessful.
        /// </summary>
        private bool _IsValidationSuccessful;
        private bool _IsLoadSuccessful;
        private Guid _ValidationInstanceID;
        /// <summary>
        /// Each counter is a plain stored value, and none is derived from another. For example,
        /// TotalFailures is not computed from ValidationFailures, and RecordsRead is not checked
        /// against RecordsLoaded plus RecordsFiltered.
        /// </summary>
        private long _LinesInFile;
        private long _LinesValidated;
        /// <summary>
        /// ValidationPages is an int while every other count is a long.
        /// </summary>
        private int _ValidationPages;
        private long _ValidationSuccesses;
        private long _ValidationFailures;
        private long _TotalFailures;
        private long _RecordsRead;
        private long _RecordsLoaded;
        private long _RecordsFiltered;
        private long _RecordsUpdated;

        /// <summary>
        /// Several keys in this class differ only by letter case (for example "iVS" and "iLS", "EF"
        /// and "eFS"), so keep the exact casing when editing them.
        /// </summary>
        [SerializorProperty("log")]
        public string Log
        {
            get
            {
                return this._Log;
            }
            set
            {
                // String == compares contents, so assigning an equal string held in a different
                // instance raises no notification.
                if (this._Log == value)
                {
                    return;
                }
                this._Log = value;
                this.RaisePropertyChanged("Log");
            }
        }

        [SerializorProperty("dls")]
        public DateTime LoadStarted
        {
            get
            {
                return this._LoadStarted;
            }
            set
            {
                // DateTime equality compares ticks and ignores Kind, so the same tick count
                // assigned with another Kind raises no "LoadStarted" notification.
                if (this._LoadStarted == value)
                {
                    return;
                }
                this._LoadStarted = value;
                this.RaisePropertyChanged("LoadStarted");
            }
        }

        [SerializorProperty("dlc")]
        public DateTime LoadCompleted
        {
            get
            {
                return this._LoadCompleted;
            }
            set
            {
                // As with LoadStarted, nothing here checks that completion comes after start or
                // computes a duration.
                if (this._LoadCompleted == value)
                {
                    return;
                }
                this._LoadCompleted = value;
                this.RaisePropertyChanged("LoadCompleted");
            }
        }

        [SerializorProperty("proj")]
        public DataIntake.Project.DataProject Project
        {
            get
            {
                return this._Project;
            }
            set
            {
                if (this._Project == value)
                {
                    return;
                }
                this._Project = value;
                this.RaisePropertyChanged("Project");
            }
        }

        [SerializorProperty("iVS")]
        public bool IsValidationSuccessful
        {
            get
            {
                return this._IsValidationSuccessful;
            }
            set
            {
                if (this._IsValidationSuccessful == value)
                {
                    return;
                }
                this._IsValidationSuccessful = value;
                this.RaisePropertyChanged("IsValidationSuccessful");
            }
        }
        
        [SerializorProperty("iLS")]
        public bool IsLoadSuccessful
        {
            get
            {
                return this._IsLoadSuccessful;
            }
            set
            {
                if (this._IsLoadSuccessful == value)
                {
                    return;
                }
                this._IsLoadSuccessful = value;
                this.RaisePropertyChanged("IsLoadSuccessful");
            }
        }

        [SerializorProperty("viID")]
        public Guid ValidationInstanceID
        {
            get
            {
                return this._ValidationInstanceID;
            }
            set
            {
                // Guid equality is by value, so reassigning an equal ID is ignored.
                if (this._ValidationInstanceID == value)
                {
                    return;
                }
                this._ValidationInstanceID = value;
                this.RaisePropertyChanged("ValidationInstanceID");
            }
        }

        [SerializorProperty("lif")]
        public long LinesInFile
        {
            get
            {
                return this._LinesInFile;
            }
            set
            {
                if (this._LinesInFile == value)
                {
                    return;
                }
                this._LinesInFile = value;
                this.RaisePropertyChanged("LinesInFile");
            }
        }

        [SerializorProperty("lv")]
        public long LinesValidated
        {
            get
            {
                return this._LinesValidated;
            }
            set
            {
                if (this._LinesValidated == value)
                {
                    return;
                }
                this._LinesValidated = value;
                this.RaisePropertyChanged("LinesValidated");
            }
        }

        [SerializorProperty("vp")]
        public int ValidationPages
        {
            get
            {
                return this._ValidationPages;
            }
            set
            {
                // A page count assigned its current value returns early without notification.
                if (this._ValidationPages == value)
                {
                    return;
                }
                this._ValidationPages = value;
                this.RaisePropertyChanged("ValidationPages");
            }
        }

        [SerializorProperty("vS")]
        public long ValidationSuccesses
        {
            get
            {
                return this._ValidationSuccesses;
            }
            set
            {
                if (this._ValidationSuccesses == value)
                {
                    return;
                }
                this._ValidationSuccesses = value;
                this.RaisePropertyChanged("ValidationSuccesses");
            }
        }

        [SerializorProperty("vf")]
        public long ValidationFailures
        {
            get
            {
                return this._ValidationFailures;
            }
            set
            {
                if (this._ValidationFailures == value)
                {
                    return;
                }
                this._ValidationFailures = value;
                this.RaisePropertyChanged("ValidationFailures");
            }
        }

        [SerializorProperty("tf")]
        public long TotalFailures
        {
            get
            {
                return this._TotalFailures;
            }
            set
            {
                if (this._TotalFailures == value)
                {
                    return;
                }
                // TotalFailures is set by the caller on its own; changing ValidationFailures does
                // not update it.
                this._TotalFailures = value;
                this.RaisePropertyChanged("TotalFailures");
            }
        }

        [SerializorProperty("rr")]
        public long RecordsRead
        {
            get
            {
                return this._RecordsRead;
            }
            set
            {
                if (this._RecordsRead == value)
                {
                    return;
                }
                this._RecordsRead = value;
                this.RaisePropertyChanged("RecordsRead");
            }
        }

        [SerializorProperty("rl")]
        public long RecordsLoaded
        {
            get
            {
                return this._RecordsLoaded;
            }
            set
            {
                if (this._RecordsLoaded == value)
                {
                    return;
                }
                this._RecordsLoaded = value;
                this.RaisePropertyChanged("RecordsLoaded");
            }
        }

        [SerializorProperty("rf")]
        public long RecordsFiltered
        {
            get
            {
                return this._RecordsFiltered;
            }
            set
            {
                if (this._RecordsFiltered == value)
                {
                    return;
                }
                this._RecordsFiltered = value;
                this.RaisePropertyChanged("RecordsFiltered");
            }
        }

        [SerializorProperty("ru")]
        public long RecordsUpdated
        {
            get
            {
                return this._RecordsUpdated;
            }
            set
            {
                if (this._RecordsUpdated == value)
                {
                    return;
                }
                this._RecordsUpdated = value;
                this.RaisePropertyChanged("RecordsUpdated");
            }
        }

        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            // Both arguments are ignored; the caller always gets this whole result object,
            // consistent with IsPagingSupported being false.
            return this;
        }

        public bool IsPagingSupported
        {
            get { return false; }
        }

        /// <summary>
        /// HasErrorFile is stored apart from ErrorFile and ErrorFileSize, so setting a file name or
        /// size does not set the flag, and the flag must be set on its own.
        /// </summary>
        private bool _HasErrorFile;
        private string _ErrorFile;
        private long _ErrorFileSize;

        [SerializorProperty("hEF")]
        public bool HasErrorFile
        {
            get
            {
                return this._HasErrorFile;
            }
            set
            {
                if (this._HasErrorFile == value)
                {
                    return;
                }
                this._HasErrorFile = value;
                this.RaisePropertyChanged("HasErrorFile");
            }
        }

        [SerializorProperty("EF")]
        public string ErrorFile
        {
            get
            {
                return this._ErrorFile;
            }
            set
            {
                if (this._ErrorFile == value)
                {
                    return;
                }
                this._ErrorFile = value;
                this.RaisePropertyChanged("ErrorFile");
            }
        }

        [SerializorProperty("eFS")]
        public long ErrorFileSize
        {
            get
            {
                return this._ErrorFileSize;
            }
            set
            {
                if (this._ErrorFileSize == value)
                {
                    return;
                }
                // The size is kept as a long and is never checked against ErrorFile.
                this._ErrorFileSize = value;
                this.RaisePropertyChanged("ErrorFileSize");
            }
        }
    }
}
