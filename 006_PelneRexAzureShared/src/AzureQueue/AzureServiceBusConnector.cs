/*
 * Holds the editable settings of an Azure queue connection, checks them against fixed ranges, and
 * turns them into key/value settings for a queue factory that is loaded at run time by assembly
 * and type name. Each property setter raises a change notification only when the value actually
 * differs. The selected queue type splits the settings in two. The ServiceBus type uses the retry,
 * timeout, batch, message-count and error settings plus a namespace name. Any other type uses the
 * two visibility timeouts plus a storage account name. GetInstance and GetConnectivityTester each
 * build and initialize a fresh factory through GetInstanceFactory, while
 * GetInstanceFactoryConfiguration writes the same settings to JSON, and numeric settings left at
 * zero after deserialization are restored to their defaults.
 */
using System;
using System.Collections.Generic;
using PelneRex.Resonance.Web.Shared.Queues;
using Newtonsoft.Json;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Queues;
using PelneRex.Shared.Serialization;
using static PelneRex.Plugins.Globalization.Shared;
using PelneRex.Plugins.Validation;

namespace PelneRex.Azure.Shared.AzureQueue
{
    /// <summary>
    /// Overrides QueueConnectorBase's factory, validation and deserialization hooks; the base class
    /// supplies RaisePropertyChanged and the starting list of validation issues.
    /// </summary>
    public class AzureServiceBusConnector : QueueConnectorBase
    {
        /// <summary>
        /// Assembly name handed to PluginHelper.GetClass and copied into the JSON configuration;
        /// because the factory is found by this string at run time, it must match the real assembly
        /// exactly.
        /// </summary>
        public const string ExecutionAssembly = "PelneRex.Azure.Server";
        
        /// <summary>
        /// Fully qualified type name inside ExecutionAssembly; it is both loaded directly by
        /// GetInstanceFactory and written into the JSON Type field.
        /// </summary>
        public const string ExecutionFactoryClass = "PelneRex.Azure.Server.AzureQueue.AzureServiceBusQueueFactory";

        /// <summary>
        /// The validation messages give these operation timeouts in seconds; the defaults 60, 1 and
        /// 60 lie inside the accepted ranges of 1–1800 for send, 1–10 for receive and 1–1800 for
        /// retry.
        /// </summary>
        public const int DefaultSendOperationTimeout = 60;
        public const int DefaultReceiveOperationTimeout = 1;
        public const int DefaultRetryOperationTimeout = 60;
        /// <summary>
        /// The API retry count applies only to the ServiceBus branch and is accepted from 1 to 30
        /// inclusive.
        /// </summary>
        public const int DefaultApiCallMaximumRetry = 10;
        /// <summary>
        /// Send batch size is accepted from 200 to 10000, so the default 200 is also the smallest
        /// valid value.
        /// </summary>
        public const int DefaultSendBatchSize = 200;
        public const int DefaultMaxSendBatchSize = 10000;
        /// <summary>
        /// Both visibility timeouts default to 1 and are accepted from 1 up to MaxVisibilityTimeout
        /// (4320).
        /// </summary>
        public const int DefaultVisibilityTimeout = 1;
        public const int MaxVisibilityTimeout = 4320;
        /// <summary>
        /// Bounds and default for MaximumNumberQueueMessages: valid from 1000 to 25000, starting at
        /// 10000.
        /// </summary>
        public const int DefaultMinimumNumberQueueMessages = 1000;
        public const int DefaultNumberQueueMessages = 10000;
        public const int DefaultMaxNumberQueueMessages = 25000;
        /// <summary>
        /// Error count is accepted from DefaultNumberOfErrors (3) to DefaultMaxNumberOfErrors (5),
        /// so the default of 3 is also the minimum.
        /// </summary>
        public const int DefaultMaxNumberOfErrors = 5;
        public const int DefaultNumberOfErrors = 3;
        /// <summary>
        /// Error wait time is accepted from 5 to 60 seconds; the field starts at the minimum of 5,
        /// not at the maximum.
        /// </summary>
        public const int DefaultMaximumErrorWaitTime = 60;
        public const int DefaultMinimumErrorWaitTime = 5;

