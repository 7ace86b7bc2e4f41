/*
 * Holds a point on the campaign canvas. Its coordinates are strings in the JSON, and Type defaults
 * to the position type name.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// A place on the campaign canvas.
    /// </summary>
    public class Position
    {
        [JsonProperty("type")]
        public string Type { get; set; } = "Position";

        [JsonProperty("x")]
        public string AxisX { get; set; }

        [JsonProperty("y")]
        public string AxisY { get; set; }
    }
}
