/*
 * Declares contracts for work to be retried. A callback, sync or async, takes a tagged parameter
 * and returns a string result. A retry outcome pairs that result with any captured exception.
 */
using Polly;
using Polly.Retry;
using System;
using System.Threading.Tasks;

namespace PelneRex.Plugins.Helpers.ExponentialBackoffRetryHelper;

public interface IExecutionMethodResult
{
    string Result { get; set; }
}

public interface ICustomRetryResult
{
    IExecutionMethodResult Result { get; set; }

    Exception Error { get; set; }
}
public interface IExecutionMethodParam
{
    string Tag { get; set; }
}

public interface IRetryExecutionArgs
{
    Func<IExecutionMethodParam, IExecutionMethodResult> CallbackMethod { get; }

    Func<IExecutionMethodParam, Task<IExecutionMethodResult>> CallbackMethodAsync { get; }

    IExecutionMethodParam CallbackMethodArgs { get; }
}
