/*
 * Reports three separate pass/fail checks plus two message strings, one general and one for
 * authentication; AMLHealthCheck derives from it.
 */
namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    public class MercuryHealthCheck
    {
        public bool Connectivity { get; set; }

        public bool ServiceAvailability { get; set; }

        public bool CredentialsCheck { get; set; }

        public string ErrorMessage { get; set; }

        public string AuthenticationErrorMessage { get; set; }
    }
}
