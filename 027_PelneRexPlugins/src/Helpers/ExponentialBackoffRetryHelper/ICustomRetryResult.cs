/*
 * Holds one attempt's outcome: the callback's return value or its thrown exception.
 */
namespace PelneRex.Plugins.Helpers.ExponentialBackoffRetryHelper;

using System;

public interface ICustomRetryResult
{
    object Result { get; set; }
    Exception Error { get; set; }
}
