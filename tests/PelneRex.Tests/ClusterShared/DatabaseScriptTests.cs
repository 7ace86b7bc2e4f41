using PelneRex.Resonance.ClusterShared;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;
using PelneRex.Resonance.ClusterShared.Deployment;
using Xunit;

namespace PelneRex.Tests.ClusterShared;

public class DatabaseScriptTests
{
    [Fact]
    public void Install_script_is_split_into_statements_with_its_placeholders_filled()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        try
        {
            File.WriteAllLines(Path.Combine(folder, "script.sql"), new[]
            {
                "-- header", "CREATE TABLE a (id int)", "GO",
                "CREATE PROCEDURE p", "AS", "BEGIN", "", "  -- inside", "  SELECT 1", "END", "go",
                "INSERT INTO {dbname}_t VALUES (1)", "", "UPDATE t SET x = 1",
            });
            var script = new DBScript(folder, "script.sql") { ReplaceStrings = { ["{dbname}"] = "Pulse" } };

            var statements = OpDatabaseType.SQLServer.GetOpInstallerHelper().ParseSQLFile(script);

            var nl = Environment.NewLine;
            Assert.Equal(new[]
            {
                $"CREATE TABLE a (id int){nl}",
                $"CREATE PROCEDURE p{nl}AS{nl}BEGIN{nl}{nl}  -- inside{nl}  SELECT 1{nl}END{nl}",
                $"INSERT INTO Pulse_t VALUES (1){nl}",
                $"UPDATE t SET x = 1{nl}",
            }, statements);
            Assert.Empty(OpDatabaseType.SQLServer.GetOpInstallerHelper().ParseSQLFile(new DBScript(folder, "missing.sql")));
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