        /// <summary>
        /// Text comes from the statically imported Shared globalization class, not from a literal.
        /// </summary>
        public override string DisplayName => AzureServiceBus;

        /// <summary>
        /// Decides which branch GetInstanceFactory, GetFactorySettings and ValidationIssues take;
        /// only ServiceBus is tested explicitly, and every other value is handled by the storage
        /// branch.
        /// </summary>
        private AzureQueueType _selectedQueueType;
        [SerializorProperty("sQt")]
        public AzureQueueType SelectedQueueType
        {
            get
            {
                return _selectedQueueType;
            }
            set
            {
                // Every setter in this class follows this pattern: it returns early on an equal
                // value, so RaisePropertyChanged fires only for real changes.
                if (_selectedQueueType == value)
                {
                    return;
                }

                _selectedQueueType = value;
                RaisePropertyChanged(nameof(SelectedQueueType));
            }
        }

        /// <summary>
        /// Required when identity authentication is off, and then limited to 1000 characters by
        /// ValidationIssues.
        /// </summary>
        private string _connectionString;
        [SerializorProperty("cStr")]
        public string ConnectionString
        {
            get
            {
                return _connectionString;
            }
            set
            {
                if (_connectionString == value)
                {
                    return;
                }

                _connectionString = value;
                RaisePropertyChanged(nameof(ConnectionString));
            }
        }

        private int _apiCallMaximumRetry = DefaultApiCallMaximumRetry;
        [SerializorProperty("aCM")]
        public int ApiCallMaximumRetry
        {
            get
            {
                return _apiCallMaximumRetry;
            }
            set
            {
                if (_apiCallMaximumRetry == value)
                {
                    return;
                }
                _apiCallMaximumRetry = value;
                RaisePropertyChanged(nameof(ApiCallMaximumRetry));
            }
        }

        private int _retryOperationTimeout = DefaultRetryOperationTimeout;
        [SerializorProperty("rOt")]
        public int RetryOperationTimeout
        {
            get
            {
                return _retryOperationTimeout;
            }
            set
            {
                if(_retryOperationTimeout == value)
                {
                    return;
                }
                _retryOperationTimeout = value;
                RaisePropertyChanged(nameof(RetryOperationTimeout));
            }
        }

        private int _sendOperationTimeout = DefaultSendOperationTimeout;
        [SerializorProperty("sPt")]
        public int SendOperationTimeout
        {
            get
            {
                return _sendOperationTimeout;
            }
            set
            {
                if (_sendOperationTimeout == value)
                {
                    return;
                }
                _sendOperationTimeout = value;
                RaisePropertyChanged(nameof(SendOperationTimeout));
            }
        }

        private int _receiveOperationTimeout = DefaultReceiveOperationTimeout;
        [SerializorProperty("oPt")]
        public int ReceiveOperationTimeout
        {
            get
            {
                return _receiveOperationTimeout;
            }
            set
            {
                if(_receiveOperationTimeout == value)
                {
                    return;
                }
                _receiveOperationTimeout = value;
                RaisePropertyChanged(nameof(ReceiveOperationTimeout));
            }
        }

        private int _sendBatchSize = DefaultSendBatchSize;
        [SerializorProperty("sBs")]
        public int SendBatchSize
        {
            get
            {
                return _sendBatchSize;
            }
            set
            {
                if(_sendBatchSize == value)
                {
                    return;
                }
                _sendBatchSize = value;
                RaisePropertyChanged(nameof(SendBatchSize));
            }
        }

        /// <summary>
        /// The send and receive visibility timeouts are used only when the queue type is not
        /// ServiceBus.
        /// </summary>
        private int _sendVisibilityTimeout = DefaultVisibilityTimeout;
        [SerializorProperty("sVt")]
        public int SendVisibilityTimeout
        {
            get
            {
                return _sendVisibilityTimeout;
            }
            set
            {
                if (_sendVisibilityTimeout == value)
                {
                    return;
                }
                _sendVisibilityTimeout = value;
                RaisePropertyChanged(nameof(SendVisibilityTimeout));
            }
        }

