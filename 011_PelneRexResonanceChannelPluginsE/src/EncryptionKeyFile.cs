/*
 * Keeps a key file's bytes as a Base64 string so they serialize with the item. SetFile reads the
 * file, names the item from the key type and file name, and stores the encoded bytes.
 * GetPgpKeyFileStream decodes that string back into a new in-memory stream, so it returns null
 * until a value has been set.
 */
using PelneRex.Shared.Serialization;
using System.ComponentModel;
using System.IO;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    public class EncryptionKeyFile : SerializorBase
    {
        string _rawPublicKeyBase64;

        [SerializorProperty("rPKB")]
        public string RawPublicKeyBase64
        {
            get
            {
                return _rawPublicKeyBase64;
            }
            set
            {
                // An equal value returns without raising a change notification.
                if (_rawPublicKeyBase64 == value)
                {
                    return;
                }
                _rawPublicKeyBase64 = value;
                this.RaisePropertyChanged(nameof(RawPublicKeyBase64));
            }
        }

        [Localizable(false)]
        public void SetFile(string publicKeyFilePath, EncryptionKeyType encryptionKeyType)
        {
            var pgpKeyInfo = new FileInfo(publicKeyFilePath);
            // Only Public is labelled "Public Key"; every other key type gets "Private Key",
            // so key.asc gives "Public Key - key.asc".
            string fileType = encryptionKeyType == EncryptionKeyType.Public ? "Public Key" : "Private Key";
            Name = $"{fileType} - {pgpKeyInfo.Name}";
            // FileShare.ReadWrite lets the file be read even while another process has it open for
            // writing.
            using (var fs = pgpKeyInfo.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var ms = new MemoryStream())
            {
                fs.CopyTo(ms);
                if (ms.CanSeek)
                {
                    ms.Position = 0;
                    // ToArray copies the whole buffer, so 3 file bytes become 4 Base64 characters.
                    RawPublicKeyBase64 = System.Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public Stream? GetPgpKeyFileStream()
        {
            // A null, empty or whitespace-only value gives null; otherwise each call returns a
            // separate stream that the caller owns.
            return string.IsNullOrWhiteSpace(RawPublicKeyBase64)
                        ? null
                        : new MemoryStream(System.Convert.FromBase64String(RawPublicKeyBase64));
        }
    }
}
