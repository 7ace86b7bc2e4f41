using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.Decisions;
using Xunit;

namespace PelneRex.Tests.Web;

public class ContextSearchTests
{
    [Fact]
    public void First_parent_search_serves_the_nearest_parent_with_assets()
    {
        var banner = Guid.NewGuid();
        var home = new ContextMap
        {
            Name = "home",
            SmartAssets = [new SmartAssetMap { Tag = "banner", PublishID = banner }],
            SubContexts = [new ContextMap { Name = "hero", SubContexts = [new ContextMap { Name = "left" }] }]
        };

        // The slot path as the smart asset request gives it: the full path, then one that goes past the map.
        Assert.Equal([banner], WebCacheAccess.GetContextSearchResults(home, "hero/left", null, "", ContextSearch.FirstParent).Select(r => r.PublishID));
        Assert.Equal([banner], WebCacheAccess.GetContextSearchResults(home, "hero/left/top", null, "", ContextSearch.FirstParent).Select(r => r.PublishID));
    }
}
