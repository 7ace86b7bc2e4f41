using System;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Shared.Security
{
    /// <summary>
    /// The results of a remote validation operation.
    /// </summary>
    public class RemoteValidationResult
    {
        /// <summary>
        /// The timestamp of the validation.
        /// </summary>
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Whether the remote validation service reported the license as valid.
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>
        /// The message to show for this validation result.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Whether an update for the license is available on the remote validation service.
        /// </summary>
        public bool IsUpdateAvailable { get; set; }

        /// <summary>
        /// The XML returned from the validation service as the body of the response.
        /// </summary>
        public XElement XML { get; set; }
    }
}
