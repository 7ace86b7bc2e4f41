/*
 * Runs ValidateClientLicenseJob against an empty Pulse test database with a fresh client ID. The
 * job is expected to refuse the client because nothing there allows another one, while still
 * counting its step as completed.
 */
using Npgsql;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.ClusterJobs.StartUp;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.ClusterShared;

public class ValidateClientLicenseJobTests
{
    [Fact]
    public void Licence_job_refuses_a_new_tenant_when_the_cluster_holds_no_licence()
    {
        using var pulse = new TestDatabase("Pulse");
        // The TestDatabase string carries a provider prefix that is cut off before Npgsql parses
        // it.
        var server = new NpgsqlConnectionStringBuilder(pulse.ConnectionString["PostgreSQL:".Length..]);
        // PulseDatabaseNameOverride points the job at the test database's generated name, since
        // the operational connection gives only server and credentials.
        var job = new ValidateClientLicenseJob
        {
            Name = "Licence",
            PulseDatabaseNameOverride = pulse.Name,
            ConfigurationParameters = new ConfigurationParameters
            {
                CoreDatabaseType = OpDatabaseType.PostgreSQL,
                ClientID = Guid.NewGuid(),
                OperationalDatabase =
                {
                    ConnectionParameters = { Server = server.Host, Port = server.Port, IsUsingCredentials = true, Username = server.Username, Password = server.Password }
                }
            }
        };

        job.Execute();

        Assert.True(job.HasErrors);
        Assert.Equal($"Unable to add the client '{job.ConfigurationParameters.ClientID}' as the system has already reached the maximum number of clients permitted under the license", job.LastErrorMessage);
        Assert.Equal(1, job.CompletedStepCount);
    }
}
