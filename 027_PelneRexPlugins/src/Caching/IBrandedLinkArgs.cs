/*
 * Contract for link arguments whose RawUrl serves as the branded link cache key.
 */
namespace PelneRex.Plugins.Caching;

public interface IBrandedLinkArgs
{
    string RawUrl { get; set; }
}
