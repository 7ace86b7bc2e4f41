/*
 * Holds the settings of a Kafka queue connector: the bootstrap servers, optional AWS MSK
 * credentials and region, and producer and consumer tuning values. Each setting is a serializable
 * property whose setter raises a change notification only when the value actually changes.
 * ValidationIssues checks these values against limits read from the Kafka plugin app settings, and
 * checks the credentials only when AWS MSK is enabled. GetInstanceFactory turns the settings into
 * a KafkaQueueFactory with typed Confluent.Kafka values, while GetFactorySettings turns them into
 * a flat list of string key/value pairs with the secret key re-encrypted. RegionEndpoints lists
 * the region enum ordered by each member's SortPosition attribute.
 */
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.KafkaQueueAccess;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Queues;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;



namespace PelneRex.Resonance.KafkaQueue
{
    public class KafkaQueueConnector : QueueConnectorBase
    {
        public override string DisplayName
        {
            get
            {
                return "Kafka Queue";
            }
        }

        public override string SubTypeName
        {
            get
            {
                return "Kafka Queue Connector";
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // The limits come from the Kafka section of the plugin app settings and are read
                // again on every call, so changes to that section apply at the next validation.
                var settings = AppSettingsConfig.Plugins.Kafka;

                // The issues found by the base connector come first, and the Kafka-specific checks
                // below append to that same list.
                var issues = base.ValidationIssues;
                // A null, empty or whitespace-only value counts as missing. The length limit is
                // checked only when a value is present, so a connector never gets both issues at
                // once.
                if (string.IsNullOrWhiteSpace(_bootstrapServers))
                {
                    issues.Add(PluginValidationIssue.EmptyBoostrapServers());
                }
                else if (_bootstrapServers.Length > settings.BootstrapServersMaxChars)
                {
                    issues.Add(PluginValidationIssue.BoostrapServersExceedsMaximumCharacters());
                }
                // Both bounds are inclusive. For example, with MaxRetryAttempts = 5, the values 0
                // and 5 pass, while -1 and 6 each add one issue.
                if (_maxRetryAttempt < 0 || _maxRetryAttempt > settings.MaxRetryAttempts)
                {
                    issues.Add(PluginValidationIssue.MaxRetryAttemptsMustBeBetween0AndSettingsMaxRetryAttempts(settings.MaxRetryAttempts));
                }

                if (_batchSize < 0 || _batchSize > settings.MaxBatchSize)
                {
                    issues.Add(PluginValidationIssue.BatchSizeMustBeBetween0AndSettingsMaxBatchSize(settings.MaxBatchSize));
                }

                if (_lingerTime < 0 || _lingerTime > settings.MaxLingerTime)
                {
                    issues.Add(PluginValidationIssue.LingerTimeMustBeBetween0AndSettingsMaxLingerTime(settings.MaxLingerTime));
                }
                // The access and secret keys are checked only when MSK is on. The region is never
                // validated here.
                if (UseAwsMsk)
                {
                    // IsNullOrEmpty is used here instead of the whitespace check, so an access key
                    // made only of spaces passes the empty check.
                    if (string.IsNullOrEmpty(_accessKey))
                    {
                        issues.Add(PluginValidationIssue.EmptyAccessKey());
                    }
                    else
                    {
                        if (_accessKey.Length > settings.MaxKeyLength)
                        {
                            issues.Add(PluginValidationIssue.AccessKeyExceedsMaximumCharacters());
                        }
                        // The secret key is checked only when the access key is present. It is
                        // decrypted once for the empty check and again for the length check.
                        if (string.IsNullOrEmpty(_secretKey.GetDecryptedPassword()))
                        {
                            issues.Add(PluginValidationIssue.EmptySecretKey());
                        }

                        else if (_secretKey.GetDecryptedPassword().Length > settings.MaxKeyLength)
                        {
                            issues.Add(PluginValidationIssue.SecretKeyExceedsMaximumCharacters());
                        }
                    }
                }

                return issues;
            }
        }

