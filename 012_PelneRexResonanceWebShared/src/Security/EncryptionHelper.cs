/*
 * Password-based AES encryption for strings, byte arrays and streams, plus one process-wide
 * EncryptionClient that can be swapped for a cloud key store plugin. Every method derives the key
 * and IV from the password with PBKDF2 over a fixed salt, so the same password and input always
 * give the same output. Encrypted strings carry a four-character marker before their Base64 text,
 * which Decrypt checks to decide how to handle them; the byte and stream methods use no marker.
 */
using System.Security.Cryptography;
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Web.Shared.Plugins;
using PelneRex.Shared.Configuration.Security;

namespace PelneRex.Resonance.Web.Shared.Security;

public static class EncryptionHelper
{
    /// <summary>
    /// Shared by every key derivation; changing it makes all data encrypted earlier impossible to
    /// decrypt.
    /// </summary>
    private static readonly byte[] Salt = "SALT_PLACEHOLDER_24BYTES"u8.ToArray();

    private static EncryptionClient _client;
    
    /// <summary>
    /// Only SetEncryptionClient sets this, so a client created lazily by the Client getter does not
    /// count as initialized.
    /// </summary>
    private static bool _encryptionClientInitialized;
    
    /// <summary>
    /// PBKDF2 with 1000 iterations and SHA-1 yields 48 bytes: the first 32 become the AES-256 key
    /// and the last 16 the IV, matching AES's 16-byte block.
    /// </summary>
    private static (byte[] Key, byte[] IV) DeriveKeyAndIV(string password)
    {
        byte[] combinedBytes = Rfc2898DeriveBytes.Pbkdf2(password, Salt, 1000, HashAlgorithmName.SHA1, 48);
        return (combinedBytes[..32], combinedBytes[32..]);
    }

    public static bool IsEncryptionClientInitialized => _encryptionClientInitialized && _client != null;

    /// <summary>
    /// Creates a plain EncryptionClient on first read if none has been set.
    /// </summary>
    public static EncryptionClient Client
    {
        get
        {
            if (_client == null)
            {
                _client = new EncryptionClient();
            }

            return _client;
        }
    }

    /// <summary>
    /// Replaces the shared client with one chosen from config and marks it initialized; later reads
    /// of Client return it.
    /// </summary>
    public static void SetEncryptionClient(KeyVaultConfiguration config, CloudIdentitySettings identitySettings)
    {
        _client = GetEncryptionClient(config, identitySettings);
        _encryptionClientInitialized = true;
    }

    /// <summary>
    /// Loads a provider-specific client from a plugin assembly by type name and applies the
    /// settings only when UseForConfigPasswords is true and Provider is Azure, Google or Amazon. A
    /// null config or any other provider gives a plain EncryptionClient.
    /// </summary>
    public static EncryptionClient GetEncryptionClient(KeyVaultConfiguration config, CloudIdentitySettings identitySettings)
    {
        if (config?.UseForConfigPasswords == true && config?.Provider == CloudProvider.Azure)
        {
            var newClient = PluginClassCreator.CreateObject<EncryptionClient>("PelneRex.Azure.Server", "PelneRex.Azure.Server.AzureKeyVault.AzureKeyVaultClient");
            newClient.ApplySettings(config, identitySettings);
            return newClient;
        }
        if (config?.UseForConfigPasswords == true && config?.Provider == CloudProvider.Google)
        {
            var newClient = PluginClassCreator.CreateObject<EncryptionClient>("PelneRex.Google.Server", "PelneRex.Google.Server.GoogleSecretManager.GoogleSecretManagerClient");
            newClient.ApplySettings(config, identitySettings);
            return newClient;
        }
        if (config?.UseForConfigPasswords == true && config?.Provider == CloudProvider.Amazon)
        {
            var newClient = PluginClassCreator.CreateObject<EncryptionClient>("PelneRex.Amazon.Server", "PelneRex.Amazon.Server.AmazonSecretManager.AmazonSecretManagerClient");
            newClient.ApplySettings(config, identitySettings);
            return newClient;
        }
        return new EncryptionClient();
    }
    
