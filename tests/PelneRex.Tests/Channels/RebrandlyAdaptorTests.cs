/*
 * Checks that a Rebrandly adaptor marked as edited, with neither a workspace nor a domain chosen,
 * lists a validation issue for each missing selection.
 */
using PelneRex.Resonance.WebAdapters.Rebrandly;
using PelneRex.Shared.Serialization;
using Xunit;

namespace PelneRex.Tests.Channels;

public class RebrandlyAdaptorTests
{
    [Fact]
    public void Edited_adaptor_without_a_workspace_and_domain_reports_both()
    {
        var adaptor = new RebrandlyAdaptor { PersistanceState = ePersistanceState.Edited };

        Assert.Contains("No selected workspace.", adaptor.ValidationIssues);
        Assert.Contains("No selected domain.", adaptor.ValidationIssues);
    }
}
