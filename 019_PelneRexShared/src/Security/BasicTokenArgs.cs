/*
 * Simple ITokenArgs holding a token key and a code that APIAccessTokenPool.Get may overwrite.
 */
namespace PelneRex.Shared.Security
{
    public class BasicTokenArgs : ITokenArgs
    {
        public string TokenKey { get; set; }
        public string Code { get; set; }
    }
}