        /// <summary>
        /// The connector is stored under the short key "bs". The other properties also use short
        /// attribute keys, so renaming a property does not change its stored form.
        /// </summary>
        [SerializorProperty("bs")]
        public string BootstrapServers
        {
            get
            {
                return _bootstrapServers;
            }
            set
            {
                // Assigning the current value returns here, before RaisePropertyChanged, so
                // listeners are not notified of a no-op.
                if (_bootstrapServers == value)
                    return;

                _bootstrapServers = value;
                RaisePropertyChanged(nameof(BootstrapServers));
            }
        }
        [SerializorProperty("uAm")]
        public bool UseAwsMsk
        {
            get
            {
                return _useAwsMsk;
            }
            set
            {
                if (_useAwsMsk == value)
                    return;

                _useAwsMsk = value;
                RaisePropertyChanged(nameof(UseAwsMsk));
            }
        }


        [SerializorProperty("aKy")]
        public string AccessKey
        {
            get
            {
                return _accessKey;
            }
            set
            {
                if (_accessKey == value)
                    return;

                _accessKey = value;
                RaisePropertyChanged(nameof(AccessKey));
            }
        }

        /// <summary>
        /// This is the only property in the connector that sets Order on its attribute.
        /// </summary>
        [SerializorProperty("pSk", Order = 1)]
        public PasswordEncryptor SecretKey
        {
            get
            {
                // The encryptor is created on first read with this connector as its Parent, so the
                // getter never returns null.
                return _secretKey ??= new PasswordEncryptor { Parent = this };
            }
            set
            {
                // Reference equality is used here, so a different encryptor that holds the same
                // password still counts as a change.
                if (ReferenceEquals(_secretKey, value))
                    return;

                // The old encryptor is detached before it is replaced, and the new one is attached
                // to this connector. If null is assigned, the next get creates a fresh, empty
                // encryptor.
                if (_secretKey != null)
                {
                    _secretKey.Parent = null;
                }

                _secretKey = value;

                if (_secretKey != null)
                {
                    _secretKey.Parent = this;
                }

                RaisePropertyChanged(nameof(SecretKey));
            }
        }

        [SerializorProperty("aRg")]
        public RegionEndpointEnum RegionEndpointMsk
        {
            get
            {
                return _regionEndpointMsk;
            }
            set
            {
                if (_regionEndpointMsk == value)
                    return;

                _regionEndpointMsk = value;
                RaisePropertyChanged(nameof(RegionEndpointMsk));
            }
        }

        #region Advance Settings


        /// <summary>
        /// The value is kept as text but must name a Confluent.Kafka.Acks member, because
        /// GetInstanceFactory parses it with Enum.Parse, which throws on an unknown name.
        /// </summary>
        [SerializorProperty("ack")]
        public string Acks
        {
            get
            {
                return _acks;
            }
            set
            {
                if (_acks == value)
                    return;

                _acks = value;
                RaisePropertyChanged(nameof(Acks));
            }
        }

        /// <summary>
        /// As with Acks, this text must parse as a Confluent.Kafka.CompressionType member, or
        /// building the factory throws.
        /// </summary>
        [SerializorProperty("ct")]
        public string CompressionType
        {
            get
            {
                return _compressionType;
            }
            set
            {
                if (_compressionType == value)
                    return;

                _compressionType = value;
                RaisePropertyChanged(nameof(CompressionType));
            }
        }
        [SerializorProperty("mra")]
        public int MaxRetryAttempt
        {
            get
            {
                return _maxRetryAttempt;
            }
            set
            {
                if (_maxRetryAttempt == value)
                    return;
                _maxRetryAttempt = value;
                RaisePropertyChanged(nameof(MaxRetryAttempt));
            }
        }
        [SerializorProperty("bsz")]
        public int BatchSize
        {
            get
            {
                return _batchSize;
            }
            set
            {
                if (_batchSize == value)
                    return;
                _batchSize = value;
                RaisePropertyChanged(nameof(BatchSize));
            }
        }
        [SerializorProperty("lt")]
        public double LingerTime
        {
            get
            {
                return _lingerTime;
            }
            set
            {
                // Equals is used instead of == so that assigning NaN over an existing NaN counts
                // as unchanged. The == operator treats two NaN values as different.
                if (_lingerTime.Equals(value))
                    return;

                _lingerTime = value;
                RaisePropertyChanged(nameof(LingerTime));
            }
        }

