/*
 * Holds one user's profile bitmap and a downloading flag as an object for data binding. It raises
 * PropertyChanged only when a setter receives a value different from the stored one.
 * ProfileEventArgs carries just a username for events about a profile.
 */
using System;
using System.ComponentModel;
using System.Windows.Media.Imaging;

namespace PelneRex.Resonance.ClientFramework
{
    public class ProfileImage : INotifyPropertyChanged
    {
        public ProfileImage(string userName, BitmapSource source)
        {
            // Assigning false here matches the field's default, so the setter returns early and
            // raises nothing; no handler could be attached yet anyway.
            IsDownloading = false;
            Username = userName;
            Source = source;
        }

        private string _username;
        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                if (_username == value)
                {
                    return;
                }

                _username = value;
                RaisePropertyChanged(nameof(Username));
            }
        }

        private bool _isDownloading;
        public bool IsDownloading
        {
            get
            {
                return _isDownloading;
            }
            set
            {
                if (_isDownloading == value)
                {
                    return;
                }

                _isDownloading = value;
                RaisePropertyChanged(nameof(IsDownloading));
            }
        }

        private BitmapSource _source;
        public BitmapSource Source
        {
            get
            {
                return _source;
            }
            set
            {
                // Assigning the bitmap already stored returns early, so bound images are not
                // redrawn for an assignment that changes nothing.
                if (_source == value)
                {
                    return;
                }

                _source = value;
                RaisePropertyChanged(nameof(Source));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // The null-conditional call lets a property change when nobody has subscribed, and the
            // handler is read once, so an unsubscribe between the check and the call cannot null
            // it.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class ProfileEventArgs : EventArgs
    {
        public string Username { get; }
        public ProfileEventArgs(string username)
        {
            Username = username;
        }
    }
}
