namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// The state of the client's connection to the server.
    /// </summary>
    public enum ConnectionStatus
    {
        Connected,
        ConnectionLost,
        Disconnected
    }
}