        /// <summary>
        /// Unlike the servers and keys, this path is not validated here.
        /// </summary>
        [SerializorProperty("iFp")]
        public string IniFilePath
        {
            get
            {
                return _iniFilePath;
            }
            set
            {
                if (_iniFilePath == value)
                    return;

                _iniFilePath = value;
                RaisePropertyChanged(nameof(IniFilePath));
            }
        }

        /// <summary>
        /// No range check is applied to the consumer count in ValidationIssues. The default is 10.
        /// </summary>
        [SerializorProperty("nOc")]
        public int NumberOfConsumers
        {
            get
            {
                return _numberOfConsumers;
            }
            set
            {
                if (_numberOfConsumers == value)
                    return;
                _numberOfConsumers = value;
                RaisePropertyChanged(nameof(NumberOfConsumers));
            }
        }

        [SerializorProperty("gRp")]
        public string GroupId
        {
            get
            {
                return _groupId;
            }
            set
            {
                if (_groupId == value)
                    return;
                _groupId = value;
                RaisePropertyChanged(nameof(GroupId));
            }
        }
        #endregion

        /// <summary>
        /// Acks and CompressionType are parsed case-sensitively into Confluent.Kafka enums, and a
        /// null or unknown string throws. The secret key is read through the property, so it is
        /// decrypted from a lazily created encryptor and is never null. The region is passed as its
        /// integer value.
        /// </summary>
        public override IQueueInstanceFactory GetInstanceFactory()
        {
            return new KafkaQueueFactory
            {
                Config = new KafkaQueueConfig
                {
                    BootstrapServers = BootstrapServers,
                    Acks = (Confluent.Kafka.Acks)Enum.Parse(typeof(Confluent.Kafka.Acks), Acks),
                    CompressionType = (Confluent.Kafka.CompressionType)Enum.Parse(typeof(Confluent.Kafka.CompressionType), CompressionType),
                    MaxRetryAttempt = MaxRetryAttempt,
                    BatchSize = BatchSize,
                    LingerTime = LingerTime,
                    UseAwsMsk = UseAwsMsk,
                    AccessKey = AccessKey,
                    SecretKey = SecretKey.GetDecryptedPassword(),
                    MskRegionEndpoint = (int)RegionEndpointMsk,
                    IniFilePath = IniFilePath,
                    NumberOfConsumers = NumberOfConsumers,
                    GroupId = GroupId 
                },

            };
        }

