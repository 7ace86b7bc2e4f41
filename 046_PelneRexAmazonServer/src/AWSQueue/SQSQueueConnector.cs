/*
 * Holds and checks the settings for an Amazon SQS queue connection: the access key, an encrypted
 * secret key, a region and a visibility timeout. Every setter returns early on an equal value, so
 * a change notification is raised only when the value really changes. ValidationIssues adds this
 * connector's checks to the base list. GetInstanceFactory turns the settings into a new
 * SQSQueueFactory with the secret decrypted, and GetFactorySettings writes the same four values as
 * key/value pairs. The SecretKey getter creates its encryptor on demand, so both methods can use
 * it without a null check.
 */
using System.Collections.Generic;
using System.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Queues;
using PelneRex.Shared.Serialization;

namespace PelneRex.Amazon.Server.AWSQueue
{
    /// <summary>
    /// An Amazon Simple Queue Service (SQS) queue connector: holds the access key, secret key,
    /// region and visibility timeout and hands them to an SQSQueueFactory.
    /// </summary>
    public class SQSQueueConnector : QueueConnectorBase
    {
        private string _accessKey;
        private PasswordEncryptor _secretKey;
        private RegionEndpointEnum _regionEndpoint;
        /// <summary>
        /// Starts at 300 seconds and keeps that value until a configured value is set or
        /// deserialized.
        /// </summary>
        private int _visibilityTimeout = 300;

        public override string DisplayName
        {
            get
            {
                return PelneRex.Plugins.Globalization.Shared.AmazonSimpleQueueService;
            }
        }

        public override string SubTypeName
        {
            get
            {
                return "AWS SQS Connector";
            }
        }

        [SerializorProperty("aK")]
        public string AccessKey
        {
            get
            {
                return this._accessKey;
            }
            set
            {
                if (this._accessKey == value)
                {
                    return;
                }
                this._accessKey = value;
                this.RaisePropertyChanged(nameof(AccessKey));
            }
        }

        [SerializorProperty("sKPe", Order = 1, IsEncryptionRequired = true)]
        public PasswordEncryptor SecretKey
        {
            get
            {
                // Created on first read with this connector as Parent, so the getter never returns
                // null.
                return this._secretKey ?? (this._secretKey = new PasswordEncryptor { Parent = this });
            }
            set
            {
                if (this._secretKey == value)
                {
                    return;
                }
                // The old encryptor is detached and the new one attached, so only the current
                // encryptor points back here. Setting null clears the field, and the next read
                // creates a fresh, empty encryptor.
                if (this._secretKey != null)
                    this._secretKey.Parent = null;
                this._secretKey = value;
                if (this._secretKey != null)
                    this._secretKey.Parent = this;
                this.RaisePropertyChanged(nameof(SecretKey));
            }
        }

        [SerializorProperty("rE")]
        public RegionEndpointEnum RegionEndpoint
        {
            get
            {
                return this._regionEndpoint;
            }
            set
            {
                if (this._regionEndpoint == value)
                {
                    return;
                }
                this._regionEndpoint = value;
                this.RaisePropertyChanged(nameof(RegionEndpoint));
            }
        }

        /// <summary>
        /// Seconds a message read with retain and lock stays hidden from other readers.
        /// </summary>
        [SerializorProperty("vT")]
        public int VisibilityTimeout
        {
            get
            {
                return this._visibilityTimeout;
            }
            set
            {
                if (this._visibilityTimeout == value)
                {
                    return;
                }
                this._visibilityTimeout = value;
                this.RaisePropertyChanged(nameof(VisibilityTimeout));
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Appends to the list the base property returns and hands back that same list.
                List<string> results = base.ValidationIssues;

                if (string.IsNullOrWhiteSpace(this._accessKey))
                {
                    results.Add(PluginValidationIssue.PleaseConfigureAccessKey());
                }
                // The secret counts as configured when an encrypted password is stored or the key
                // vault secret option is on. An issue is added only when both are missing, and
                // reading SecretKey here creates the encryptor if none existed yet.
                if (string.IsNullOrWhiteSpace(this.SecretKey.EncryptedPassword) && !this.SecretKey.UseKeyVaultSecret)
                {
                    results.Add(PluginValidationIssue.PleaseConfigureSecretKey());
                }

                return results;
            }
        }

        public override IQueueInstanceFactory GetInstanceFactory()
        {
            // A new factory is built on every call, with the secret decrypted and the region
            // passed as the enum's integer value, whereas GetFactorySettings writes the region's
            // name.
            return new SQSQueueFactory
            {
                AccessKey = this._accessKey,
                SecretKey = this.SecretKey.GetDecryptedPassword(),
                RegionEndPointInt = (int)this._regionEndpoint,
                VisibilityTimeout = this._visibilityTimeout
            };
        }

        /// <summary>
        /// The keys SQSQueueFactory.Initialize reads; the secret key is re-encrypted for the
        /// settings file and the region is written as its name.
        /// </summary>
        protected override List<KeyValueConfig> GetFactorySettings()
        {
            // The values are written in the same order every time. The timeout is formatted with
            // the invariant culture, so 300 is always written as "300" whatever the current
            // culture is.
            return new List<KeyValueConfig>
            {
                new KeyValueConfig
                {
                    Key = "AccessKey",
                    Value = this._accessKey
                },
                new KeyValueConfig
                {
                    Key = "SecretKey",
                    Value = WebConfigurationHelper.GetEncryptedKeyValue(this.SecretKey.GetDecryptedPassword())
                },
                new KeyValueConfig
                {
                    Key = "RegionEndpoint",
                    Value = this._regionEndpoint.ToString()
                },
                new KeyValueConfig
                {
                    Key = "VisibilityTimeout",
                    Value = this._visibilityTimeout.ToString(CultureInfo.InvariantCulture)
                }
            };
        }
    }
}
