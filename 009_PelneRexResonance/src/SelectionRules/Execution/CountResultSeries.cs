using System;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.SelectionRules.Execution
{
    /// <summary>
    /// One series of a count results widget: the selection rule (file) whose count it shows, in
    /// the widget's order.
    /// </summary>
    public class CountResultSeries : SerializorBase, IOrderedObject
    {
        private Guid? _fileStorageItemID;

        /// <summary>
        /// The file of the selection rule counted; a dependency of the widget's file.
        /// </summary>
        [SerializorProperty("fsID")]
        public Guid? FileStorageItemID
        {
            get { return _fileStorageItemID; }
            set
            {
                if (_fileStorageItemID == value)
                {
                    return;
                }
                _fileStorageItemID = value;
                RaisePropertyChanged("FileStorageItemID");
            }
        }

        private string _displayName;

        /// <summary>
        /// The name the user gives the series in the widget.
        /// </summary>
        [SerializorProperty("dn")]
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (_displayName == value)
                {
                    return;
                }
                _displayName = value;
                RaisePropertyChanged("DisplayName");
            }
        }

        private SelectionResults _latestResults;

        /// <summary>
        /// The latest results the widget fetched for the series (not saved with the widget).
        /// </summary>
        public SelectionResults LatestResults
        {
            get { return _latestResults; }
            set
            {
                _latestResults = value;
                RaisePropertyChanged("LatestResults");
            }
        }

        [SerializorProperty("o")]
        public int Order { get; set; }

        [SerializorProperty("fo")]
        public bool IsFixedOrder { get; set; }
    }
}
