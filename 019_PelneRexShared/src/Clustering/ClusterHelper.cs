
/*
 * Constant names for four cluster roles, so callers compare role names against one shared
 * spelling.
 */
namespace PelneRex.Shared.Clustering
{
    public static class ClusterHelper
    {
        public const string NodeManagerRoleName = "Node manager";
        public const string WebServicesRoleName = "Web services";
        public const string WindowServicesRoleName = "Windows services";
        public const string HelpFilesRoleName = "Help files";
    }
}
