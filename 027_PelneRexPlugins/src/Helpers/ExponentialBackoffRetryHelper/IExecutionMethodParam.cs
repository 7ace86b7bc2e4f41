/*
 * Argument passed to each retried callback, exposing a settable string tag.
 */
namespace PelneRex.Plugins.Helpers.ExponentialBackoffRetryHelper;

public interface IExecutionMethodParam
{
    string Tag { get; set; }
}
