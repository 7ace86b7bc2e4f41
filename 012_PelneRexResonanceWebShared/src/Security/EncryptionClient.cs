using System.Xml.Linq;
using PelneRex.Shared.Configuration.Security;

namespace PelneRex.Resonance.Web.Shared.Security;

/// <summary>
/// Encrypts and decrypts configuration passwords and connection strings. This base class works
/// locally with EncryptionHelper's password-based AES; the cloud clients (Azure Key Vault, Google
/// Secret Manager, Amazon Secrets Manager) derive from it and keep the values in their vault.
/// </summary>
public class EncryptionClient
{
    /// <summary>
    /// True when EncryptionHelper may keep this client once it is built.
    /// </summary>
    public virtual bool UseCache => false;

    /// <summary>
    /// True when secrets are kept in an external vault rather than in the encrypted text itself.
    /// </summary>
    public virtual bool IsExternalVault => false;

    /// <summary>
    /// Applies the key vault configuration; the local client needs none.
    /// </summary>
    public virtual void ApplySettings(KeyVaultConfiguration settings, CloudIdentitySettings? identitySettings)
    {
    }

    /// <summary>
    /// Encrypts clear text with keyID as the password. The vault clients store it under
    /// secretName instead, with props as its tags.
    /// </summary>
    public virtual string Encrypt(string clearText, string keyID, Dictionary<string, string>? props, string? secretName, string? lastValue)
    {
        return EncryptionHelper.Encrypt(clearText, keyID);
    }

    /// <summary>
    /// Marks a vault secret ID so that DecryptFromKey can tell it apart; local text needs no mark.
    /// </summary>
    public virtual string AppendPrefix(string secretID)
    {
        return secretID;
    }

    /// <summary>
    /// Encrypts the password of a serialized "pwdE" element. Locally the serializer has already
    /// encrypted it, so nothing is left to do; the vault clients move it into their vault first.
    /// </summary>
    public virtual void EncryptSerializedPassword(XElement item, string keyID, Dictionary<string, string>? props, string secretName)
    {
    }

    /// <summary>
    /// Decrypts cipherText with keyID as the password, or, when isSecret is true, reads the
    /// secret that cipherText names.
    /// </summary>
    public string? Decrypt(string cipherText, string? keyID, bool isSecret)
    {
        return isSecret ? DecryptFromSecret(cipherText, keyID) : DecryptFromKey(cipherText, keyID);
    }

    /// <summary>
    /// Reads a secret from the vault; there is no vault locally, so there is no secret.
    /// </summary>
    public virtual string? FetchSecret(string key)
    {
        return null;
    }

    protected virtual string? DecryptFromKey(string cipherText, string? keyID)
    {
        return EncryptionHelper.Decrypt(cipherText, keyID);
    }

    protected virtual string? DecryptFromSecret(string secretName, string? keyID)
    {
        throw new InvalidOperationException("The secret '" + secretName + "' is stored in a key vault that is not currently available");
    }
}
