/*
 * Holds the raw URL that the branded link cache uses as its key.
 */
namespace PelneRex.Plugins.Caching;

public class BrandedLinkArgs : IBrandedLinkArgs
{
    public string RawUrl { get; set; }
}
