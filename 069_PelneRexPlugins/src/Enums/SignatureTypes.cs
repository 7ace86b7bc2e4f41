/*
 * Three signature kinds with explicit values 0 to 2.
 */
namespace PelneRex.Plugins.Enums
{
    public enum SignatureTypes
    {
        HMACSHA1 = 0, 
        Plaintext = 1, 
        RSASHA1 = 2
    }
}
