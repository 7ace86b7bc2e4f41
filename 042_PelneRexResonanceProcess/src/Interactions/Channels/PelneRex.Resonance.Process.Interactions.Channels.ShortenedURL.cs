/*
 * Holds a short URL and the long URL it stands for, serialised under the keys "sU" and "lU".
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public class ShortenedURL : SerializorBase
    {
        string _shortURL;
        [SerializorProperty("sU")]
        public string ShortURL
        {
            set
            {
                // A value equal to the current one, including null to null, returns early, so a
                // change notice is raised only on a real change.
                if (_shortURL == value) { return; }
                _shortURL = value;
                RaisePropertyChanged("ShortURL");
            }
            get
            {
                return _shortURL;
            }
        }

        string _longURL;
        [SerializorProperty("lU")]
        public string LongURL
        {
            set
            {
                if (_longURL == value) { return; }
                _longURL = value;
                RaisePropertyChanged("LongURL");
            }
            get
            {
                return _longURL;
            }
        }


    }
}
