/*
 * An address plus optional credentials; Address stays null until configuration sets it.
 */
namespace PelneRex.Shared.Configuration.Core
{
    public record MercuryConfig
    {
        public string Address { get; set; } = null!;
        public string? Username { get; set; }
        public string? Password { get; set; }
    }
}
