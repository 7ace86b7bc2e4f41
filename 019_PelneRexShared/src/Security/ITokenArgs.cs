/*
 * Carries a token key and a code as settable strings.
 */
namespace PelneRex.Shared.Security
{
    public interface ITokenArgs
    {
        string TokenKey { get; set; }

        string Code { get; set; }
    }
}