        private int _receiveVisibilityTimeout = DefaultVisibilityTimeout; 
        [SerializorProperty("rVt")]
        public int ReceiveVisibilityTimeout
        {
            get
            {
                return _receiveVisibilityTimeout;
            }
            set
            {
                if(_receiveVisibilityTimeout == value)
                {
                    return;
                }
                _receiveVisibilityTimeout = value;
                RaisePropertyChanged(nameof(ReceiveVisibilityTimeout));
            }
        }

        private int _maximumNumberQueueMessages = DefaultNumberQueueMessages;
        [SerializorProperty("mNm")]
        public int MaximumNumberQueueMessages
        {
            get
            {
                return _maximumNumberQueueMessages;
            }
            set
            {
                if (_maximumNumberQueueMessages == value)
                {
                    return;
                }
                _maximumNumberQueueMessages = value;
                RaisePropertyChanged(nameof(MaximumNumberQueueMessages));
            }
        }

        private int _maximumErrorCount = DefaultNumberOfErrors;
        [SerializorProperty("mEc")]
        public int MaximumErrorCount
        {
            get
            {
                return _maximumErrorCount;
            }
            set
            {
                if(_maximumErrorCount == value)
                {
                    return;
                }
                _maximumErrorCount = value;
                RaisePropertyChanged(nameof(MaximumErrorCount));
            }
        }

        private int _maximumErrorWaitTime = DefaultMinimumErrorWaitTime;
        [SerializorProperty("mRw")]
        public int MaximumErrorWaitTime
        {
            get
            {
                return _maximumErrorWaitTime;
            }
            set
            {
                if(_maximumErrorWaitTime == value)
                {
                    return;
                }
                _maximumErrorWaitTime = value;
                RaisePropertyChanged(nameof(MaximumErrorWaitTime));
            }
        }

        /// <summary>
        /// Required only with identity authentication and the ServiceBus type, and passed only in
        /// the ServiceBus settings.
        /// </summary>
        private string _namespaceName;
        [SerializorProperty("nSn")]
        public string NamespaceName
        {
            get
            {
                return _namespaceName;
            }
            set
            {
                if (_namespaceName == value)
                {
                    return;
                }

                _namespaceName = value;
                RaisePropertyChanged(nameof(NamespaceName));
            }
        }

        /// <summary>
        /// Required only with identity authentication and the Storage type, and passed only in the
        /// non-ServiceBus settings.
        /// </summary>
        private string _storageAccountName;
        [SerializorProperty("sAn")]
        public string StorageAccountName
        {
            get
            {
                return _storageAccountName;
            }
            set
            {
                if (_storageAccountName == value)
                {
                    return;
                }

                _storageAccountName = value;
                RaisePropertyChanged(nameof(StorageAccountName));
            }
        }

        /// <summary>
        /// Switches which credential ValidationIssues demands: when off, the connection string is
        /// required; when on, the namespace or storage account name is required instead. It is
        /// passed to the factory in both branches.
        /// </summary>
        private bool _useAzureIdentityAuthentication;
        [SerializorProperty("uIa")]
        public bool UseAzureIdentityAuthentication
        {
            get
            {
                return _useAzureIdentityAuthentication;
            }
            set
            {
                if (_useAzureIdentityAuthentication == value)
                {
                    return;
                }

                _useAzureIdentityAuthentication = value;
                RaisePropertyChanged(nameof(UseAzureIdentityAuthentication));
            }
        }

