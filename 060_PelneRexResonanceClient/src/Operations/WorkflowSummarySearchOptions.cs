/*
 * Holds a single file-name filter for binding. IsEmpty is derived from FileName, so every real
 * change to FileName raises change notifications for both properties.
 */
using System;
using System.ComponentModel;

namespace PelneRex.Resonance.Client.Operations
{
    public class WorkflowSummarySearchOptions : INotifyPropertyChanged
    {
        string _fileName;

        public WorkflowSummarySearchOptions()
        {
            // Assigns through the property so IsEmpty starts true and the backing field is never
            // null afterwards unless set so.
            this.FileName = String.Empty;
        }

        public bool IsEmpty
        {
            get
            {
                // Both null and "" count as empty; whitespace such as " " does not.
                if (String.IsNullOrEmpty(this.FileName))
                {
                    return true;
                }
                return false;
            }
        }

        public string FileName
        {
            get
            {
                return this._fileName;
            }
            set
            {
                // An equal value returns early, so no notifications are raised.
                if (this._fileName == value)
                {
                    return;
                }
                this._fileName = value;
                this.RaisePropertyChanged("FileName");
                // IsEmpty has no setter, so its change is announced here.
                this.RaisePropertyChanged("IsEmpty");
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
