using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Configuration
{
    /// <summary>
    /// A configuration value that holds credentials (a login and its password, kept encrypted),
    /// for instance the SMTP or e-mail test account.
    /// </summary>
    public class CredentialsConfigurationItem : SerializorBase
    {
        private string _login;
        private PasswordEncryptor _password;

        [SerializorProperty("lgn")]
        public string Login
        {
            get { return _login; }
            set
            {
                if (_login == value)
                {
                    return;
                }
                _login = value;
                RaisePropertyChanged("Login");
            }
        }

        /// <summary>
        /// The password; GetDecryptedPassword gives it in plain text.
        /// </summary>
        [SerializorProperty("pwd", Order = 1)]
        public PasswordEncryptor Password
        {
            get { return _password ??= new PasswordEncryptor { Parent = this }; }
            set
            {
                if (_password == value)
                {
                    return;
                }
                if (_password != null)
                {
                    _password.Parent = null;
                }
                _password = value;
                if (_password != null)
                {
                    _password.Parent = this;
                }
                RaisePropertyChanged("Password");
            }
        }
    }
}