        /// <summary>
        /// Loads the factory by name, casts it to IQueueInstanceFactory and initializes it with the
        /// current settings, so each call yields a new, separately initialized factory. The
        /// explicit cast throws if the loaded class does not implement the interface.
        /// </summary>
        public override IQueueInstanceFactory GetInstanceFactory()
        {
            var result = (IQueueInstanceFactory)PluginHelper.GetClass(
                ExecutionAssembly,
                ExecutionFactoryClass);

            // Both lists below repeat GetFactorySettings entry for entry; a key added or renamed
            // here must be changed there too, or the initialized factory and
            // GetInstanceFactoryConfiguration would describe different settings.
            if (SelectedQueueType == AzureQueueType.ServiceBus)
            {
                // The ServiceBus branch passes twelve entries as text. A bool becomes "True" or
                // "False", and the enum becomes its member name, for example "ServiceBus".
                result.Initialize(new List<KeyValueConfig>()
                {
                    new KeyValueConfig
                    {
                        Key = "QueueType",
                        Value = _selectedQueueType.ToString()
                    },
                    new KeyValueConfig
                    {
                        Key = "ConnectionString",
                        Value = _connectionString
                    },
                    new KeyValueConfig()
                    {
                        Key = "ApiCallMaximumRetry",
                        Value = _apiCallMaximumRetry.ToString()
                    },
                    new KeyValueConfig()
                    {
                        Key = "RetryOperationTimeout",
                        Value = _retryOperationTimeout.ToString()
                    },
                    new KeyValueConfig()
                    {
                        Key = "SendOperationTimeout",
                        Value = _sendOperationTimeout.ToString()
                    },
                    new KeyValueConfig()
                    {
                        Key = "ReceiveOperationTimeout",
                        Value = _receiveOperationTimeout.ToString()
                    },
                    new KeyValueConfig()
                    {
                        Key = "SendBatchSize",
                        Value = _sendBatchSize.ToString()
                    },
                    new KeyValueConfig()
                    {
                        Key = "MaximumNumberQueueMessages",
                        Value = _maximumNumberQueueMessages.ToString()
                    },
                    new KeyValueConfig()
                    {
                        Key = "MaximumErrorWaitTime",
                        Value = _maximumErrorWaitTime.ToString()
                    },
                    new KeyValueConfig()
                    {
                        Key = "MaximumErrorCount",
                        Value = _maximumErrorCount.ToString()
                    },
                    new KeyValueConfig
                    {
                        Key = "NamespaceName",
                        Value = _namespaceName
                    },
                    new KeyValueConfig
                    {
                        Key = "UseAzureIdentityAuthentication",
                        Value = _useAzureIdentityAuthentication.ToString()
                    }
                });
            }
            else
            {
                // Storage or any other type passes six entries; the visibility timeouts are read
                // through their properties, which return the same backing fields.
                result.Initialize(new List<KeyValueConfig>()
                {
                    new KeyValueConfig
                    {
                        Key = "QueueType",
                        Value = _selectedQueueType.ToString()
                    },
                    new KeyValueConfig
                    {
                        Key = "ConnectionString",
                        Value = _connectionString
                    },
                    new KeyValueConfig()
                    {
                        Key = "SendVisibilityTimeout",
                        Value = SendVisibilityTimeout.ToString()
                    },
                    new KeyValueConfig()
                    {
                        Key = "ReceiveVisibilityTimeout",
                        Value = ReceiveVisibilityTimeout.ToString()
                    },
                    new KeyValueConfig
                    {
                        Key = "StorageAccountName",
                        Value = _storageAccountName
                    },
                    new KeyValueConfig
                    {
                        Key = "UseAzureIdentityAuthentication",
                        Value = _useAzureIdentityAuthentication.ToString()
                    }
                });
            }

            return result;
        }

