namespace PelneRex.Resonance.DatabaseAgent
{
    /// <summary>
    /// The authentication server's answer to a refused token request.
    /// </summary>
    public class TokenResponseFailure
    {
        public string? error { get; set; }

        public string? error_description { get; set; }
    }
}
