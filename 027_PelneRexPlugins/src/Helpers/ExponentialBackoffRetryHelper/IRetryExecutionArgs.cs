/*
 * Bundles one callback, sync or async, with its argument; the manager invokes whichever delegate
 * its chosen execute path expects.
 */
namespace PelneRex.Plugins.Helpers.ExponentialBackoffRetryHelper;

using System;
using System.Threading.Tasks;

public interface IRetryExecutionArgs
{
    Func<IExecutionMethodParam, IExecutionMethodResult>? CallbackMethod { get; }
    Func<IExecutionMethodParam, Task<IExecutionMethodResult>>? CallbackMethodAsync { get; }
    IExecutionMethodParam? CallbackMethodArgs { get; }
}
