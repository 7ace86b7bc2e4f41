using System.Data.Common;
using System.Linq;
using PelneRex.Resonance.Web.Shared.Base;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;

namespace PelneRex.Shared.Security
{
    /// <summary>
    /// Remote validation details obtained from the configuration.
    /// </summary>
    public class RemoteValidationDetails
    {
        /// <summary>
        /// The license key.
        /// </summary>
        public string ActivationKey { get; set; }

        /// <summary>
        /// The license ID.
        /// </summary>
        public string LicenseID { get; set; }

        /// <summary>
        /// The URL of the validation service.
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        /// The user credential, if any, required to communicate with the validation service.
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// The password credential, if any, required to communicate with the validation service.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// The amount of time between checks in hours.
        /// </summary>
        public int Frequency { get; set; }

        /// <summary>
        /// The maximum number of days to allow without a successful connection.
        /// </summary>
        public int MaxDays { get; set; }
    }
}
