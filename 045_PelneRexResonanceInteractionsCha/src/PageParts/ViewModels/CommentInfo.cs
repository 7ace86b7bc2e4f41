/*
 * Holds a comment count read from comment_count. Its setter notifies bound views through
 * PropertyChanged on every assignment, including when the value is unchanged.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels
{
    [Serializable()]
    public class CommentInfo : INotifyPropertyChanged
    {
        #region Event Handlers
        
        public event PropertyChangedEventHandler PropertyChanged;
       
        #endregion

        #region Private Properties

        /// <summary>
        /// Backing field for CommentCount, zero until it is set.
        /// </summary>
        private int _commentCount;

        #endregion
        
        #region Public Properties

        [XmlElement("comment_count")]
        public int CommentCount
        {
            get { return _commentCount; }
            set
            {
                _commentCount = value;
                RaisePropertyChanged("CommentCount");
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

    }
}
