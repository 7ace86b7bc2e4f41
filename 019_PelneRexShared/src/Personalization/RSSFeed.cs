/*
 * A persistable feed entry with a title and URL, serialized through [DataMember] on its properties
 * rather than the serializer attributes the other personalization types use; each setter compares
 * strings by content and raises PropertyChanged only on a real change.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Personalization
{
    [DataContract]
    public class RSSFeed : PersistanceObjectBase
    {
        #region Member Variables
        private String _title;
        private String _url;
        #endregion Member Variables

        [DataMember]
        public String Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (_title == value)
                {
                    return;
                }
                _title = value;
                RaisePropertyChanged("Title");
            }
        }

        [DataMember]
        public String Url
        {
            get
            {
                return _url;
            }
            set
            {
                if (_url == value)
                {
                    return;
                }
                _url = value;
                RaisePropertyChanged("Url");
            }
        }
    }
}
