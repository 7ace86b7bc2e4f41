/*
 * Asks the web API whether a user may write to a folder and returns the boolean that the GET
 * request to the user's folder-permission route yields.
 */
using PelneRex.Resonance.Web.Shared;

namespace PelneRex.Resonance.ClientFramework.Services
{
    public class UserService : ServiceBase
    {
        public static bool HasFolderWritePermission(Guid folderID, Guid userID)
        {
            return PerformAPIWebRequest<bool>($"api/Users/{userID.ToString()}/Permissions/Folder/{folderID.ToString()}/Write", APIRequestVerb.Get);
        }
    }
}