        /// <summary>
        /// Serializes the factory's assembly, class name and GetFactorySettings() into one JSON
        /// QueueSettingsConfig, describing the factory without loading it here.
        /// </summary>
        public override string GetInstanceFactoryConfiguration()
        {
            return JsonConvert.SerializeObject(new QueueSettingsConfig
            {
                Assembly = ExecutionAssembly,
                Type = ExecutionFactoryClass,

                Settings = GetFactorySettings()
            });
        }
        /// <summary>
        /// Builds a new factory on every call and asks it for a queue instance, with a new
        /// CoreQueueErrorHandler each time; partitionHander and retainAndLock are passed through
        /// unchanged.
        /// </summary>
        public override IQueueInstance GetInstance(
            string queuePath, 
            QueueFunction function, 
            int lockDuration,
            IPartitionHandler partitionHander = null,
            bool retainAndLock = false)
        {
            return GetInstanceFactory().GetInstance(
                queuePath,
                function,
                lockDuration,
                new CoreQueueErrorHandler(),
                partitionHander, 
                retainAndLock);
        }

        /// <summary>
        /// Wraps this connector in a QueueConnectivityTester whose WebTester comes from a freshly
        /// initialized factory, so the test uses the settings as they are at the moment of the
        /// call.
        /// </summary>
        public override IConnectivityTester GetConnectivityTester()
        {
            return new QueueConnectivityTester(this)
            {
                WebTester = GetInstanceFactory().GetConnectivityTester()
            };
        }

        /// <summary>
        /// Produces the same per-type lists, with the same keys in the same order, that
        /// GetInstanceFactory initializes the factory with.
        /// </summary>
        protected override List<KeyValueConfig> GetFactorySettings()
        {
            if (SelectedQueueType == AzureQueueType.ServiceBus)
            {
                // Twelve ServiceBus entries; ConnectionString and NamespaceName are included even
                // when they are null.
                return new List<KeyValueConfig>()
                {
                    new KeyValueConfig
                    {
                        Key = "QueueType",
                        Value = _selectedQueueType.ToString()
                    },
                    new KeyValueConfig
                    {
                        Key = "ConnectionString",
                        Value = _connectionString
                    },
                    new KeyValueConfig()
                    {
                        Key = "ApiCallMaximumRetry",
                        Value = _apiCallMaximumRetry.ToString()
                    },
                    new KeyValueConfig()
                    {
                        Key = "RetryOperationTimeout",
                        Value = _retryOperationTimeout.ToString()
                    },
                    new KeyValueConfig()
                    {
                        Key = "SendOperationTimeout",
                        Value = _sendOperationTimeout.ToString()
                    },
                    new KeyValueConfig()
                    {
                        Key = "ReceiveOperationTimeout",
                        Value = _receiveOperationTimeout.ToString()
                    },
                    new KeyValueConfig()
                    {
                        Key = "SendBatchSize",
                        Value = _sendBatchSize.ToString()
                    },
                    new KeyValueConfig()
                    {
                        Key = "MaximumNumberQueueMessages",
                        Value = _maximumNumberQueueMessages.ToString()
                    },
                    new KeyValueConfig()
                    {
                        Key = "MaximumErrorWaitTime",
                        Value = _maximumErrorWaitTime.ToString()
                    },
                    new KeyValueConfig()
                    {
                        Key = "MaximumErrorCount",
                        Value = _maximumErrorCount.ToString()
                    },
                    new KeyValueConfig
                    {
                        Key = "NamespaceName",
                        Value = _namespaceName
                    },
                    new KeyValueConfig
                    {
                        Key = "UseAzureIdentityAuthentication",
                        Value = _useAzureIdentityAuthentication.ToString()
                    }
                };
            }
            else
            {
                // Six entries for any type other than ServiceBus.
                return new List<KeyValueConfig>()
                {
                    new KeyValueConfig
                    {
                        Key = "QueueType",
                        Value = _selectedQueueType.ToString()
                    },
                    new KeyValueConfig
                    {
                        Key = "ConnectionString",
                        Value = _connectionString
                    },
                    new KeyValueConfig()
                    {
                        Key = "SendVisibilityTimeout",
                        Value = SendVisibilityTimeout.ToString()
                    },
                    new KeyValueConfig()
                    {
                        Key = "ReceiveVisibilityTimeout",
                        Value = ReceiveVisibilityTimeout.ToString()
                    },
                    new KeyValueConfig
                    {
                        Key = "StorageAccountName",
                        Value = _storageAccountName
                    },
                    new KeyValueConfig
                    {
                        Key = "UseAzureIdentityAuthentication",
                        Value = _useAzureIdentityAuthentication.ToString()
                    }
                };
            }
        }
        
