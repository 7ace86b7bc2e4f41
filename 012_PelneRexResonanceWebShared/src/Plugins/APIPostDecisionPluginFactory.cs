/*
 * Reads the "ServiceURL" and "ParamList" settings once in Initialize, then copies them into each
 * plugin that GetPlugin creates. Initialize must run first, or plugins get null settings.
 */
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Shared.Configuration.Core;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.Plugins;

public class APIPostDecisionPluginFactory : IRealtimePluginFactory
{
    private string _serviceURL { get; set; }
    private List<string> _attributeList { get; set; }

    public APIPostDecisionPluginFactory() { }

    public string Name { get; set; }

    public void Initialize(string name, List<KeyValueConfig> settings)
    {
        Name = name;

        _serviceURL = WebConfigurationHelper.GetKeyValue("ServiceURL", settings, string.Empty);
        // The same list instance is handed to every plugin this factory creates.
        _attributeList = WebConfigurationHelper.GetKeyValueCollection("ParamList", settings, new List<string>());
    }

    public IRealtimePlugin GetPlugin()
    {
        return new APIPostDecisionPlugin()
        {
            FactoryName = Name,
            ServiceURL = _serviceURL,
            AttributeList = _attributeList
        };
    }
}
