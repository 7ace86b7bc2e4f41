/*
 * Describes a plug-in file for exchange as a data contract and also tracks its local download
 * progress. Only the members marked DataMember travel with the contract. DownloadState and
 * DownloadFailureMessage are local state: each raises PropertyChanged only when its value really
 * changes, so listeners hear about each transition once.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;


namespace PelneRex.Shared.Plugins
{
    [DataContract]
    public class PlugInAssembly : INotifyPropertyChanged
    {
        /// <summary>
        /// These backing fields are not data members, so a serialized copy never carries download
        /// progress or an error text.
        /// </summary>
        private AssemblyDownloadState _downloadState;
        private string _downloadFailedError;

        /// <summary>
        /// DataContractSerializer does not run constructors when it deserializes, so a received
        /// instance keeps the enum's default value here rather than the value set by this
        /// constructor.
        /// </summary>
        public PlugInAssembly()
        {
            this.DownloadState = AssemblyDownloadState.NotDownloaded;
            this.IsAssemblyVersionMatched = false;
        }

        [DataMember]
        public Guid ID { get; set; }

        [DataMember]
        public string Title { get; set; }
       
        [DataMember]
        public string Description { get; set; }
       
        [DataMember]
        public string Icon { get; set; }
       
        [DataMember]
        public string Version { get; set; }
       
        [DataMember]
        public string FileName { get; set; }
       
        [DataMember]
        public string AssemblyName { get; set; }

        [DataMember]
        public bool IsInstaller { get; set; }

        [DataMember]
        public bool IsServerOnly { get; set; }

        [DataMember]
        public bool IsAssemblyVersionMatched { get; set; }

        [DataMember]
        public bool IsCultureResource { get; set; }

        [DataMember]
        public string Culture { get; set; }

        [DataMember]
        public int? FileLength { get; set; }

        public AssemblyDownloadState DownloadState
        {
            get
            {
                return this._downloadState;
            }
            set
            {
                // Returning early on an equal value suppresses redundant PropertyChanged events.
                // Setting NotDownloaded twice raises at most one event.
                if (this._downloadState == value)
                {
                    return;
                }

                this._downloadState = value;
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs("DownloadState"));
            }
        }

        public string DownloadFailureMessage
        {
            get
            {
                return this._downloadFailedError;
            }
            set
            {
                if (this._downloadFailedError == value)
                {
                    return;
                }

                // The comparison uses string equality, so assigning the same message text again
                // raises nothing.
                this._downloadFailedError = value;
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs("DownloadFailureMessage"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Example: AssemblyName "Foo" and Version "1.2" give "Foo - 1.2"; a null part becomes
        /// empty, leaving " - 1.2".
        /// </summary>
        public override string ToString()
        {
            return this.AssemblyName + " - " + this.Version;
        }
    }
}
