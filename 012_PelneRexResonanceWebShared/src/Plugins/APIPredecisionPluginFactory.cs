/*
 * Reads this plugin's settings once in Initialize, then copies them into each new
 * APIPredecisionPlugin that GetPlugin creates. Initialize must run first. If it does not, strings
 * stay null, the flags are false and the expiry is 0. An expiry of 0 means no elapsed time is ever
 * below it, so a cached result always counts as expired.
 */
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Shared.Configuration.Core;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.Plugins;

public class APIPredecisionPluginFactory : FilterableRealtimePluginFactoryBase
{
    private string _serviceURL { get; set; }
    private string _resultRTParam { get; set; }
    private string _iDParam { get; set; }
    private List<string> _attributeList { get; set; }

    private bool _useCachedResult { get; set; }
    private int _cacheExpirySecs { get; set; }
    public bool _persistResultsSeperately { get; set; }

    public APIPredecisionPluginFactory() { }

    public override IRealtimePlugin GetPlugin()
    {
        return new APIPredecisionPlugin()
        {
            FactoryName = Name,
            ServiceURL = _serviceURL,
            UseCachedResult = _useCachedResult,
            CacheExpirySecs = _cacheExpirySecs,
            ResultParameter = _resultRTParam,
            IDParameter = _iDParam,
            AttributeList = _attributeList,
            PersistResultPropertiesSeperately = _persistResultsSeperately
        };
    }

    public override void Initialize(string name, List<KeyValueConfig> settings)
    {
        Name = name;

        _serviceURL = WebConfigurationHelper.GetKeyValue("ServiceURL", settings, string.Empty);
        _resultRTParam = WebConfigurationHelper.GetKeyValue("ResultParam", settings, string.Empty);
        _useCachedResult = WebConfigurationHelper.GetKeyValue("UseCachedResult", settings, false);
        // The default here is 60 seconds. Because an int is always assigned to the plugin's
        // nullable property, the plugin's own 300-second fallback never applies to plugins built
        // by this factory.
        _cacheExpirySecs = WebConfigurationHelper.GetKeyValue("CacheExpirySecs", settings, 60);
        // Without an "IDParam" setting, the visitor ID is sent under "VisitorID".
        _iDParam = WebConfigurationHelper.GetKeyValue("IDParam", settings, "VisitorID");
        // The same list instance is shared by every plugin this factory creates.
        _attributeList = WebConfigurationHelper.GetKeyValueCollection("ParamList", settings, new List<string>());
        _persistResultsSeperately = WebConfigurationHelper.GetKeyValue("PersistResultsSeperately", settings, false);
    }
}
