using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.Process.Interactions.Channels;

namespace PelneRex.Resonance.Client.InteractionDesigner;

/// <summary>
/// The interaction designer's activity factory, made once the page's session and channels are loaded.
/// The first commit's page only creates it; it holds the session and channels that it was made with.
/// </summary>
public class InteractionActivityFactory
{
    private readonly ClientSession _session;
    private readonly Channels _channels;

    public InteractionActivityFactory(ClientSession session, Channels channels)
    {
        _session = session;
        _channels = channels;
    }
}
