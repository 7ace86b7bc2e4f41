using PelneRex.Resonance.Web.Shared.Security;
using PelneRex.Shared.Security;
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace PelneRex.Shared.Serialization
{
    [DataContract]
    public class PasswordEncryptor : PersistanceObjectBase
    {
        private const string PasswordEncryptionKey = "PASSWORD_ENCRYPTION_KEY_PLACEHOLDER";

        [DataMember(Name = "_IsEncryptionRequired")]
        private bool _isEncryptionRequired;

        [DataMember(Name = "_KeyVaultSecretName")]
        private string _keyVaultSecretName;

        [DataMember(Name = "_UseKeyVaultSecret")]
        private bool _useKeyVaultSecret;

        [DataMember(Name = "_LastValue")]
        private string _lastValue;

        [DataMember(Name = "_ClearTextPassword")]
        private SensitiveText? _ClearTextPassword;

        [DataMember(Name = "_EncryptedPassword")]
        private string? _encryptedPassword;

        private SensitiveText? _passwordCache;

        public ISerializor Parent { get; set; }

        /// <summary>
        /// Indicates whether the password should be encrypted when it's serialized. 
        /// </summary>
        [SerializorProperty("iER")]
        public bool IsEncryptionRequired
        {
            get
            {
                return _isEncryptionRequired;
            }
            set
            {
                if (_isEncryptionRequired == value) { return; }
                _isEncryptionRequired = value;
            }
        }

        [SerializorProperty("kVSN")]
        public string KeyVaultSecretName
        {
            get
            {
                return _keyVaultSecretName;
            }
            set
            {
                if (_keyVaultSecretName == value) { return; }
                _keyVaultSecretName = value;
                RaisePropertyChanged(nameof(KeyVaultSecretName));

                // Persistance notification
                ((IPersistanceObject)this.Parent)?.PropogateEditStatus();
            }
        }

        [SerializorProperty("uKVS")]
        public bool UseKeyVaultSecret
        {
            get
            {
                return _useKeyVaultSecret;
            }
            set
            {
                if (_useKeyVaultSecret == value) { return; }
                _useKeyVaultSecret = value;
                RaisePropertyChanged(nameof(UseKeyVaultSecret));

                // Persistance notification
                ((IPersistanceObject)this.Parent)?.PropogateEditStatus();
            }
        }

        [SerializorProperty("kVLV")]
        public string LastValue
        {
            get
            {
                return _lastValue;
            }
            set
            {
                if (_lastValue == value) { return; }
                _lastValue = value;
                RaisePropertyChanged(nameof(LastValue));
            }
        }

        public string ClearTextPassword
        {
            get
            {
                return _ClearTextPassword?.ToString();
            }
            set
            {
                if (value == "_*RPIMASK*_")
                {
                    // This is the "masked" cleartext value of the password, so ignore these settings
                    // to preserve the original password value.
                    return;
                }
                if (_ClearTextPassword?.ToString() == value)
                {
                    // not making any changes
                    return;
                }
                if (string.IsNullOrEmpty(value))
                {
                    if (!(_ClearTextPassword?.IsSet ?? false))
                    {
                        // not making any changes
                        return;
                    }
                }

                _ClearTextPassword?.Dispose();
                _ClearTextPassword = new SensitiveText(value);

                RaisePropertyChanged(nameof(ClearTextPassword));

                // Persistance notification
                ((IPersistanceObject)this.Parent)?.PropogateEditStatus();

                _passwordCache = null;
                if (_ClearTextPassword?.IsSet ?? false)
                {
                    _isEncryptionRequired = true;
                    _encryptedPassword = EncryptionHelper.Encrypt(value, PasswordEncryptionKey, false);
                }
                else
                {
                    _encryptedPassword = string.Empty;
                }
            }
        }

        /// <summary>
        /// Marks the clear text password as set. This is used when deserializing values to 
        /// indicate that a password has been provided but don't provide any textual
        /// password information. 
        /// </summary>
        public void SetClearTextMask()
        {
            _ClearTextPassword?.Dispose();
            _ClearTextPassword = new SensitiveText("_*RPIMASK*_");
        }

        public string EncryptedPassword
        {
            get
            {
                return _encryptedPassword;
            }
            set
            {
                if (_encryptedPassword == value) { return; }
                _encryptedPassword = value;
            }
        }

        /// <summary>
        /// Returns the decrypted form of the password.
        /// </summary>
        public string GetDecryptedPassword()
        {
            try
            {
                return GetDecryptedPasswordAsSensitiveText().ToString();
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the decrypted form of the password.
        /// </summary>
        public SensitiveText GetDecryptedPasswordAsSensitiveText()
        {
            try
            {
                // Only check the cache if it's a password (won't change) or it's a client-side secure vault request (also won't change). For server-side 
                // secure vault requests, it might last longer than the provider's cache lifetime (so it might be expired).
                if (_passwordCache?.IsSet == true &&
                    (UseKeyVaultSecret == false || EncryptionHelper.Client.IsExternalVault == false))
                {
                    return _passwordCache;
                }

                if (UseKeyVaultSecret == true)
                {
                    if (string.IsNullOrEmpty(KeyVaultSecretName))
                    {
                        return new SensitiveText(string.Empty);
                    }

                    _passwordCache = new SensitiveText(EncryptionHelper.Client.Decrypt(KeyVaultSecretName, "", true));
                }
                else
                {
                    if (string.IsNullOrEmpty(_encryptedPassword))
                    {
                        return new SensitiveText(string.Empty);
                    }

                    _passwordCache = new SensitiveText(EncryptionHelper.Client.Decrypt(_encryptedPassword, PasswordEncryptionKey, false));
                }
                return _passwordCache;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Converts the encrypted password from server-side encrypted to client-side encrypted
        /// so it can be sent to the client view.
        /// </summary>
        public void ConvertToClientEncryption()
        {
            if (string.IsNullOrEmpty(_encryptedPassword))
            {
                return;
            }

            _encryptedPassword = EncryptionHelper.Encrypt(EncryptionHelper.Client.Decrypt(_encryptedPassword, "", false), PasswordEncryptionKey, false);
        }
    }
}