    /// <summary>
    /// Text goes through StreamWriter's default UTF-8 encoding. Disposing the writer at the end of
    /// the block also disposes the CryptoStream, which writes the final padded block before
    /// memoryStream.ToArray is read.
    /// </summary>
    public static string Encrypt(string clearText, string password, bool urlEnabled = false)
    {
        var (key, iv) = DeriveKeyAndIV(password);
        using var aes = Aes.Create();
        aes.Key = key;
        aes.IV = iv;

        var encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

        using var memoryStream = new MemoryStream();
        using CryptoStream cryptoStream = new(memoryStream, encryptor, CryptoStreamMode.Write);
        using (var streamWriter = new StreamWriter(cryptoStream))
        {
            streamWriter.Write(clearText);
        }

        // Decrypt recognizes this prefix; the Base64 that follows is the standard alphabet, not
        // the URL-safe one.
        return "$v51" + Convert.ToBase64String(memoryStream.ToArray());
    }
    
    /// <summary>
    /// Returns raw cipher bytes with no marker. FlushFinalBlock writes the padded last block, so
    /// the output is the input rounded up to the next multiple of 16: 20 bytes give 32, and 16
    /// bytes also give 32.
    /// </summary>
    public static byte[] EncryptToBytes(byte[] clearText, string password, bool urlEnabled = false)
    {
        var (key, iv) = DeriveKeyAndIV(password);
        using var aes = Aes.Create();
        aes.Key = key;
        aes.IV = iv;

        var encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

        using var memoryStream = new MemoryStream();
        using CryptoStream cryptoStream = new(memoryStream, encryptor, CryptoStreamMode.Write);
        cryptoStream.Write(clearText);
        cryptoStream.FlushFinalBlock();
        return memoryStream.ToArray();
    }
    
    /// <summary>
    /// Decrypts while copying all plaintext into a new MemoryStream, whose Position is left at the
    /// end, so callers must reset it before reading. Disposing the CryptoStream also disposes
    /// cipherData.
    /// </summary>
    public static MemoryStream DecryptStream(Stream cipherData, string password)
    {
        var (key, iv) = DeriveKeyAndIV(password);

        using var aes = Aes.Create();
        aes.Key = key;
        aes.IV = iv;

        var decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

        using var csDecrypt = new CryptoStream(cipherData, decryptor, CryptoStreamMode.Read);
        var srDecrypted = new MemoryStream();
        csDecrypt.CopyTo(srDecrypted);
        return srDecrypted;
    }
    
    /// <summary>
    /// Async form of DecryptStream, with the same position and disposal behaviour.
    /// </summary>
    public static async Task<MemoryStream> DecryptStreamAsync(Stream cipherData, string password)
    {
        var (key, iv) = DeriveKeyAndIV(password);

        using var aesAlg = Aes.Create();
        aesAlg.Key = key;
        aesAlg.IV = iv;

        var decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);
        await using var csDecrypt = new CryptoStream(cipherData, decryptor, CryptoStreamMode.Read);
        var srDecrypted = new MemoryStream();
        await csDecrypt.CopyToAsync(srDecrypted);
        return srDecrypted;
    }
    
    /// <summary>
    /// Null returns null. Strings with either four-character marker are stripped, Base64-decoded
    /// and decrypted. Strings starting with "*a" throw. Anything else is logged as an unsupported
    /// format and returned unchanged, so plain text passes through.
    /// </summary>
    public static string Decrypt(string cipherText, string password)
    {
        if (cipherText == null)
        {
            return null;
        }

        if (cipherText.StartsWith("$v51") || cipherText.StartsWith("*v51"))
        {
            // Remove(0, 4) drops exactly the marker, whichever of the two matched.
            var cipherData = Convert.FromBase64String(cipherText.Remove(0, 4));
            var (key, iv) = DeriveKeyAndIV(password);
            return DecryptAES(cipherData, key, iv);
        }
        else if (cipherText.StartsWith("*a"))
        {
            throw new Exception("The encrypted string has been stored in a key vault that is not currently available");
        }
        else
        {
            TraceLogHelper.Logger?.LogError("The string was encrypted in an older version of NORTALIA using an encryption method that is no longer supported");
            return cipherText;
        }
    }

    /// <summary>
    /// StreamReader reads UTF-8 by default, matching the encoding Encrypt's StreamWriter used.
    /// </summary>
    private static string DecryptAES(byte[] cipherData, byte[] Key, byte[] IV)
    {
        // Create an Aes object  
        // with the specified key and IV.  
        using var aesAlg = Aes.Create();
        aesAlg.Key = Key;
        aesAlg.IV = IV;

        // Create a decryptor to perform the stream transform.  
        var decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

        // Create the streams used for decryption.  
        using var msDecrypt = new MemoryStream(cipherData);
        using var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);
        using var srDecrypt = new StreamReader(csDecrypt);
        return srDecrypt.ReadToEnd();
    }

}
