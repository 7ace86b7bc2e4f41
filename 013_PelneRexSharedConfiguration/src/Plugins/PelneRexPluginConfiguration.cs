/*
 * Gathers the settings for every external plugin into one record, one property per provider, and
 * wraps it in a root record. Each property starts as a fresh default instance, so none is null
 * unless it is set to null. Both records override ToString to return their contents as indented
 * JSON.
 */
using System.ComponentModel;
using System.Text.Json;

namespace PelneRex.Shared.Configuration.Plugins;

[Localizable(false)]
public record PelneRexPluginConfiguration
{
    /// <summary>
    /// Matches the Plugins property name on PluginConfigurationRoot, so this record's JSON shape
    /// matches that section.
    /// </summary>
    public const string SectionName = "Plugins";

    public MarigoldSettings Marigold { get; init; } = new();

    public AzureSettings Azure { get; init; } = new();

    public AmazonSettings Amazon { get; init; } = new();

    public GoogleSettings Google { get; init; } = new();

    public BitlySettings Bitly { get; init; } = new();

    public ExactTargetSettings ExactTarget { get; init; } = new();

    public FacebookSettings Facebook { get; init; } = new();

    public LuxSciSettings LuxSci { get; init; } = new();

    public SendGridSettings SendGrid { get; init; } = new();

    public TwilioSettings Twilio { get; init; } = new();

    public LiveRampSettings LiveRamp { get; init; } = new();

    public KafkaSettings Kafka { get; init; } = new();

    public RabbitMQSettings RabbitMQ { get; init; } = new();

    public UrbanAirshipSettings UrbanAirship { get; init; } = new();

    public RebrandlySettings Rebrandly { get; init; } = new();

    public OracleSettings Oracle { get; init; } = new();

    public DrupalSettings Drupal { get; init; } = new();

    public override string ToString()
    {
        // Serializes public properties, including every nested provider object in full; the
        // SectionName constant is not a property, so it is not written.
        var json = JsonSerializer.Serialize(this, new JsonSerializerOptions { WriteIndented = true });
        return json;
    }
}

public record PluginConfigurationRoot
{
    public PelneRexPluginConfiguration Plugins { get; init; } = new();

    public override string ToString()
    {
        var json = JsonSerializer.Serialize(this, new JsonSerializerOptions { WriteIndented = true });
        return json;
    }
}
