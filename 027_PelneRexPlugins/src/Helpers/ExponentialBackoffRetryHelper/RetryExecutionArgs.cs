namespace PelneRex.Plugins.Helpers.ExponentialBackoffRetryHelper;

using System;
using System.Threading.Tasks;

/// <summary>
/// Bundles a callback and its argument so the pipeline can call a static method without capturing
/// them in a closure.
/// </summary>
public class RetryExecutionArgs : IRetryExecutionArgs
{
    private RetryExecutionArgs(Func<IExecutionMethodParam, IExecutionMethodResult> callbackMethod, 
        Func<IExecutionMethodParam, Task<IExecutionMethodResult>> callbackMethodAsync, IExecutionMethodParam callbackMethodArgs)
    {
        CallbackMethod = callbackMethod;
        CallbackMethodAsync = callbackMethodAsync;
        CallbackMethodArgs = callbackMethodArgs;
    }

    public Func<IExecutionMethodParam, IExecutionMethodResult> CallbackMethod { get; }
    public Func<IExecutionMethodParam, Task<IExecutionMethodResult>> CallbackMethodAsync { get; }
    public IExecutionMethodParam CallbackMethodArgs { get; }

    /* These are general Retry execution instances that bundle information that's being
     * used while executing Re-try attempts. */

    /// <summary>
    /// Creates a new Retry execution argument instance based on a method callback return result.
    /// </summary>
    /// <param name="callbackMethod">The method callback to be executed and re-executed on failure.</param>
    /// <param name="callbackMethodArgs">The parameters used inside in the callback method.</param>
    /// <returns>A new Retry execution arguments instance.</returns>
    public static RetryExecutionArgs Create(Func<IExecutionMethodParam, IExecutionMethodResult> callbackMethod, 
        IExecutionMethodParam callbackMethodArgs)
    {
        // The async slot stays null; only DoExecute reads CallbackMethod, so this instance must go
        // to the synchronous path.
        return new RetryExecutionArgs(callbackMethod, null, callbackMethodArgs);
    }

    /// <summary>
    /// Creates a new Retry execution argument instance based on an asynchronous method callback.
    /// </summary>
    /// <param name="callbackMethodAsync">The asynchronous method callback to be executed and re-executed on failure.</param>
    /// <param name="callbackMethodArgs">The parameters used inside in the callback method.</param>
    /// <returns>A new Retry execution arguments instance.</returns>
    public static RetryExecutionArgs Create(Func<IExecutionMethodParam, Task<IExecutionMethodResult>> callbackMethodAsync, 
        IExecutionMethodParam callbackMethodArgs)
    {
        // The synchronous slot stays null; only DoExecuteAsync reads CallbackMethodAsync, so this
        // instance must go to the asynchronous path.
        return new RetryExecutionArgs(null, callbackMethodAsync, callbackMethodArgs);
    }
}
