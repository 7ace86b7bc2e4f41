using System;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    /// Test settings for real-time content: ramp-up, sample percentage and an active date window.
    /// </summary>
    public interface IRealtimeTestContent
    {
        eRampUpMode RampUpMode { get; set; }
        RampUpSettings RampUpOptions { get; set; }
        /// <summary>
        /// Nullable, so a sample percentage may be left unset.
        /// </summary>
        double? SamplePercent { get; set; }
        /// <summary>
        /// Nullable dates leave the window open at either end.
        /// </summary>
        DateTime? ActivationDate { get; set; }
        DateTime? ExpiryDate { get; set; }

        /// <summary>
        /// Controls if the content subsystem is able to return the default content when none of the rules are throwning.
        /// </summary>
        bool EnableReturnDefaultCheckbox { get; }

        /// <summary>
        /// The actual content selection mode that controls how the content subsystem selects content from the
        /// available SmartAsset choices.
        /// </summary>
        bool SelectionModeReturnDefault { get; set; }
    }
}
