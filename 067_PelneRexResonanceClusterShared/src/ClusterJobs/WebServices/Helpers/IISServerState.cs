namespace PelneRex.Resonance.ClusterShared.ClusterJobs.WebServices.Helpers
{
    /// <summary>
    /// The state of an IIS site, as IIISCommands.GetSiteStatus reports it.
    /// </summary>
    public enum IISServerState
    {
        Unknown,
        Starting,
        Started,
        Stopping,
        Stopped,
    }
}
