/*
 * Chooses which OAuth grant a channel uses: password or credentials.
 */
namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public enum OAuthGrantType
    {
        Password = 0,
        Credentials = 1
    }
}
