/*
 * Settings that RealtimeServiceClient reads for the base address and to choose between a static
 * key and username/password token login.
 */
namespace PelneRex.Resonance.Web.Shared.RealtimeService;
public class RealtimeServiceDetails
{
    public Guid ClientID { get; set; }

    public string ServiceAddress { get; set; }

    public string AuthKey { get; set; }

    public bool UseCredentials { get; set; }

    public string Username { get; set; }
    public string Password { get; set; }
}