        /// <summary>
        /// Every value is turned into a string. LingerTime uses the invariant culture, so 0.5 is
        /// written as "0.5" and never "0,5". The secret key is decrypted and then re-encrypted
        /// through WebConfigurationHelper before it is stored.
        /// </summary>
        protected override List<KeyValueConfig> GetFactorySettings()
        {
            return new List<KeyValueConfig>
            {
                new()
                {
                    // Each key matches its property name, except the region, which is written as
                    // "RegionEndpoint" using its enum member name rather than the integer that the
                    // factory receives.
                    Key = "BootstrapServers",
                    Value = BootstrapServers,
                },
                new()
                {
                    Key = "Acks",
                    Value = Acks,
                },
                new()
                {
                    Key = "CompressionType",
                    Value = CompressionType,
                },
                new()
                {
                    Key = "MaxRetryAttempt",
                    Value = MaxRetryAttempt.ToString(),
                },
                new()
                {
                    Key = "BatchSize",
                    Value = BatchSize.ToString(),
                },
                new()
                {
                    Key = "LingerTime",
                    Value = LingerTime.ToString(CultureInfo.InvariantCulture),
                },
                new()
                {
                    Key = "UseAwsMsk",
                    Value = UseAwsMsk.ToString(),
                },
                new()
                {
                    Key = "SecretKey",
                    Value = WebConfigurationHelper.GetEncryptedKeyValue(SecretKey.GetDecryptedPassword()),
                },
                new()
                {
                    Key = "AccessKey",
                    Value = AccessKey,
                },
                new()
                {
                    Key = "RegionEndpoint",
                    Value = RegionEndpointMsk.ToString(),
                },
                new()
                {
                    Key = "IniFilePath",
                    Value = IniFilePath,
                },
                new()
                {
                    Key = "NumberOfConsumers",
                    Value = NumberOfConsumers.ToString(),
                },
                new()
                {
                    Key = "GroupId",
                    Value=GroupId
                }
            };
        }
        /// <summary>
        /// The array is rebuilt on every read, with each enum member in ascending SortPosition
        /// order.
        /// </summary>
        public RegionEndpointEnum[] RegionEndpoints
        {
            get
            {
                var fields = typeof(RegionEndpointEnum).GetFields();
                // This is a bubble sort with length minus one passes. Two neighbouring fields are
                // swapped only when both carry the attribute, so a field without one stays in
                // place and items cannot move across it. For example, positions 3,1,2 become 1,3,2
                // and then 1,2,3 in the first pass.
                for (int i = 0; i < fields.Length - 1; i++)
                {
                    for (int j = 0; j < fields.Length - 1; j++)
                    {
                        var currentField = fields[j];
                        var nextField = fields[j + 1];
                        var currentAttributes = currentField.GetCustomAttributes(typeof(AwsRegionEndPointAttribute), false).OfType<AwsRegionEndPointAttribute>().ToArray();
                        var nextAttributes = nextField.GetCustomAttributes(typeof(AwsRegionEndPointAttribute), false).OfType<AwsRegionEndPointAttribute>().ToArray();
                        if (currentAttributes != null && currentAttributes.Any())
                        {
                            if (nextAttributes != null && nextAttributes.Any())
                            {
                                int sortPosition1 = currentAttributes.First().SortPosition;
                                int sortPosition2 = nextAttributes.First().SortPosition;
                                if (sortPosition1 > sortPosition2)
                                {
                                    fields[j + 1] = fields[j];
                                    fields[j] = nextField;
                                }
                            }
                        }
                    }
                }
                // The Where and Select lambdas share this captured variable. Because LINQ passes
                // each field through Where and then Select before moving on, Select reads the
                // value that was just parsed for that same field. Fields whose names do not parse,
                // such as the enum's value__ backing field, are dropped.
                RegionEndpointEnum parsedAwsRegionEndpoint = 0;
                return
                    fields.Where(f => Enum.TryParse(f.Name, out parsedAwsRegionEndpoint))
                    .Select(f => parsedAwsRegionEndpoint)
                    .ToArray();

            }
        }

        private string _bootstrapServers;
        private bool _useAwsMsk;
        private string _accessKey;
        private PasswordEncryptor _secretKey;
        private RegionEndpointEnum _regionEndpointMsk;
        #region Advance Settings

        /// <summary>
        /// The defaults are stored as the enum names, which are the same form that
        /// GetInstanceFactory parses back.
        /// </summary>
        private string _acks = KafkaQueueDefaults.Acks.ToString();
        private string _compressionType = KafkaQueueDefaults.CompressionType.ToString();
        /// <summary>
        /// These defaults are read from the app settings when the connector is constructed, so
        /// later changes to the settings do not affect connectors that already exist.
        /// </summary>
        private int _maxRetryAttempt = AppSettingsConfig.Plugins.Kafka.MaxRetryAttempt;
        private int _batchSize = AppSettingsConfig.Plugins.Kafka.BatchSize;
        private double _lingerTime = AppSettingsConfig.Plugins.Kafka.LingerTime;
        private string _iniFilePath;
        private int _numberOfConsumers = 10;
        private string _groupId;
        #endregion
    }
}
