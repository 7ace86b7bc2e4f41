/*
 * Holds what a finished selection-rule export reports back: the output folder's GUID, the produced
 * assets, the exported rule and the number of exported records. Each value is serialized under a
 * short key and raises a change notification when it changes. Results come in one piece, so paging
 * is off and any page request returns this object.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class SelectionRuleExportResults : SerializorBase, IClientJobResults
    {
        public SelectionRuleExportResults()
        {
            // Assets starts as an empty list so readers see no null before the job fills it; the
            // setter can still assign null.
            _assets = new List<InstanceAsset>();
        }

        private Guid _folderID;
        /// <summary>
        /// The job sets this to the same GUID it used to name the output folder, so it locates the
        /// exported files.
        /// </summary>
        [SerializorProperty("fldrID")]
        public Guid FolderID
        {
            get { return _folderID; }
            set
            {
                if (_folderID == value)
                    return;
                _folderID = value;
                RaisePropertyChanged("FolderID");
            }
        }

        private List<InstanceAsset> _assets;
        [SerializorProperty("asts")]
        public List<InstanceAsset> Assets
        {
            get { return _assets; }
            set
            {
                // Comparison is by reference: a different list with identical contents still
                // replaces the old one and raises Assets.
                if (_assets == value)
                    return;
                _assets = value;
                RaisePropertyChanged("Assets");
            }
        }

        private IDatabaseRule _selection;
        [SerializorProperty("sl")]
        public IDatabaseRule Selection
        {
            get { return _selection; }
            set
            {
                if (_selection == value)
                    return;
                _selection = value;
                RaisePropertyChanged("Selection");
            }
        }

        private long _exportCount;
        [SerializorProperty("eCount")]
        public long ExportCount
        {
            get { return _exportCount; }
            set
            {
                if (_exportCount == value)
                    return;
                _exportCount = value;
                RaisePropertyChanged("ExportCount");
            }
        }

        public bool IsPagingSupported
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The connection and page number are ignored.
        /// </summary>
        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }
    }
}
