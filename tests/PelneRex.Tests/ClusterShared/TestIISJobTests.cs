/*
 * Runs TestIISJob with one PerformIISTest step and default ConfigurationParameters, and asserts
 * only that the step is counted and completed, whatever the test itself finds.
 */
using System.Xml.Linq;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.ClusterJobs.WebServices;
using Xunit;

namespace PelneRex.Tests.ClusterShared;

public class TestIISJobTests
{
    [Fact]
    public void IIS_test_counts_as_a_completed_step()
    {
        var job = new TestIISJob
        {
            Name = "IIS",
            ConfigurationParameters = new ConfigurationParameters(),
            RootConfigurationElement = XElement.Parse("<Job><PerformIISTest/></Job>")
        };

        job.Execute();

        Assert.Equal(1, job.TotalStepCount);
        Assert.Equal(job.TotalStepCount, job.CompletedStepCount);
    }
}
