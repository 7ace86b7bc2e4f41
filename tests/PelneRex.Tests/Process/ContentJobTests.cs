using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Tests.Plugins;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Process;

public sealed class ContentJobTests
{
    [Fact]
    public void Test_content_links_job_sorts_each_link_by_its_response_and_sums_them_up_in_its_status()
    {
        using var tenant = new TestTenant();
        using var site = new LoopbackServer(r => r.PathAndQuery == "/ok" ? (200, "fine") : (404, "gone"));
        var definition = new TestContentLinksDefinition { Links = { new EmbeddedLink(site.Url + "ok"), new EmbeddedLink(site.Url + "old"), new EmbeddedLink("mailto:jane@example.com") } };

        var (jobID, results) = WebPublishingJobTests.Run(tenant.Connections, definition);

        var links = Assert.IsType<TestContentLinksResults>(results).Links;
        Assert.Equal(new[] { eLinkTestStatus.LinkActive, eLinkTestStatus.RedirectedOrMissingPage, eLinkTestStatus.InvalidURL }, links.Select(l => l.LinkStatus));
        using var jobs = new ClientJobsDataContext(tenant.Connections.OperationDatabase);
        Assert.Equal("3 links tested. 1 verified successfully, 1 invalid link and 1 redirected or page not found.", jobs.GetJobSummary(jobID).LastStatusMessage);
    }
}
