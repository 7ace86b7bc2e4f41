namespace PelneRex.Shared.Security
{
    /// <summary>
    /// The response message created when a user is created.
    /// </summary>
    public class CreateUserResponse
    {
        /// <summary>
        /// Starts with an empty message list so callers can add to it without a null check.
        /// </summary>
        public CreateUserResponse()
        {
            UserMessages = new List<string>();
        }

        /// <summary>
        /// A new user, or null if one could not be created.
        /// </summary>
        public User? CreatedUser { get; set; }

        /// <summary>
        /// A series of messages describing errors that occurred.
        /// </summary>
        public List<string> UserMessages { get; set; }
    }
}
