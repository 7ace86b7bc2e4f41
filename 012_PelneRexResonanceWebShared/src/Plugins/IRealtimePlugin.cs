namespace PelneRex.Resonance.Web.Shared.Plugins
{
    /// <summary>
    /// The common type of the plugins that an IRealtimePluginFactory hands out; each kind of
    /// plugin (event, pre-decision, decision content, form processing, ...) adds its own calls.
    /// </summary>
    public interface IRealtimePlugin
    {
    }
}