        /// <summary>
        /// The same fixed text is returned whatever SelectedQueueType holds.
        /// </summary>
        public override string SubTypeName
        {
            get
            {
                return "Azure Service Bus Connector";
            }
        }

        /// <summary>
        /// Starts from the base class's issue list and appends one message per failed rule; an
        /// empty result means every check passed. Credential checks come first, then range checks
        /// for the selected queue type only, so settings that belong to the other type are never
        /// checked.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                // Issues from the base class come first in the returned order.
                var retval = base.ValidationIssues;

                // Without identity authentication a connection string is required; a null, empty
                // or whitespace-only value counts as missing, and the length limit is checked only
                // when a value is present.
                if (!UseAzureIdentityAuthentication)
                {
                    if (string.IsNullOrWhiteSpace(_connectionString))
                    {
                        retval.Add(
                            PluginValidationIssue.PleaseConfigureConnectionString());
                    }
                    else if (_connectionString.Length > 1000)
                    {
                        // Example: a 1001-character string fails here, while exactly 1000
                        // characters passes.
                        retval.Add(
                            PluginValidationIssue.ConnectionStringShouldNotExceedMaxCharactersInLength(1000));
                    }
                }
                else
                {
                    // With identity authentication the connection string is not checked at all;
                    // instead the name matching the queue type is required, and a type that is
                    // neither ServiceBus nor Storage gets no credential check.
                    if (SelectedQueueType == AzureQueueType.ServiceBus && string.IsNullOrWhiteSpace(_namespaceName))
                    {
                        retval.Add(
                            "Please provide Service Bus namespace name");
                    }
                    // These are independent ifs, but a single queue type can match at most one of
                    // them.
                    if (SelectedQueueType == AzureQueueType.Storage && string.IsNullOrWhiteSpace(_storageAccountName))
                    {
                        retval.Add(
                            "Please provide Storage account name");
                    }
                }

