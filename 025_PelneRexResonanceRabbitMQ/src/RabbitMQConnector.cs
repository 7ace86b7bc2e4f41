using System.Collections.Generic;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Queues;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.RabbitMQ
{

    /// <summary>
    /// A RabbitMQ connector.
    /// </summary>
    public class RabbitMQConnector : QueueConnectorBase
    {
        /// <summary>
        /// The host name of the RabbitMQ to connect with.
        /// </summary>
        private string _hostName;

        /// <summary>
        /// The virtual host of the RabbitMQ to connect with.
        /// </summary>
        private string _virtualHost;

        /// <summary>
        /// The user name of the RabbitMQ to connect with.
        /// </summary>
        private string _userName;

        /// <summary>
        /// The password of the RabbitMQ to connect with.
        /// </summary>
        private PasswordEncryptor _password;

        /// <summary>
        /// The Display name of the queue connector.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return PelneRex.Plugins.Globalization.Shared.RabbitMQ;
            }
        }

        /// <summary>
        /// The Hostname of the remote queue to connect to.
        /// </summary>
        [SerializorProperty("hN")]
        public string HostName
        {
            get
            {
                return this._hostName;
            }
            set
            {
                // Skipping equal values avoids raising PropertyChanged when nothing changed.
                if (this._hostName == value)
                {
                    return;
                }
                this._hostName = value;
                this.RaisePropertyChanged(nameof(HostName));
            }
        }

        /// <summary>
        /// The virtual host of the remote queue to connect to.
        /// </summary>
        [SerializorProperty("vH")]
        public string VirtualHost
        {
            get
            {
                return this._virtualHost;
            }
            set
            {
                if (this._virtualHost == value)
                {
                    return;
                }
                this._virtualHost = value;
                this.RaisePropertyChanged(nameof(VirtualHost));
            }
        }

        /// <summary>
        /// The user name of the remote queue to connect to.
        /// </summary>
        [SerializorProperty("uN")]
        public string UserName
        {
            get
            {
                return this._userName;
            }
            set
            {
                if (this._userName == value)
                {
                    return;
                }
                this._userName = value;
                this.RaisePropertyChanged(nameof(UserName));
            }
        }

        /// <summary>
        /// Legacy upgrade property for the clear text password set.
        /// </summary>
        [SerializorProperty("pW", Order = 2, IsEncryptionRequired = true)]
        public string PasswordLegacyUpgrade
        {
            get
            {
                // Always null, so the old clear-text key is never serialized back; the setter only
                // exists to read values stored under "pW".
                return null;
            }
            set
            {
                // A missing legacy value must not overwrite a password already loaded from "pWPe".
                if (value == null)
                {
                    return;
                }
                // A legacy clear-text value is moved into the encryptor and marked as not
                // requiring encryption, so the property reads back null and is never written out
                // again under "pW".
                this.Password.ClearTextPassword = value;
                this.Password.IsEncryptionRequired = false;
            }
        }

        /// <summary>
        /// The password of the remote queue to connect to.
        /// </summary>
        [SerializorProperty("pWPe", Order = 1, IsEncryptionRequired = true)]
        public PasswordEncryptor Password
        {
            get
            {
                // The getter lazily creates an encryptor parented to this connector, so callers
                // such as ValidationIssues and the legacy setter never see null and need no null
                // check.
                return this._password ?? (this._password = new PasswordEncryptor { Parent = this });
            }
            set
            {
                if (this._password == value)
                {
                    return;
                }
                // Detach the old encryptor before replacing it, so it no longer points at this
                // connector as its parent.
                if (this._password != null)
                    this._password.Parent = null;
                this._password = value;
                // Only a non-null encryptor is parented; assigning null leaves the field empty
                // until the getter next creates a fresh one.
                if (this._password != null)
                    this._password.Parent = this;
                this.RaisePropertyChanged(nameof(Password));
            }
        }

        /// <summary>
        /// Name of the subtype converter.
        /// </summary>
        public override string SubTypeName
        {
            get
            {
                return "RabbitMQ Connector";
            }
        }

        /// <summary>
        /// The Assembly to load the execution access from.
        /// </summary>
        public const string ExecutionAssembly = "PelneRex.Resonance.RabbitMQAccess";
        /// <summary>
        /// The factory class to load from the execution assembly.
        /// </summary>
        public const string ExecutionFactoryClass = "PelneRex.Resonance.RabbitMQAccess.RabbitMQFactory";

        /// <summary>
        /// The validation issues of this component.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                // Connector-specific issues are appended to the list from the base class, so base
                // issues come first.
                List<string> results = base.ValidationIssues;

                // Whitespace-only values count as missing, just like null or empty.
                if (string.IsNullOrWhiteSpace(this._hostName))
                {
                    results.Add(PluginValidationIssue.PleaseConfigureHostName());
                }

                if (string.IsNullOrWhiteSpace(this._virtualHost))
                {
                    results.Add(PluginValidationIssue.PleaseConfigureVirtualHost());
                }

                if (string.IsNullOrWhiteSpace(this._userName))
                {
                    results.Add(PluginValidationIssue.PleaseConfigureTheUserName());
                }
                // The password is judged by its encrypted form, so a value that has never been
                // encrypted is reported as missing.
                if (string.IsNullOrWhiteSpace(this.Password.EncryptedPassword))
                {
                    results.Add(PluginValidationIssue.PleaseConfigurePassword());
                }

                return results;
            }
        }

        /// <summary>
        /// The factory for the relevant queue instances.
        /// </summary>
        public override IQueueInstanceFactory GetInstanceFactory()
        {
            // The factory type is resolved by name at run time, so this assembly has no
            // compile-time reference to the access assembly; the cast fails if the loaded class
            // does not implement IQueueInstanceFactory.
            IQueueInstanceFactory factory = (IQueueInstanceFactory)PluginHelper.GetClass(ExecutionAssembly, ExecutionFactoryClass);

            // The factory receives the decrypted password in clear text; the keys must match the
            // names the factory reads.
            factory.Initialize(new List<KeyValueConfig>
            {
                new KeyValueConfig
                {
                    Key = "HostName",
                    Value = this._hostName
                },
                new KeyValueConfig
                {
                    Key = "VirtualHost",
                    Value = this._virtualHost
                },
                new KeyValueConfig
                {
                    Key = "UserName",
                    Value = this._userName
                },
                new KeyValueConfig
                {
                    Key = "Password",
                    Value = this.Password.GetDecryptedPassword()
                }
            });

            return factory;
        }

        /// <summary>
        /// Returns settings that are relevant to the queue instances.
        /// </summary>
        protected override List<KeyValueConfig> GetFactorySettings()
        {
            // Same keys as in GetInstanceFactory, but here the password is re-encrypted with the
            // web configuration helper instead of being passed in clear text.
            return new List<KeyValueConfig>
            {
                new KeyValueConfig
                {
                    Key = "HostName",
                    Value = this._hostName
                },
                new KeyValueConfig
                {
                    Key = "VirtualHost",
                    Value = this._virtualHost
                },
                new KeyValueConfig
                {
                    Key = "UserName",
                    Value = this._userName
                },
                new KeyValueConfig
                {
                    Key = "Password",
                    Value = WebConfigurationHelper.GetEncryptedKeyValue(this.Password.GetDecryptedPassword())
                }
            };
        }
    }
}
