/*
 * Drives three file-system jobs through Execute, each with its steps given as XML in
 * RootConfigurationElement and each against a fresh temporary folder that is removed afterwards.
 * The tests read the job's step counters and its error or warning state. They show when a failing
 * step lets the job go on and when it stops it, and that the help uninstall deletes a whole tree.
 */
using System.Xml.Linq;
using PelneRex.Resonance.ClusterShared.ClusterJobs.FileSystem;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.ClusterJobs.StartUp;
using Xunit;

namespace PelneRex.Tests.ClusterShared;

public class FileSystemJobTests
{
    [Fact]
    public void Folder_check_reports_each_folder_that_must_exist_but_does_not()
    {
        var existing = Directory.CreateTempSubdirectory().FullName;
        var missing = Path.Combine(existing, "missing");
        try
        {
            var job = new PermissionCheckJob { Name = "Folders" };
            // The third CheckFolderPermission has no folderName, and the counts below show it is
            // not taken as a step, so only two steps are expected.
            job.RootConfigurationElement = XElement.Parse(
                $"<Job><CheckFolderPermission folderName=\"{existing}\" folderMustExist=\"True\"/><CheckFolderPermission folderName=\"{missing}\" folderMustExist=\"True\"/><CheckFolderPermission/></Job>");

            job.Execute();

            // Both named folders count as completed even though one of them fails, so a failed
            // check does not stop the job; the last error is the one for the missing folder.
            Assert.Equal(2, job.TotalStepCount);
            Assert.Equal(2, job.CompletedStepCount);
            Assert.True(job.HasErrors);
            Assert.Equal($"The folder '{missing}' must exist, but does not", job.LastErrorMessage);
        }
        finally
        {
            Directory.Delete(existing, true);
        }
    }

    [Fact]
    public void Help_uninstall_removes_the_help_folder_with_its_content()
    {
        var help = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(Path.Combine(help, "topics"));
        File.WriteAllText(Path.Combine(help, "topics", "index.htm"), "help");
        var job = new UninstallHelpJob { Name = "Help" };
        job.RootConfigurationElement = XElement.Parse($"<Job><UninstallHelp physicalPath=\"{help}\"/></Job>");

        job.Execute();

        Assert.False(Directory.Exists(help));
        Assert.False(job.HasWarnings);
        Assert.Equal(1, job.CompletedStepCount);
    }

    [Fact]
    public void File_package_copies_its_files_and_creates_its_folders_in_order_and_stops_at_a_missing_file()
    {
        var root = Directory.CreateTempSubdirectory().FullName;
        try
        {
            Directory.CreateDirectory(Path.Combine(root, "src", "sub"));
            File.WriteAllText(Path.Combine(root, "src", "a.txt"), "A");
            File.WriteAllText(Path.Combine(root, "src", "sub", "b.txt"), "B");
            var destination = Path.Combine(root, "dst");
            // SourceRootFolder is the base for the package's relative sourceFolder, so the files
            // are read from root/src.
            var job = new FileSystemJob { Name = "Files", ConfigurationParameters = new ConfigurationParameters { SourceRootFolder = root } };
            // The five children run in document order: two copies, a folder creation, a copy of a
            // file that does not exist, and then a folder that must never appear.
            job.RootConfigurationElement = XElement.Parse(
                $"<Job><Package sourceFolder=\"src\" destinationFolder=\"{destination}\"><CopyFile name=\"a.txt\"/><CopyFile name=\"sub/b.txt\"/><CreateFolder name=\"logs\"/><CopyFile name=\"missing.txt\"/><CreateFolder name=\"never\"/></Package></Job>");

            job.Execute();

            Assert.Equal("A", File.ReadAllText(Path.Combine(destination, "a.txt")));
            Assert.Equal("B", File.ReadAllText(Path.Combine(destination, "sub", "b.txt")));
            Assert.True(Directory.Exists(Path.Combine(destination, "logs")));
            Assert.False(Directory.Exists(Path.Combine(destination, "never")));
            Assert.True(job.HasErrors);
            // All five children are counted, but only three complete, because the failing copy
            // ends the package before the last CreateFolder runs.
            Assert.Equal(5, job.TotalStepCount);
            Assert.Equal(3, job.CompletedStepCount);
        }
        finally
        {
            Directory.Delete(root, true);
        }
    }
}
