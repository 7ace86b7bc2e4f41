/*
 * Wraps a Confluent.Kafka producer with string keys and values that sends each message to one
 * fixed topic. The constructor stores the topic, group id and settings, then builds the producer
 * at once in one of three ways. The first is IAM authentication against AWS MSK through a token
 * refresh callback. The second reads settings from an ini file, and the third uses plain settings
 * from the queue configuration. With MSK, the callback signs a new token from the stored keys and
 * region whenever the client asks for one.
 */
using Confluent.Kafka;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using PelneRex.Plugins.Exceptions;
using System;
using System.IO;
using System.Threading.Tasks;

namespace PelneRex.Resonance.KafkaQueueAccess;

internal class KafkaQueueProducer : IDisposable
{
    private readonly AwsMskAuthTokenGenerator _mskAuthTokenGenerator;
    private readonly KafkaQueueConfig _config;
    private readonly string _queuePath;
    private readonly string _groupId;
    private string _accessKey;
    private string _secretKey;
    private global::Amazon.RegionEndpoint _regionEndpoint;

    // producer stuff
    private IProducer<string, string> _producerInstance;

    public KafkaQueueProducer(string queuePath, string groupId, KafkaQueueConfig config)
    {
        _queuePath = queuePath;
        _groupId = groupId;
        _config = config;

        if (config.UseAwsMsk)
        {
            // Created only for MSK; the token callback that uses it is registered only on that
            // branch.
            _mskAuthTokenGenerator = new AwsMskAuthTokenGenerator();
        }

        Initialize();
    }

    private void Initialize()
    {
        // Loads the native Kafka library once before any client is built.
        if (!Confluent.Kafka.Library.IsLoaded)
        {
            Confluent.Kafka.Library.Load();
        }

        // initialize the config to create the producer instance
        var config = new ProducerConfig
        {
            BootstrapServers = _config.BootstrapServers,
            Acks = _config.Acks,
            CompressionType = _config.CompressionType,
            MessageSendMaxRetries = _config.MaxRetryAttempt,
            BatchSize = _config.BatchSize,
            LingerMs = _config.LingerTime
        };

        ProducerBuilder<string, string> producerBuilder;

        // If not using AWS MSK plugin, need to pass the config from a ini file
        // https://github.com/confluentinc/examples/blob/7.8.2-post/clients/cloud/csharp/consumer.cs
        if (_config.UseAwsMsk)
        {
            // Keys and region are copied to fields because the callback runs later, whenever the
            // client needs a fresh token.
            var regionEndpoint = KafkaQueueInstance.GetRegionEndpoint((RegionEndpointEnum)_config.MskRegionEndpoint);
            config.SecurityProtocol = SecurityProtocol.SaslSsl;
            config.SaslMechanism = SaslMechanism.OAuthBearer;
            _accessKey = _config.AccessKey;
            _secretKey = _config.SecretKey;
            _regionEndpoint = regionEndpoint;
            producerBuilder = new ProducerBuilder<string, string>(config)
                .SetOAuthBearerTokenRefreshHandler(OauthCallback);
        }
        else if (!string.IsNullOrEmpty(_config.IniFilePath))
        {
            // A path that is set but missing fails construction rather than falling back to the
            // plain settings.
            if (!File.Exists(_config.IniFilePath))
            {
                throw new KafkaPelneRexException($"Kafka producer '{_config.IniFilePath}' ini file does not exists");
            }

            var diInfo = new DirectoryInfo(_config.IniFilePath);
            // The ini loader needs a base directory and a relative file name, so the path is
            // split; a path with no parent uses its root.
            string? path = diInfo.Parent != null ? diInfo.Parent.ToString() : diInfo.Root.Name;
            string? fileName = diInfo.Name;

            IConfigurationRoot iniConfiguration = new ConfigurationBuilder()
                            .SetBasePath(path) // Set the base path for the file
                            .AddIniFile(fileName) // Add the ini file
                            .Build();

            iniConfiguration["group.id"] = _groupId;
            iniConfiguration["auto.offset.reset"] = "earliest";

            // Only the ini entries plus the two keys set above reach the producer; the
            // ProducerConfig built earlier is not used on this branch.
            producerBuilder = new ProducerBuilder<string, string>(iniConfiguration.AsEnumerable());

        }
        else
        {
            producerBuilder = new ProducerBuilder<string, string>(config);
        }

        _producerInstance = producerBuilder.Build();
    }

    public async Task ProduceAsync(string message)
    {
        // Generate a Guid
        var uniqueGuid = Guid.NewGuid().ToString();
        // Each message gets a fresh random GUID key. The await returns once delivery is reported,
        // and the Flush after it waits up to 10 seconds for anything still queued.
        await _producerInstance.ProduceAsync(_queuePath, new Message<string, string>
        {
            Key = uniqueGuid,
            Value = message
        });

        // wait until the message is produced to the topic
        _producerInstance.Flush(TimeSpan.FromSeconds(10));
    }

    /// <summary>
    /// The client calls this when it needs a token. Because the method is async void, failures must
    /// go through OAuthBearerSetTokenFailure, as the catch does, or the client would not learn that
    /// the refresh failed.
    /// </summary>
    private async void OauthCallback(IClient client, String cfg)
    {
        try
        {
            var (token, expiry) = await _mskAuthTokenGenerator.GenerateAuthTokenFromCredentialsProviderAsync(
                () => new global::Amazon.Runtime.BasicAWSCredentials(_accessKey, _secretKey), _regionEndpoint);
            // Expiry is absolute Unix milliseconds, as the token setter takes; the principal name
            // is fixed text.
            client.OAuthBearerSetToken(token, expiry, "DummyPrincipal", null);
        }
        catch (Exception ex)
        {
            client.OAuthBearerSetTokenFailure(ex.ToString());
        }
    }

    public void Dispose()
    {
        _producerInstance?.Dispose();
    }
}
