/*
 * Runs the start-up jobs one at a time through Execute and checks what each leaves behind, with
 * every job set up from ConfigurationParameters and a job element. The jobs rewrite a service
 * config file, check that files exist, import exported files into a PostgreSQL test database,
 * replace a help folder with a newer version, check a host name and check a license. TestDatabase
 * instances and temporary folders hold the data and are removed when each test ends. The step
 * counters and the last error or warning message show whether a step ran and how it failed.
 */
using System.Xml.Linq;
using PelneRex.Resonance.ClusterShared.ClientJobs.Prerequisites;
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Resonance.ClusterShared.ClusterJobs.FileSystem;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.ClusterJobs.StartUp;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.RealtimeProfile;
using PelneRex.Shared.Storage;
using PelneRex.Tests.Shared;
using Npgsql;
using Xunit;

namespace PelneRex.Tests.ClusterShared;

public class StartUpJobTests
{
    [Fact]
    public void Config_file_job_writes_the_operational_and_logging_connections_the_certificate_and_the_thread_limit()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        try
        {
            var file = Path.Combine(folder, "service.config");
            // The starting file holds only an old operational connection, a certificate found by
            // subject name and a thread limit of four; the job must replace each of these and add
            // the logging connection.
            File.WriteAllText(file,
                "<configuration><connectionStrings><add name=\"OperationalDatabase\" connectionString=\"old\"/></connectionStrings>" +
                "<system.serviceModel><behaviors><behavior name=\"PelneRex.Services.ServiceBehavior\"><serviceCredentials><serviceCertificate findValue=\"old\" x509FindType=\"FindBySubjectName\"/></serviceCredentials></behavior></behaviors></system.serviceModel>" +
                "<applicationSettings><s><setting name=\"MaximumThreads\"><value>4</value></setting></s></applicationSettings></configuration>");
            // OperationalDatabase is filled through a nested initializer, so its
            // ConnectionParameters must already exist; no database name is set, and the expected
            // strings show Pulse and Pulse_Logging being used.
            var job = new ConfigFileJob
            {
                Name = "Config",
                ConfigurationParameters = new ConfigurationParameters
                {
                    CoreDatabaseType = OpDatabaseType.PostgreSQL,
                    IISCertificateHash = "AB12",
                    MaxThreads = 16,
                    OperationalDatabase = { ConnectionParameters = { Server = "127.0.0.1", Port = 5432, IsUsingCredentials = true, Username = "u", Password = "p" } }
                },
                RootConfigurationElement = XElement.Parse($"<Job><ModifyConfigFile fileName=\"{file}\"/></Job>")
            };

            job.Execute();

            Assert.False(job.HasErrors, job.LastErrorMessage);
            Assert.Equal(1, job.CompletedStepCount);
            var saved = XElement.Load(file);
            var connections = saved.Element("connectionStrings")!.Elements("add").ToDictionary(e => (string)e.Attribute("name")!, e => (string)e.Attribute("connectionString")!);
            // Both connections share server, port and credentials and differ only in their
            // database name.
            Assert.Equal("Server=127.0.0.1;Port=5432;Database=Pulse;User Id=u;Password=p", connections["OperationalDatabase"]);
            Assert.Equal("Server=127.0.0.1;Port=5432;Database=Pulse_Logging;User Id=u;Password=p", connections["LoggingDatabase"]);
            var certificate = saved.Descendants("serviceCertificate").Single();
            Assert.Equal("AB12", (string)certificate.Attribute("findValue")!);
            // The hash replaces the old find value and the lookup switches to thumbprint, so both
            // attributes must change together.
            Assert.Equal("FindByThumbprint", (string)certificate.Attribute("x509FindType")!);
            Assert.Equal("16", saved.Descendants("value").Single().Value);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void File_exists_check_reports_the_missing_file_of_a_package_and_checks_the_rest()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        try
        {
            // Only a.dll exists, and it is listed after the missing file, which shows the check
            // goes on past a failure.
            File.WriteAllText(Path.Combine(folder, "a.dll"), "a");
            var job = new FileExistsCheckJob { Name = "Files" };
            job.RootConfigurationElement = XElement.Parse(
                $"<Job><Package sourceFolder=\"{folder}\"><FileExists name=\"missing.dll\"/><FileExists name=\"a.dll\"/></Package></Job>");

            job.Execute();

            Assert.Equal(2, job.TotalStepCount);
            Assert.Equal(2, job.CompletedStepCount);
            Assert.True(job.HasErrors);
            Assert.Equal($"File '{Path.Combine(folder, "missing.dll")}' does not exist", job.LastErrorMessage);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void Files_import_job_loads_the_exported_files_of_its_import_folder_into_their_folders_of_the_operational_database()
    {
        using var source = new TestDatabase();
        using var target = new TestDatabase();
        var folder = Directory.CreateTempSubdirectory().FullName;
        try
        {
            FileStorageItem item;
            // The file is created and exported from the source database, so the target database
            // can only get it from the import folder.
            using (var context = ContextHelper.GetClientOpsContext(source.ConnectionString))
            {
                var store = new StorageDataContext(context);
                // CreateFolder returns the new folder through its out parameter, and its ID places
                // the saved file under it.
                store.CreateFolder(new FolderStorageItem { Name = "Root" }, "jane", out var root);
                item = store.SaveNewFile(new FileStorageItem(new PluginsProfile { PluginName = "Imported" }) { Name = "Imported" }, "jane", root.ID);
                // ExportFile writes the stored item into the folder that the job then reads as
                // NORTALIAFileImportFolder.
                FileImportExportHelper.ExportFile(new FileOutputWriter(), store, item, folder);
            }
            // The TestDatabase connection string carries a provider prefix; cutting it off leaves
            // an Npgsql string whose host, port and credentials fill the job's parameters.
            var server = new NpgsqlConnectionStringBuilder(target.ConnectionString["PostgreSQL:".Length..]);
            var job = new NORTALIAFilesImportJob
            {
                Name = "Import",
                ConfigurationParameters = new ConfigurationParameters
                {
                    CoreDatabaseType = OpDatabaseType.PostgreSQL,
                    NORTALIAFileImportFolder = folder,
                    OperationalDatabase = { ConnectionParameters = { Server = server.Host, Port = server.Port, DatabaseName = target.Name, IsUsingCredentials = true, Username = server.Username, Password = server.Password } }
                },
                RootConfigurationElement = new XElement("Job")
            };
            job.Execute();

            // The condition is written out so that a failure shows the job's error, or its warning
            // when there is no error.
            Assert.True(job.CompletedStepCount == 1, job.LastErrorMessage ?? job.LastWarningMessage);
            using var imported = ContextHelper.GetClientOpsContext(target.ConnectionString);
            var file = imported.Files.Single(f => f.Name == "Imported" && f.IsLatest);
            // A matching VersionControlID shows the import kept the exported file's identity, and
            // the folder lookup shows it was placed under a folder named as in the source.
            Assert.Equal(item.VersionControlID, file.VersionControlID);
            Assert.Equal("Root", imported.Folders.Single(f => f.ID == file.FolderID).Name);
            Assert.Equal("PelneRex.Shared.RealtimeProfile.PluginsProfile", file.Type);
            // The type holds the profile's full type name and the details its serialized plugin
            // name, so the content came through export and import unchanged.
            Assert.Contains("plgN=\"Imported\"", file.Details);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void Help_install_copies_a_newer_help_version_over_the_installed_one()
    {
        var root = Directory.CreateTempSubdirectory().FullName;
        try
        {
            // The new help sits under NetHelp in the source root with a version file and a topic,
            // while the installed copy holds only an older version file.
            Directory.CreateDirectory(Path.Combine(root, "NetHelp", "topics"));
            File.WriteAllText(Path.Combine(root, "NetHelp", "version.xml"), "<help version=\"2.0\"/>");
            File.WriteAllText(Path.Combine(root, "NetHelp", "topics", "index.htm"), "new");
            var installed = Path.Combine(root, "installed");
            Directory.CreateDirectory(installed);
            File.WriteAllText(Path.Combine(installed, "version.xml"), "<help version=\"1.0\"/>");
            var job = new InstallHelpJob
            {
                Name = "Help",
                ConfigurationParameters = new ConfigurationParameters { SourceRootFolder = root },
                RootConfigurationElement = XElement.Parse($"<Job><InstallHelp physicalPath=\"{installed}\"/></Job>")
            };

            job.Execute();

            Assert.False(job.HasWarnings || job.HasErrors, job.LastWarningMessage ?? job.LastErrorMessage);
            Assert.Equal(1, job.CompletedStepCount);
            // The topic file, which the installed folder lacked, and the version file both come
            // from the newer help.
            Assert.Equal("new", File.ReadAllText(Path.Combine(installed, "topics", "index.htm")));
            Assert.Equal("2.0", (string)XElement.Load(Path.Combine(installed, "version.xml")).Attribute("version")!);
        }
        finally
        {
            Directory.Delete(root, true);
        }
    }

    [Fact]
    public void Domain_name_check_reports_a_host_name_that_does_not_resolve()
    {
        // The host name ends in .invalid, a top-level name reserved so that it never resolves, so
        // the check fails on any network.
        var job = new PelneRex.Resonance.ClusterShared.ClusterJobs.StartUp.QualifiedDomainNameCheckJob
        {
            Name = "Domain",
            ConfigurationParameters = new ConfigurationParameters { IISHostName = "pelnerex.invalid" },
            RootConfigurationElement = new XElement("Job")
        };

        job.Execute();

        Assert.True(job.HasErrors);
        Assert.Equal("Unable to resolve the host name 'pelnerex.invalid'", job.LastErrorMessage);
        // The check counts as completed even though it reports an error.
        Assert.Equal(1, job.CompletedStepCount);
    }

    [Fact]
    public void License_file_check_refuses_an_unsigned_license_file()
    {
        var file = Path.GetTempFileName();
        try
        {
            // The file holds only an expiry attribute and no signature, so the check refuses it.
            File.WriteAllText(file, "<license expiry=\"2099-01-01\"/>");
            var job = new LicenseFileCheckJob
            {
                Name = "License",
                ConfigurationParameters = new ClientConfigurationParameters { LicenseFilename = file },
                RootConfigurationElement = new XElement("Job")
            };

            job.Execute();

            Assert.True(job.HasErrors);
            // Unlike the domain check, a refused license leaves its step uncompleted.
            Assert.Equal(0, job.CompletedStepCount);
        }
        finally
        {
            File.Delete(file);
        }
    }
}
