/*
 * Tests the realtime caching layer with an in-memory IWebCache stub and a settable memory-cache
 * clock. Decisions expire from memory a fixed lifetime after they are loaded, while visitor
 * profiles stay as long as each read comes within the lifetime. Further tests cover a cache
 * plug-in whose first start fails and is retried on the next initialization, deletion of a visitor
 * from both the main and history caches, and a failed write to the main cache leaving the
 * visitor's history object in place. The caches the services use are static fields, so each test
 * assigns a fresh MemoryCache before use.
 */
using System.Xml.Linq;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Internal;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Shared.Configuration.Core;
using Xunit;

namespace PelneRex.Tests.Web;

// The realtime memory caches take their lifetimes from the AppSettings (seconds) and their time from the
// MemoryCache's clock, so the test moves that clock instead of waiting.
public class RealtimeCacheTests
{
    /// <summary>
    /// The setter lets tests advance time by any amount instantly.
    /// </summary>
    private sealed class TestClock : ISystemClock
    {
        public DateTimeOffset UtcNow { get; set; } = DateTimeOffset.UtcNow;
    }

    // The shared web cache the decision service falls back to (a plug-in the host loads by name).
    private class WebCache : IWebCache
    {
        /// <summary>
        /// Public so tests can seed entries and inspect what the services wrote or removed.
        /// </summary>
        public Dictionary<string, string> Values { get; } = new();
        public Task InitializeAsync(List<KeyValueConfig> settings) => Task.CompletedTask;
        /// <summary>
        /// The duration is ignored, so stub entries never expire on their own.
        /// </summary>
        public Task PutAsync(string key, string value, int duration) { Values[key] = value; return Task.CompletedTask; }
        /// <summary>
        /// A missing key yields null.
        /// </summary>
        public Task<string> GetAsync(string key) => Task.FromResult(Values.GetValueOrDefault(key)!);
        public bool SupportsMGET => false;
        /// <summary>
        /// SupportsMGET is false, so callers are not expected to use MGet; the counter members
        /// below also throw.
        /// </summary>
        public Task<Dictionary<string, string>> MGetAsync(List<string> keys) => throw new NotSupportedException();
        public Task<long> GetIncrementAsync(string key) => throw new NotSupportedException();
        public Task<long> InitializeIncrementAsync(string key, long value, int duration) => throw new NotSupportedException();
        public Task<long> IncrementAsync(string key, int increment, int duration) => throw new NotSupportedException();
        public Task DeleteAsync(string key) { Values.Remove(key); return Task.CompletedTask; }
        public Task<string> GetStatusStatsAsync() => Task.FromResult("");
    }

    [Fact]
    public async Task Decision_is_served_from_memory_until_its_lifetime_has_passed()
    {
        // Read from configuration so the test follows whatever lifetime is set.
        var lifetime = TimeSpan.FromSeconds(WebConfigurationHelper.Configuration.AppSettings.DecisionCacheDuration);
        var clock = new TestClock();
        // Cache is static, so replacing it gives this test an empty cache driven by its own clock.
        DecisionService.Cache = new MemoryCache(new MemoryCacheOptions { Clock = clock });
        // ??= keeps any configured address and only fills in a placeholder when none is set.
        WebConfigurationHelper.Configuration.AppSettings.RealtimeAgentAddress ??= "http://agent"; // never called: the web cache holds the decision
        var webCache = new WebCache();
        // The first request below asks for "D1" yet gets this "d1" entry, and the later "d1"
        // requests are served by the memory entry that request made.
        webCache.Values["d1"] = "<Decision v='1'/>";
        var service = new DecisionService(Guid.NewGuid(), new CacheAccess { CacheSettings = new CacheSettings { WebCache = webCache } });

        Assert.Equal("1", (string)(await service.GetDecisionAsync("D1"))!.Attribute("v")!);
        // Changing the stored value reveals whether a later read came from memory or from the web
        // cache.
        webCache.Values["d1"] = "<Decision v='2'/>";

        // One second short of the lifetime, the memory entry still answers.
        clock.UtcNow += lifetime - TimeSpan.FromSeconds(1);
        Assert.Equal("1", (string)(await service.GetDecisionAsync("d1"))!.Attribute("v")!);

        // Now one second past the lifetime since loading, the entry has expired and the new value
        // is fetched.
        clock.UtcNow += TimeSpan.FromSeconds(2);
        Assert.Equal("2", (string)(await service.GetDecisionAsync("d1"))!.Attribute("v")!);
    }

    // A cache service that cannot be reached when the host first starts the plug-in.
    private sealed class CacheThatFailsToStartOnce : WebCache, IWebCache
    {
        /// <summary>
        /// Static because the helper creates the instance by reflection; the count also survives
        /// across instances.
        /// </summary>
        public static int Starts;
        /// <summary>
        /// Re-implementing IWebCache explicitly makes calls through the interface reach this method
        /// instead of the base class's InitializeAsync; the first call throws and every later one
        /// succeeds.
        /// </summary>
        Task IWebCache.InitializeAsync(List<KeyValueConfig> settings) => ++Starts == 1 ? throw new InvalidOperationException("not reachable") : Task.CompletedTask;
    }

