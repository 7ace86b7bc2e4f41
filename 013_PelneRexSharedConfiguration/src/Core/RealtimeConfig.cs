/*
 * Root record of the realtime configuration tree, gathering application, queue, identity, cache,
 * plugin, authentication, visitor view, listener, geolocation, validation and session sections.
 * The constructor gives every reference-typed property a non-null default, so a freshly built
 * instance can be walked without null checks, while IsSet starts false. Being a record, it
 * compares by value, but its list properties compare by reference, not by contents.
 */
using System.Collections.Generic;

namespace PelneRex.Shared.Configuration.Core;

public record RealtimeConfig
{
    public bool IsSet { get; set; }
    public string NORTALIAVersion { get; set; }
    public ApplicationSettingsConfig AppSettings { get; set; }
    public QueuesConfig Queues { get; set; }
    public IdentitySettingsConfig IdentitySettings { get; set; }
    public CacheSettingsConfig CacheSettings { get; set; }
    public List<PluginConfig> Plugins { get; set; }
    public BasicAuthenticationConfig BasicAuthenticationRequireToken { get; set; }
    public List<VisitorViewConfig> VisitorViews { get; set; }

    /// <summary>
    /// The property shares its element type's name; inside the constructor the generic argument
    /// still resolves to the type.
    /// </summary>
    public List<QueueListenerConfiguration> QueueListenerConfiguration { get; set; }
    public GeolocationConfigSettings GeolocationSettings { get; set; }
    public InputValidationConfig IDValidationSettings { get; set; }
    public SessionConfig SessionSettings { get; set; }

    public RealtimeConfig()
    {
        NORTALIAVersion = string.Empty;
        AppSettings = new ApplicationSettingsConfig();
        Queues = new QueuesConfig();
        IdentitySettings = new IdentitySettingsConfig();
        CacheSettings = new CacheSettingsConfig();
        Plugins = new List<PluginConfig>();
        BasicAuthenticationRequireToken = new BasicAuthenticationConfig();
        VisitorViews = new List<VisitorViewConfig>();
        QueueListenerConfiguration = new List<QueueListenerConfiguration>();
        GeolocationSettings = new GeolocationConfigSettings();
        IDValidationSettings = new InputValidationConfig();
        SessionSettings = new SessionConfig();
    }
}
