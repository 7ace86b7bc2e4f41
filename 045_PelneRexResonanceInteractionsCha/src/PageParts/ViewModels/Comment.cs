/*
 * A comment summary read from XML, holding a count and a list of comment entries. Count raises
 * PropertyChanged on every assignment, so bound views refresh when it is set.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels
{
    [Serializable()]
    public class Comment : INotifyPropertyChanged
    {
        #region Event Handlers

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Private Properties

        private int _count;

        #endregion

        #region Public Properties

        [XmlElement("count")]
        public int Count
        {
            get { return _count; }
            set
            {
                _count = value;
                RaisePropertyChanged("Count");
            }
        }

        /// <summary>
        /// Not mapped to XML; it records whether the initial comment list has been loaded.
        /// </summary>
        public bool IsInitialListLoaded { get; set; }

        [XmlElement("comment_list")]
        public ObservableCollection<CommentList> CommentList { get; set; }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Does nothing when no handler is attached; Count calls it even when the value is
        /// unchanged.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
