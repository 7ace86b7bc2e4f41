/*
 * Tests ExponentialBackoffRetryManager and the decorrelated-jitter delay series. The retry tests
 * count calls to show the rules. HandleRetryEventHandler decides, per error, whether another
 * attempt may run. Without that handler there is no retry, and a success ends the loop. The final
 * test checks the delay series from RetryBackOffStrategy: its length, that one seed gives a
 * repeatable series, the fastFirst option, and how it rejects negative input.
 */
using PelneRex.Plugins.Extensions;
using PelneRex.Plugins.Helpers.ExponentialBackoffRetryHelper;
using PelneRex.Shared.Exceptions;
using Xunit;

namespace PelneRex.Tests.Plugins;

public class RetryTests
{
    /// <summary>
    /// The smallest parameter and result types the manager's callback signatures accept.
    /// </summary>
    private sealed class Param : IExecutionMethodParam
    {
        public string Tag { get; set; } = string.Empty;
    }

    private sealed class Answer : IExecutionMethodResult
    {
        public string Result { get; set; } = string.Empty;
    }

    [Fact]
    public async Task Retry_manager_retries_while_the_handler_allows_it_then_gives_up_with_the_last_error()
    {
        // Allows 3 retries after the first call, so at most 4 calls with a 20 ms base delay.
        var manager = ExponentialBackoffRetryManager<CustomRetryResult>.Create(3, TimeSpan.FromMilliseconds(20));
        // Retry is allowed only when the attempt produced an error.
        manager.HandleRetryEventHandler += (_, e) => e.CanRetry = e.Error != null;
        var attempts = new List<int>();
        // RetryEventHandler fires before each retry, and its attempt numbers are counted from
        // zero: 0, 1, 2 for three retries.
        manager.RetryEventHandler += (_, e) => attempts.Add(e.Attempt);
        var calls = 0;
        Func<IExecutionMethodParam, IExecutionMethodResult> callback = _ => throw new InvalidOperationException("call " + ++calls);

        var result = await manager.ExecuteAsync(callback, new Param());

        Assert.Equal(4, calls);
        Assert.Equal(new[] { 0, 1, 2 }, attempts);
        // After the retries run out, the result carries the error of the last call, "call 4",
        // instead of throwing.
        Assert.Equal("call 4", result.Error.Message);
    }

    [Fact]
    public async Task Retry_manager_runs_once_without_a_handler_and_stops_after_a_success()
    {
        // No HandleRetryEventHandler is attached here, so CanRetry is never set and a failure is
        // not retried.
        var once = ExponentialBackoffRetryManager<CustomRetryResult>.Create(3, TimeSpan.FromMilliseconds(20));
        var calls = 0;
        Func<IExecutionMethodParam, IExecutionMethodResult> failing = _ => throw new InvalidOperationException("call " + ++calls);
        var failed = await once.ExecuteAsync(failing, new Param());
        Assert.Equal(1, calls);
        // The failure comes back on the result's Error rather than being thrown to the caller.
        Assert.NotNull(failed.Error);

        var retried = ExponentialBackoffRetryManager<CustomRetryResult>.Create(3, TimeSpan.FromMilliseconds(20));
        retried.HandleRetryEventHandler += (_, e) => e.CanRetry = e.Error != null;
        var asyncCalls = 0;
        // The async overload: the first call throws TimeoutException, and the second returns a
        // result.
        Func<IExecutionMethodParam, Task<IExecutionMethodResult>> flaky = async _ =>
        {
            await Task.Yield();
            if (++asyncCalls == 1) throw new TimeoutException();
            return new Answer { Result = "ok" };
        };
        var succeeded = await retried.ExecuteAsync(flaky, new Param());
        // Exactly two calls, because the success on the second call ends the loop even though
        // retries remain.
        Assert.Equal(2, asyncCalls);
        Assert.Null(succeeded.Error);
        Assert.Equal("ok", ((IExecutionMethodResult)succeeded.Result).Result);
    }

    [Fact]
    public void Back_off_series_has_one_delay_a_retry_and_rejects_negative_input()
    {
        // Each series holds one delay for each retry; the same seed gives the same delays, and
        // fastFirst makes the first delay zero.
        var first = RetryBackOffStrategy.DecorrelatedJitterBackOff(TimeSpan.FromSeconds(1), 3, seed: 7).ToList();
        var again = RetryBackOffStrategy.DecorrelatedJitterBackOff(TimeSpan.FromSeconds(1), 3, seed: 7).ToList();
        var fast = RetryBackOffStrategy.DecorrelatedJitterBackOff(TimeSpan.FromSeconds(1), 3, seed: 7, fastFirst: true).ToList();

        Assert.Equal(3, first.Count);
        Assert.Equal(first, again);
        Assert.Equal(3, fast.Count);
        Assert.Equal(TimeSpan.Zero, fast[0]);
        // Zero retries produce an empty series, while a negative base delay or a negative retry
        // count throws PelneRexException.
        Assert.Empty(RetryBackOffStrategy.DecorrelatedJitterBackOff(TimeSpan.FromSeconds(1), 0));
        Assert.Throws<PelneRexException>(() => RetryBackOffStrategy.DecorrelatedJitterBackOff(TimeSpan.FromSeconds(-1), 3));
        Assert.Throws<PelneRexException>(() => RetryBackOffStrategy.DecorrelatedJitterBackOff(TimeSpan.FromSeconds(1), -1));
    }
}
