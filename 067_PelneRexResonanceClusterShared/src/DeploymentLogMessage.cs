/*
 * Describes one deployment log entry as a data contract that serializers can carry and as a
 * bindable object. Each setter stores the new value and raises PropertyChanged only when the value
 * differs from the stored one. ClientDeploymentStatusLog uses MessageID and JobID to detect
 * duplicate merged entries and to pick which entries still need flushing. Message is kept on a
 * single line for that tab-separated output.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ClusterShared
{
    [DataContract]
    [DebuggerDisplay("{Status} -- {TaskName} -- {Message}")]
    [Localizable(false)]
    public class DeploymentLogMessage : INotifyPropertyChanged
    {
        private int _messageID;
        private Guid _jobID;
        private string _taskName;
        private DeploymentLogStatus _status;
        private DateTime _logTimeStamp;
        private string _message;
        private string _detailedMessage;

        [DataMember]
        public int MessageID
        {
            get { return _messageID; }
            set
            {
                // An unchanged value returns early, so a repeated assignment raises no
                // notification.
                if (_messageID == value) return;
                _messageID = value; RaisePropertyChanged("MessageID");
            }
        }

        [DataMember]
        public Guid JobID
        {
            get { return _jobID; }
            set
            {
                if (_jobID != value)
                {
                    _jobID = value; RaisePropertyChanged("JobID");
                }
            }
        }

        [DataMember]
        public string TaskName
        {
            get { return _taskName; }
            set
            {
                if (_taskName != value)
                {
                    _taskName = value; RaisePropertyChanged("TaskName");
                }
            }
        }

        [DataMember]
        public DeploymentLogStatus Status
        {
            get { return _status; }
            set
            {
                if (_status != value)
                {
                    _status = value; RaisePropertyChanged("Status");
                }
            }
        }

        [DataMember]
        public DateTime LogTimeStamp
        {
            get { return _logTimeStamp; }
            set
            {
                if (_logTimeStamp != value)
                {
                    _logTimeStamp = value; RaisePropertyChanged("LogTimeStamp");
                }
            }
        }

        [DataMember]
        public string Message
        {
            get { return _message; }
            set
            {
                if (_message != value)
                {
                    // Null and empty values pass through unchanged. Other text has CRLF and LF
                    // turned into spaces, so "a\r\nb\nc" is stored as "a b c" and stays on one row
                    // of the flush file.
                    if (!string.IsNullOrEmpty(value))
                    {
                        _message = value.Replace("\r\n", " ").Replace('\n', ' ');
                    }
                    else
                    {
                        _message = value;
                    }

                    RaisePropertyChanged("Message");
                }
            }
        }

        [DataMember]
        public string DetailedMessage
        {
            get { return _detailedMessage; }
            set
            {
                // Line breaks are kept here, so multi-line exception text is written to the log
                // file as it is.
                if (_detailedMessage == value) return;
                _detailedMessage = value; RaisePropertyChanged("DetailedMessage");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so derived types can change how notifications are raised. With no subscribers,
        /// an assignment only stores the value.
        /// </summary>
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
