namespace PelneRex.Resonance.DatabaseAgent
{
    /// <summary>
    /// The authentication server's answer to a token request (OIDC mode): the access token, the
    /// refresh token used for the next request, and the token's lifetime in seconds.
    /// </summary>
    public class TokenResponseSuccess
    {
        public string? access_token { get; set; }

        public string? refresh_token { get; set; }

        public int expires_in { get; set; }
    }
}
