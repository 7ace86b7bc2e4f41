/*
 * Produces SQL text fragments: a join from files to folders, and a filter that limits rows to
 * folders the named user may access. The alias passed to the filter must match the alias used in
 * the join.
 */
using PelneRex.Shared.DataModels;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public static class FolderPermissionSqlBuilder
    {
        private const string EveryoneGroupID = "10000000-0000-0000-0000-100000000101";
        private const string AdministratorsGroupID = "10000000-0000-0000-0000-100000000102";

        public static string GetFolderJoin(string fileAlias = "f", string folderAlias = "fo")
        {
            // Both aliases are inserted exactly as given, so they must match the aliases used in
            // the surrounding query.
            return $" Inner Join [op_Folders] {folderAlias} On {fileAlias}.[FolderID] = {folderAlias}.[ID]";
        }

        public static string GetFolderPermissionFilter(
            string userNameParameter,
            IOpsDatabaseContextHelper opsHelper,
            string folderAlias = "fo")
        {
            StringBuilder folderFilter = new StringBuilder(512);
            // A folder passes when it is not deleted and has a permission row with Access above
            // zero. That row's group must be EveryoneGroupID or a group the user belongs to.
            // Members of AdministratorsGroupID accept any such row.
            folderFilter.Append($"{folderAlias}.[IsDeleted] = {opsHelper.GetBoolConstant(false)} And Exists (Select 1 From [op_FolderPermissions] fp Where {folderAlias}.[ID] = fp.[FolderID] And fp.[Access] > 0 ");
            folderFilter.Append($"AND (fp.[GroupID] = '{EveryoneGroupID}' OR EXISTS ");
            folderFilter.Append($"(SELECT * FROM [op_UsersInGroups] uig Where fp.[GroupID] = uig.[GroupID]  ");
            // userNameParameter is written into the SQL text as given, here and again in the
            // administrator check below.
            folderFilter.Append($"AND EXISTS (SELECT * FROM [op_Users] u Where uig.[UserID] = u.[UserID] AND u.[UserName] = {userNameParameter})) ");
            folderFilter.Append($"OR EXISTS (SELECT * FROM [op_Users] u2 Where u2.[UserName] = {userNameParameter} AND EXISTS (SELECT * FROM [op_UsersInGroups] uig2 Where uig2.[UserID] = u2.[UserID] AND uig2.[GroupID] = '{AdministratorsGroupID}')))) ");

            return folderFilter.ToString();
        }
    }
}
