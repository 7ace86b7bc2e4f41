/*
 * Return type of retried callbacks, exposing a single settable string result.
 */
namespace PelneRex.Plugins.Helpers.ExponentialBackoffRetryHelper;

public interface IExecutionMethodResult
{
    string Result { get; set; }
}
