/*
 * Tracks where a data project stands in loading: its status, a first-instance flag, a status
 * timestamp, an error message, the source file name and optional load start and completion times.
 * Each property setter does nothing when the new value equals the stored one; otherwise it stores
 * the value and raises PropertyChanged with that property's name, so listeners hear only real
 * changes. Clone produces an independent instance holding the same seven values.
 */
using System;
using System.ComponentModel;

namespace PelneRex.Resonance.Process.DataIntake.Project
{
    public class DataProjectStatusSummary : INotifyPropertyChanged
    {
        private DataProjectStatus _Status;
        private bool _IsFirstInstance;
        private DateTime _StatusTimestamp;
        private string _ErrorMessage;
        private string _SourceFileName;
        private DateTime? _DateLoadStarted;
        private DateTime? _DateLoadedCompleted;

        /// <summary>
        /// New summaries start flagged as the first instance with status NewProject; no handler can
        /// be attached yet, so these assignments notify no one.
        /// </summary>
        public DataProjectStatusSummary()
        {
            this.IsFirstInstance = true;
            this.Status = DataProjectStatus.NewProject;
        }

        /// <summary>
        /// The new object's constructor defaults are overwritten by the initializer; every copied
        /// member is a string, a DateTime or a value type, so later changes to either object do not
        /// affect the other.
        /// </summary>
        public DataProjectStatusSummary Clone()
        {
            return new DataProjectStatusSummary()
            {
                Status = this.Status,
                IsFirstInstance = this.IsFirstInstance,
                StatusTimestamp = this.StatusTimestamp,
                ErrorMessage = this.ErrorMessage,
                SourceFileName = this.SourceFileName,
                DateLoadStarted = this.DateLoadStarted,
                DateLoadedCompleted = this.DateLoadedCompleted,
            };
        }

        public DataProjectStatus Status {
            get {
                return _Status;
            }
            // The equality guard, repeated in every setter, keeps an unchanged assignment from
            // raising PropertyChanged.
            set {
                if (_Status == value) {
                    return;
                }
                _Status = value;
                RaisePropertyChanged("Status");
            }
        }

        public bool IsFirstInstance {
            get {
                return _IsFirstInstance;
            }
            set {
                if (_IsFirstInstance == value) {
                    return;
                }
                _IsFirstInstance = value;
                RaisePropertyChanged("IsFirstInstance");
            }
        }

        public DateTime StatusTimestamp {
            get {
                return _StatusTimestamp;
            }
            set {
                if (_StatusTimestamp == value) {
                    return;
                }
                _StatusTimestamp = value;
                RaisePropertyChanged("StatusTimestamp");
            }
        }

        public string ErrorMessage {
            get {
                return _ErrorMessage;
            }
            set {
                // String == compares text, so assigning equal text or null over null raises
                // nothing.
                if (_ErrorMessage == value) {
                    return;
                }
                _ErrorMessage = value;
                RaisePropertyChanged("ErrorMessage");
            }
        }

        public string SourceFileName {
            get {
                return _SourceFileName;
            }
            set {
                if (_SourceFileName == value)
                {
                    return;
                }
                _SourceFileName = value;
                RaisePropertyChanged("SourceFileName");
            }
        }

        public DateTime? DateLoadStarted {
            get {
                return _DateLoadStarted;
            }
            set {
                // Nullable comparison treats two nulls as equal, while null against a date
                // differs, so clearing a set date raises the event.
                if (_DateLoadStarted == value) {
                    return;
                }
                _DateLoadStarted = value;
                RaisePropertyChanged("DateLoadStarted");
            }
        }

        public DateTime? DateLoadedCompleted {
            get {
                return _DateLoadedCompleted;
            }
            set {
                if (_DateLoadedCompleted == value) {
                    return;
                }
                _DateLoadedCompleted = value;
                RaisePropertyChanged("DateLoadedCompleted");
            }
        }

        /// <summary>
        /// Raised once per effective change, carrying this summary as sender.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Without subscribers the event is null, and the check skips invoking it.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
