// The library that holds the parts is a plugin assembly: the installer's plugin upload (PluginUpdateProcessor) stores it
// and records the plugins it holds. It is also the plugin host, which is loaded first.
[assembly: PelneRex.Shared.Plugins.ResonancePluginAssembly(Order = 0)]
