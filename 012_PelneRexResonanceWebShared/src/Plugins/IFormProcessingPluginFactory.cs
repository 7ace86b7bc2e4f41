namespace PelneRex.Resonance.Web.Shared.Plugins
{
    /// <summary>
    /// A plugin factory whose plugins (IFormProcessingPlugin) process submitted web forms;
    /// RealtimePluginAccess.GetFormProcessingPlugins picks these out of the configured factories.
    /// </summary>
    public interface IFormProcessingPluginFactory : IRealtimePluginFactory
    {
    }
}