                if (SelectedQueueType == AzureQueueType.ServiceBus)
                {
                    // The accepted range is 1 to 30 inclusive.
                    if (_apiCallMaximumRetry < 1 || _apiCallMaximumRetry > 30)
                    {
                        retval.Add(
                            PluginValidationIssue.APICallMaxRetryMustBeBetweenXAndY(
                                0,
                                30));
                    }

                    // Retry timeout is accepted from 1 to 1800 seconds inclusive.
                    if (_retryOperationTimeout < 1 || _retryOperationTimeout > 1800)
                    {
                        retval.Add(
                            PluginValidationIssue.RetryOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds());
                    }

                    // Receive timeout has a much narrower range: 1 to 10 seconds inclusive.
                    if (_receiveOperationTimeout < 1 || _receiveOperationTimeout > 10)
                    {
                        retval.Add(
                            PluginValidationIssue.ReceiveOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan10Seconds());
                    }

                    // Send timeout is accepted from 1 to 1800 seconds inclusive.
                    if (_sendOperationTimeout < 1 || _sendOperationTimeout > 1800)
                    {
                        retval.Add(
                            PluginValidationIssue.SendOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds());
                    }

                    // Example: SendBatchSize 150 fails 150 < 200 and adds "Send batch size must be
                    // between 200 and 10000"; 200 and 10000 both pass.
                    if (_sendBatchSize < DefaultSendBatchSize || _sendBatchSize > DefaultMaxSendBatchSize)
                    {
                        retval.Add($"Send batch size must be between {DefaultSendBatchSize} and {DefaultMaxSendBatchSize}");
                    }

                    // The range is 1000 to 25000 inclusive, so 999 or 25001 adds the message.
                    if (_maximumNumberQueueMessages > DefaultMaxNumberQueueMessages ||
                        _maximumNumberQueueMessages < DefaultMinimumNumberQueueMessages)
                    {
                        retval.Add($"Maximum number of queue messages must be between {DefaultMinimumNumberQueueMessages} and {DefaultMaxNumberQueueMessages}");
                    }

                    // The range is 3 to 5 inclusive, because DefaultNumberOfErrors also serves as
                    // the lower bound.
                    if (_maximumErrorCount > DefaultMaxNumberOfErrors ||
                        _maximumErrorCount < DefaultNumberOfErrors)
                    {
                        retval.Add($"Number consecutive send error count must be between {DefaultNumberOfErrors} and {DefaultMaxNumberOfErrors}");
                    }

                    // The range is 5 to 60 seconds inclusive.
                    if (_maximumErrorWaitTime > DefaultMaximumErrorWaitTime ||
                        _maximumErrorWaitTime < DefaultMinimumErrorWaitTime)
                    {
                        retval.Add($"Error waiting time period must be between {DefaultMinimumErrorWaitTime} and {DefaultMaximumErrorWaitTime} seconds");
                    }
                }
                else
                {
                    // In the storage branch only the two visibility timeouts are range-checked,
                    // each from 1 to 4320 inclusive.
                    if (_sendVisibilityTimeout < 1 || _sendVisibilityTimeout > MaxVisibilityTimeout)
                    {
                        retval.Add(
                            $"Send visibility timeout must be between 1 and {MaxVisibilityTimeout}");
                    }

                    if (_receiveVisibilityTimeout < 1 || _receiveVisibilityTimeout > MaxVisibilityTimeout)
                    {
                        retval.Add(
                            $"Receive visibility timeout must be between 1 and {MaxVisibilityTimeout}");
                    }
                }

                return retval;
            }
        }

        /// <summary>
        /// Replaces any numeric setting that is zero with its default, because zero fails every
        /// range check in ValidationIssues; for example, a zero batch size becomes 200. The
        /// strings, the flag and the queue type are left as they are.
        /// </summary>
        protected override void AfterObjectDeserialization()
        {
            // The base hook runs before the defaults below are applied.
            base.AfterObjectDeserialization();

            // These seven settings are written straight to their backing fields, so no change
            // notification is raised for them.
            if (_apiCallMaximumRetry == default)
            {
                _apiCallMaximumRetry = DefaultApiCallMaximumRetry;
            }

            if (_retryOperationTimeout == default)
            {
                _retryOperationTimeout = DefaultRetryOperationTimeout;
            }

            if (_sendOperationTimeout == default)
            {
                _sendOperationTimeout = DefaultSendOperationTimeout;
            }
            
            if(_receiveOperationTimeout == default)
            {
                _receiveOperationTimeout = DefaultReceiveOperationTimeout;
            }

            // Visibility timeouts are restored even when ServiceBus is selected, although only the
            // storage branch uses them.
            if(_sendVisibilityTimeout == default)
            {
                _sendVisibilityTimeout = DefaultVisibilityTimeout;
            }

            if(_receiveVisibilityTimeout == default)
            {
                _receiveVisibilityTimeout = DefaultVisibilityTimeout;
            }

            // 0 becomes 200, which is also the smallest valid batch size.
            if(_sendBatchSize == default)
            {
               _sendBatchSize = DefaultSendBatchSize;
            }

            // These last three go through the property setters, so each replacement raises
            // RaisePropertyChanged because the new value differs from zero.
            if (MaximumNumberQueueMessages == default)
            {
                MaximumNumberQueueMessages = DefaultNumberQueueMessages;
            }
            
            if (MaximumErrorCount == default)
            {
                MaximumErrorCount = DefaultNumberOfErrors;
            }
            
            // Zero becomes the minimum of 5 seconds, matching the field initializer.
            if (MaximumErrorWaitTime == default)
            {
                MaximumErrorWaitTime = DefaultMinimumErrorWaitTime;
            }
        }
    }
}
