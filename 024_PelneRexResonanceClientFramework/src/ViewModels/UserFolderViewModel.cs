using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// Tree node for the signed-in user's own folder: a folder node that shows the user's name and
    /// sorts with the special nodes.
    /// </summary>
    public class UserFolderViewModel : FolderViewModel
    {
        public UserFolderViewModel(FolderStorageItem folder, FolderViewModel parentFolder, string userName)
            : base(folder, parentFolder)
        {
            UserName = userName;
        }

        public string UserName { get; }

        public override string InnerTypeName => "Y_UserFolder";

        protected override string GetDisplayText()
        {
            return string.IsNullOrEmpty(UserName) ? Name : UserName;
        }
    }
}
