/*
 * Extends the inherited health-check flags with a version string and a version-match flag.
 */
using System;

namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    public class AMLHealthCheck : MercuryHealthCheck
    {
        public bool IsCorrectVersion { get; set; }

        public string Version { get; set; }
    }
}
