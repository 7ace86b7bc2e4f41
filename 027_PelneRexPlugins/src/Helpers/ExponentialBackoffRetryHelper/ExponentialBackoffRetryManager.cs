namespace PelneRex.Plugins.Helpers.ExponentialBackoffRetryHelper;

using Polly;
using Polly.Retry;
using System;
using System.Threading.Tasks;
using System.Threading;

/// <summary>
/// Wraps a Polly retry pipeline around a callback. The callback never throws into the pipeline:
/// each attempt returns a fresh T carrying Result or Error, and subscribers decide through
/// HandleRetryEventHandler whether that T is retried.
/// </summary>
public sealed class ExponentialBackoffRetryManager<T> where T : ICustomRetryResult, new()
{
    /// <summary>
    /// With no subscriber CanRetry stays false, so nothing is ever retried and the first result is
    /// returned as is.
    /// </summary>
    public event EventHandler<HandleRetryEventArgs> HandleRetryEventHandler;

    public event EventHandler<RetryEventArgs<T>> RetryEventHandler;

    private ExponentialBackoffRetryManager(int retryAttempts, TimeSpan maxDelay, ResiliencePipeline<T> pipeline)
    {
        RetryAttempts = retryAttempts;
        Pipeline = pipeline;
        MaxDelay = maxDelay;
    }

    /// <summary>
    /// A Retry pipeline that executes the provided callbacks.
    /// </summary>
    private ResiliencePipeline<T> Pipeline { get; set; }

    /// <summary>
    /// Will be called when a custom result was returned with an error
    /// </summary>
    /// <param name="e">The event arguments raised. Returning TRUE from the CanRetry propety causes a retry attempt.</param>
    private void OnHandleRetry(HandleRetryEventArgs e) => HandleRetryEventHandler?.Invoke(this, e);

    /// <summary>
    /// Triggered when retry occurred.
    /// </summary>
    /// <param name="e">Event args containing the information of the current attempt.</param>
    private void OnRetry(RetryEventArgs<T> e) => RetryEventHandler?.Invoke(this, e);

    /// <summary>
    /// Gets the defined Re-Try attempts.
    /// </summary>
    public int RetryAttempts { get; }

    /// <summary>
    /// Gets the defined maximum time delay between re-try attempts.
    /// </summary>
    public TimeSpan MaxDelay { get; }

    /// <summary>
    /// Creates a new Exponential Backoff Retry Manager generic class instance instance.
    /// </summary>
    /// <param name="retryAttempts">The amount of Re-try attempts expected.</param>
    /// <param name="maxDelayInMinutes">The maximum delay between one or more failed attempts.
    /// The default value for this parameter is 15 minutes</param>
    /// <returns>A new Exponential Backoff Retry Manager generic class instance.</returns>
    public static ExponentialBackoffRetryManager<T> Create(int retryAttempts, int maxDelayInMinutes = 15) => 
        Create(retryAttempts, TimeSpan.FromMinutes(maxDelayInMinutes));

    /// <summary>
    /// Creates a new Exponential Backoff Retry Manager generic class instance instance.
    /// </summary>
    /// <param name="retryAttempts">The amount of Re-try attempts expected.</param>
    /// <param name="maxDelay">The maximum delay between one or more failed attempts.</param>
    /// <returns>A new Exponential Backoff Retry Manager generic class instance.</returns>
    public static ExponentialBackoffRetryManager<T> Create(int retryAttempts, TimeSpan maxDelay)
    {
        // The empty pipeline is only a placeholder; Initialize replaces it before the manager is
        // handed out.
        var manager = new ExponentialBackoffRetryManager<T>(retryAttempts, maxDelay, ResiliencePipeline<T>.Empty);
        manager.Initialize();

        return manager;
    }

    /// <summary>
    /// Initializes the Exponential Backoff Retry manager instance.
    /// </summary>
    private void Initialize()
    {
        // Exponential back-off with jitter is capped at MaxDelay; MaxRetryAttempts counts retries
        // after the first call, so 3 allows up to 4 calls in total.
        var defaultMaximumDelay = MaxDelay;

        #region Exponential Backoff Pipeline

        // Configure the Retry options
        var retryOptions = new RetryStrategyOptions<T>
        {
            ShouldHandle = new PredicateBuilder<T>().HandleResult(HandleCustomRetryOptions),
            BackoffType = DelayBackoffType.Exponential,
            MaxDelay = defaultMaximumDelay,
            UseJitter = true,
            MaxRetryAttempts = RetryAttempts,
            OnRetry = args =>
            {
                // Error is left unset here; the failure, if any, travels inside Outcome's result.
                var eventArgs = new RetryEventArgs<T>(args.AttemptNumber, args.RetryDelay, args.Duration, args.Outcome);
                OnRetry(eventArgs); 
                // default of ValueTask is an already completed task, so the retry continues
                // without waiting.
                return default;
            },
        };

        var builder = new ResiliencePipelineBuilder<T>().AddRetry(retryOptions);
        Pipeline = builder.Build();

        #endregion
    }

