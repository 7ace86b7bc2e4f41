/*
 * Pairs a URL with its short URL as two settable strings.
 */
namespace PelneRex.Resonance.Process.Interactions.WebAnalytics
{
    public class ShortURLResponse
    {
        public string Url { get; set; }
        public string ShortUrl { get; set; }
    }
}
