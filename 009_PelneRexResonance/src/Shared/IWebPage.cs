namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// A landing page as publishing sees it: the site and folder it is published to and the file
    /// name it is published under.
    /// </summary>
    public interface IWebPage
    {
        WebPublishSiteMap WebPublishSiteMap { get; }

        WebPublishFolder PublishFolder { get; }

        string LandingPageName { get; }
    }
}
