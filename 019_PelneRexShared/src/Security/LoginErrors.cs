namespace PelneRex.Shared.Security
{
    /// <summary>
    /// Contains the constant string error codes relation to the Authentication failure initial logon request.
    /// </summary>
    public class LoginErrors
    {
        /// <summary>
        /// The messages double as the error codes, so changing the wording changes the code callers
        /// compare against.
        /// </summary>
        public const string InvalidUserNamePassword = "The username or password is incorrect";
        public const string AccountIsLocked = "Your account is currently locked out";
        public const string AccountIsNotEnabled = "Your account is not enabled";

        public LoginErrors()
        {
        }
    }
}
