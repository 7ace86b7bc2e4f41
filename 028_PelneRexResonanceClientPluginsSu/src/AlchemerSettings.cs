/*
 * Holds the fixed base URI of the Alchemer API.
 */
namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo
{
    using System;

    public record AlchemerSettings
    {
        /// <summary>
        /// One static instance, shared by all callers.
        /// </summary>
        public static readonly Uri AlchemerServiceUrl = new Uri("https://api.alchemer.com/v5");
    }
}
