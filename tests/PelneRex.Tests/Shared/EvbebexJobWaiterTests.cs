/*
 * Unit tests for EvbebexJobWaiter.WaitForProjectIdle. The status reader, logger, clock and sleep
 * are all passed in, so polling, warnings and the deadline run instantly with no real waiting.
 */
using System.Diagnostics;
using Newtonsoft.Json;
using PelneRex.Shared.DMOAPI;
using PelneRex.Shared.DMOAPI.ResponseModels;
using PelneRex.Shared.Exceptions;
using Xunit;

namespace PelneRex.Tests.Shared;

public class EvbebexJobWaiterTests
{
    [Fact]
    public void Wait_returns_the_first_idle_status_read_from_the_api_json()
    {
        // Three replies are queued; only the third is idle and carries a name.
        var replies = new Queue<string>(new[] { "{\"state\":\"running\"}", "{\"state\":\"waiting\"}", "{\"name\":\"p1\",\"state\":\"idle\"}" });

        // The no-op sleep and the generous timeout keep the deadline from being reached.
        var status = EvbebexJobWaiter.WaitForProjectIdle(
            () => JsonConvert.DeserializeObject<ProjectStatus>(replies.Dequeue())!,
            TimeSpan.FromMinutes(30), TimeSpan.FromSeconds(5), "job", (_, _) => { }, sleep: _ => { });

        Assert.Equal("p1", status.Name);
        // An empty queue proves the waiter polled exactly three times and stopped at the first
        // idle reply.
        Assert.Empty(replies);
    }

    [Fact]
    public void Wait_warns_at_half_time_then_abandons_the_job_and_throws_past_the_deadline()
    {
        // The fake clock moves only when sleep is called, so elapsed time is the sum of the poll
        // intervals.
        var now = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        var warnings = new List<string>();
        var abandoned = false;

        // With a 10-minute deadline and 1-minute polls, each sleep adds a minute, so the deadline
        // is reached after ten polls that always report running.
        var exception = Assert.Throws<EvbebexJobTimeoutException>(() => EvbebexJobWaiter.WaitForProjectIdle(
            () => new ProjectStatus { State = ProjectState.running },
            TimeSpan.FromMinutes(10), TimeSpan.FromMinutes(1), "job",
            (message, level) => { if (level == TraceEventType.Warning) warnings.Add(message); },
            onDeadlineExceeded: () => { abandoned = true; throw new InvalidOperationException("cannot abandon"); },
            utcNow: () => now,
            sleep: interval => now += interval));

        Assert.True(abandoned);
        Assert.Equal("running", exception.LastState);
        Assert.Equal(TimeSpan.FromMinutes(10), exception.Elapsed);
        // Two warnings are logged, and the first one mentions the half-time mark.
        Assert.Equal(2, warnings.Count);
        Assert.Contains("half", warnings[0]);
    }
}
