/*
 * A serializable record of an Instagram account's ID, username and profile-picture URL. Each
 * setter raises a property-change notification only when the value actually changes. Strings are
 * compared with !=, which compares text, so assigning equal text raises nothing. The class has no
 * validation rules, and the constructor leaves all three fields null.
 */
using System;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// The [Serializable] attribute enables standard .NET runtime serialization, alongside the
    /// attribute-driven serialization used on each property.
    /// </summary>
    [Serializable]
    public class InstagramAccount : SerializorBase
    {
        private String _accountID;
        private String _username;
        private String _profilePicURL;

        public InstagramAccount()
            : base()
        {
        }

        [SerializorProperty("acID")]
        public string AccountID
        {
            get
            {
                return _accountID;
            }
            set
            {
                if (_accountID != value)
                {
                    _accountID = value;
                    RaisePropertyChanged("AccountID");
                }
            }
        }

        [SerializorProperty("uN")]
        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                if (_username != value)
                {
                    _username = value;
                    RaisePropertyChanged("Username");
                }
            }
        }

        [SerializorProperty("pPURL")]
        public String ProfilePicURL
        {
            get
            {
                return _profilePicURL;
            }
            set
            {
                if (_profilePicURL != value)
                {
                    _profilePicURL = value;
                    RaisePropertyChanged("ProfilePicURL");
                }
            }
        }
    }
}