    /// <summary>
    /// Handles the retry actions through event handling delegation.
    /// </summary>
    /// <param name="options">The result of the custom method callback made.</param>
    /// <returns></returns>
    private bool HandleCustomRetryOptions(T options)
    {
        // Called for every result, including successful ones whose Error is null, so handlers must
        // return false for those or the call is repeated.
        var eventArgs = new HandleRetryEventArgs(options.Error);
        OnHandleRetry(eventArgs); // Call through the observer pattern to check if the callback method can re-try

        return eventArgs.CanRetry;
    }

    /// <summary>
    /// Executes a custom method callback and returns a Re-Try result.
    /// </summary>
    /// <param name="args">Parameters contained to help Re-Execute a failed method.</param>
    /// <param name="cancellationToken">The cancellation token contained to help Re-Execute a failed method.</param>
    /// <returns>A custom Re-Try result as awaitable ValueTask. See also: <see cref="ICustomRetryResult"/>.</returns>
    private static ValueTask<T> DoExecute(IRetryExecutionArgs args, CancellationToken cancellationToken)
    {
        // A new T per attempt, so a retried call never sees state left over from an earlier
        // attempt.
        var methodResult = new T();

        try
        {
            // Exceptions are captured into Error instead of propagating, which is what lets
            // ShouldHandle inspect them as results.
            methodResult.Result = args.CallbackMethod.Invoke(args.CallbackMethodArgs);
        }
        catch (Exception ex)
        {
            methodResult.Error = ex;
        }

        return new ValueTask<T>(methodResult);
    }

    /// <summary>
    /// Executes an asynchronous custom method callback and returns a Re-Try result.
    /// </summary>
    /// <param name="args">Parameters contained to help Re-Execute a failed method.</param>
    /// <param name="cancellationToken">The cancellation token contained to help Re-Execute a failed method.</param>
    /// <returns>A custom Re-Try result as awaitable ValueTask.</returns>
    private static async ValueTask<T> DoExecuteAsync(IRetryExecutionArgs args, CancellationToken cancellationToken)
    {
        var methodResult = new T();

        try
        {
            // Also catches faults of the awaited task, not only synchronous throws from the
            // delegate.
            var result = await args.CallbackMethodAsync.Invoke(args.CallbackMethodArgs);

            methodResult.Result = result;
        }
        catch (Exception ex)
        {
            methodResult.Error = ex;
        }

        return methodResult;
    }

    /// <summary>
    /// Executes a generic callback method.
    /// </summary>
    /// <param name="callbackMethod">A callback method to receive a parameter with environment methods to be used inside the callback method.</param>
    /// <param name="args">Additional environment parameters.</param>
    /// <returns>A generic awaitable task.</returns>
    public async Task<T> ExecuteAsync(Func<IExecutionMethodParam, IExecutionMethodResult> callbackMethod, 
        IExecutionMethodParam args)
    {
        // CancellationToken.None means the only stop is the retry limit or a handler returning
        // false.
        return await ExecuteAsync(callbackMethod, args, CancellationToken.None);
    }

    /// <summary>
    /// Executes a generic method with the given cancellation token.
    /// </summary>
    /// <param name="callbackMethod">A callback method to receive a parameter with environment methods to be used inside the callback method.</param>
    /// <param name="args">Additional environment parameters.</param>
    /// <param name="cancellationToken">A cancellation token to stop the execution of the callback.</param>
    /// <returns>A generic awaitable task.</returns>
    public async Task<T> ExecuteAsync(Func<IExecutionMethodParam, IExecutionMethodResult> callbackMethod, 
        IExecutionMethodParam args, CancellationToken cancellationToken)
    {
        var pipelineArgs = RetryExecutionArgs.Create(callbackMethod, args);
        // Cancellation only stops the waits between attempts; DoExecute ignores the token, so a
        // running callback is not interrupted.
        var pipelineResult = await Pipeline.ExecuteAsync(DoExecute, pipelineArgs, cancellationToken);

        return pipelineResult;
    }

    /// <summary>
    /// Executes an asynchronous callback method.
    /// </summary>
    /// <param name="callbackMethodAsync">A callback method to receive a parameter with environment methods to be used inside the callback method.</param>
    /// <param name="args">Additional environment parameters.</param>
    /// <returns>A generic awaitable task.</returns>
    public async Task<T> ExecuteAsync(Func<IExecutionMethodParam, Task<IExecutionMethodResult>> callbackMethodAsync, 
        IExecutionMethodParam args)
    {
        var pipelineArgs = RetryExecutionArgs.Create(callbackMethodAsync, args);
        // No cancellation token is passed, so waits between these attempts cannot be cancelled.
        var pipelineResult = await Pipeline.ExecuteAsync(DoExecuteAsync, pipelineArgs);

        return pipelineResult;
    }
}