    [Fact]
    public async Task Web_cache_that_failed_to_start_is_not_used_and_is_started_again_on_the_next_initialization()
    {
        // The plug-in is found by assembly name and full class name.
        var settings = new CacheSettings { Name = "meta", Assembly = typeof(RealtimeCacheTests).Assembly.GetName().Name, Class = typeof(CacheThatFailsToStartOnce).FullName };
        var helper = new CacheHelper { MetaCache = new CacheAccess { CacheSettings = settings } };

        await helper.InitializeAsync();
        // After the failed start no cache instance is attached.
        Assert.Null(settings.WebCache);
        await helper.InitializeAsync();
        // The second initialization starts the plug-in again (Starts becomes 2), which now
        // succeeds and is attached.
        Assert.IsType<CacheThatFailsToStartOnce>(settings.WebCache);
    }

    [Fact]
    public async Task Visitor_profile_stays_in_memory_while_it_is_read_within_its_lifetime()
    {
        var lifetime = TimeSpan.FromSeconds(WebConfigurationHelper.Configuration.AppSettings.WebVisitorCacheDuration);
        var clock = new TestClock();
        WebVisitorService.Cache = new MemoryCache(new MemoryCacheOptions { Clock = clock });
        var service = new WebVisitorService();
        var visitor = new WebVisitor();
        service.SetWebVisitor(visitor, "v1");

        // The two waits add up to nearly twice the lifetime, so the profile only survives because
        // each read restarts its lifetime.
        clock.UtcNow += lifetime - TimeSpan.FromSeconds(1);
        Assert.Same(visitor, await service.GetWebVisitorAsync(new CacheHelper(), "v1"));
        clock.UtcNow += lifetime - TimeSpan.FromSeconds(1);
        Assert.Same(visitor, await service.GetWebVisitorAsync(new CacheHelper(), "v1"));

        // Unread for longer than its lifetime: the profile is looked up in the web cache again (none here).
        clock.UtcNow += lifetime + TimeSpan.FromSeconds(1);
        // A fresh CacheHelper has no web cache configured, so the lookup fails with
        // InteractionException.
        await Assert.ThrowsAsync<InteractionException>(() => service.GetWebVisitorAsync(new CacheHelper(), "v1"));
    }

    [Fact]
    public async Task Deleting_a_visitor_removes_the_history_kept_in_the_separate_history_cache()
    {
        var main = new WebCache();
        var history = new WebCache();
        main.Values["v1"] = "{}";
        // The history is kept under the visitor key with an "_h" suffix.
        history.Values["v1_h"] = "{}";
        WebVisitorService.Cache = new MemoryCache(new MemoryCacheOptions());
        var service = new WebCacheService(new CacheHelper
        {
            DefaultCache = new CacheAccess { CacheSettings = new CacheSettings { WebCache = main } },
            HistoryCache = new CacheAccess { CacheSettings = new CacheSettings { WebCache = history } },
        });

        await service.DeleteWebVisitorAsync("v1");

        // Both the main entry and the history entry must be gone.
        Assert.Empty(main.Values);
        Assert.Empty(history.Values);
    }

    // A main cache that keeps visitors field by field and cannot be written to.
    private sealed class VisitorCacheThatRefusesWrites : WebCache, IWebCacheVisitor
    {
        public Task<VisitorCacheObject?> GetVisitorAsync(string key, bool includeProfile, bool includeHistory) => Task.FromResult<VisitorCacheObject?>(null);
        /// <summary>
        /// Any attempt to store the visitor fails.
        /// </summary>
        public Task PutVisitorAsync(string key, VisitorCacheObject visitorDetails, bool includeProfile, bool includeHistory, int duration) => throw new InvalidOperationException("not reachable");
        public Task DeleteVisitorAsync(string key) => Task.CompletedTask;
    }

    [Fact]
    public async Task Visitor_keeps_its_history_when_the_main_cache_cannot_be_written()
    {
        var visitor = new WebVisitor();
        // Keeps the original history object to compare by reference afterwards.
        var history = visitor.History;

        // The first access refuses writes; the second is a plain dictionary stub. The test fails
        // if the write error escapes this call.
        await VisitorCachePersister.SetWebVisitorAsync(
            new CacheAccess { CacheSettings = new CacheSettings { WebCache = new VisitorCacheThatRefusesWrites() }, Profile = new ProfileSettings() },
            new CacheAccess { CacheSettings = new CacheSettings { WebCache = new WebCache() }, Profile = new ProfileSettings() },
            null!, "v1", visitor, "d1", false, false, false);

        // The failed write must neither replace nor drop the visitor's history object.
        Assert.Same(history, visitor.History);
    }
}
