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
        private string _loginLabel;
        private string _passwordLabel;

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

        /// <summary>
        /// The label the configuration screen shows for the login; empty gives the default label.
        /// </summary>
        [SerializorProperty("lgnlbl", Order = 2)]
        public string LoginLabel
        {
            get { return _loginLabel; }
            set
            {
                if (_loginLabel == value)
                {
                    return;
                }
                _loginLabel = value;
                RaisePropertyChanged("LoginLabel");
            }
        }

        /// <summary>
        /// The label the configuration screen shows for the password; empty gives the default label.
        /// </summary>
        [SerializorProperty("pwdlbl", Order = 3)]
        public string PasswordLabel
        {
            get { return _passwordLabel; }
            set
            {
                if (_passwordLabel == value)
                {
                    return;
                }
                _passwordLabel = value;
                RaisePropertyChanged("PasswordLabel");
            }
        }
    }
}
