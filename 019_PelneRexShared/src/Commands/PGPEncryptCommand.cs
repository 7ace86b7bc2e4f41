using System;
using System.IO;
using System.Linq;
using Org.BouncyCastle.Bcpg;
using Org.BouncyCastle.Bcpg.OpenPgp;
using Org.BouncyCastle.Security;

namespace PelneRex.Shared.Commands
{
    /// <summary>
    /// Encrypts FileToEncrypt with OpenPGP for the recipient's public key into EncryptedFilePath
    /// (binary OpenPGP message: AES-256 with an integrity packet, zip-compressed literal data under
    /// the file's name). RawPublicKeyBase64 holds the public key ring in base 64, binary or
    /// ASCII-armoured; its first key that can encrypt is used. Files go through OutputWriter when
    /// one is given, else the local disk. Execute returns EncryptedFilePath.
    /// </summary>
    public class PGPEncryptCommand : IWorkflowCommand
    {
        public FileOutputWriter OutputWriter { get; set; }

        public string FileToEncrypt { get; set; }

        public string EncryptedFilePath { get; set; }

        public string RawPublicKeyBase64 { get; set; }

        public int WorkflowAssociationInstanceID { get; set; }

        public object Execute()
        {
            if (string.IsNullOrWhiteSpace(RawPublicKeyBase64))
            {
                throw new InvalidOperationException("No PGP public key has been configured.");
            }

            var publicKey = ReadEncryptionKey(Convert.FromBase64String(RawPublicKeyBase64.Trim()));

            using (var output = OutputWriter != null ? OutputWriter.OpenWriteStream(EncryptedFilePath) : File.Create(EncryptedFilePath))
            using (var input = OutputWriter != null ? OutputWriter.OpenReadStream(FileToEncrypt) : File.OpenRead(FileToEncrypt))
            {
                var encryptor = new PgpEncryptedDataGenerator(SymmetricKeyAlgorithmTag.Aes256, true, new SecureRandom());
                encryptor.AddMethod(publicKey);
                using (var encrypted = encryptor.Open(output, new byte[1 << 16]))
                {
                    var compressor = new PgpCompressedDataGenerator(CompressionAlgorithmTag.Zip);
                    using (var compressed = compressor.Open(encrypted))
                    {
                        var literal = new PgpLiteralDataGenerator();
                        using (var literalStream = literal.Open(compressed, PgpLiteralData.Binary, Path.GetFileName(FileToEncrypt), DateTime.UtcNow, new byte[1 << 16]))
                        {
                            input.CopyTo(literalStream);
                        }
                    }
                }
            }

            return EncryptedFilePath;
        }

        private static PgpPublicKey ReadEncryptionKey(byte[] keyData)
        {
            using (var keyStream = PgpUtilities.GetDecoderStream(new MemoryStream(keyData)))
            {
                var bundle = new PgpPublicKeyRingBundle(keyStream);
                var key = bundle.GetKeyRings()
                    .SelectMany(ring => ring.GetPublicKeys())
                    .FirstOrDefault(k => k.IsEncryptionKey);
                return key ?? throw new InvalidOperationException("The PGP public key ring holds no key that can encrypt.");
            }
        }
    }
}
