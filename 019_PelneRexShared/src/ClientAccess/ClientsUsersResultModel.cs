namespace PelneRex.Shared.ClientAccess
{
    using System.Collections.Generic;

    /// <summary>
    /// Returns the client and user collections together with any issues; Issues starts empty and is
    /// never null.
    /// </summary>
    public class ClientsUsersResultModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ClientsUsersResultModel()
        {
            Issues = new List<string>();
        }

        /// <summary>
        /// access to the client users collections
        /// </summary>
        public ClientsUsersCollections ClientsUsers { get; set; }

        /// <summary>
        /// issues found for the request
        /// </summary>
        public List<string> Issues { get; set; }
    }
}
