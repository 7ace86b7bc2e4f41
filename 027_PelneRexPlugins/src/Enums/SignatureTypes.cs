/*
 * Signature method kinds; HMACSHA1 is value zero, the default.
 */
namespace PelneRex.Plugins.Enums;
public enum SignatureTypes
{
    HMACSHA1,
    Plaintext,
    RSASHA1,
}
