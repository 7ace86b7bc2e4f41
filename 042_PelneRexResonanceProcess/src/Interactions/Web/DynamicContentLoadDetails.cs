/*
 * Per-page accumulator filled while the tracking script is built: first asset address, geolocation
 * need, and master divs per distinct message list.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public class DynamicContentLoadDetails
    {
        public String Address { get; set; } = String.Empty;
        public Boolean ContainsGeoLocation { get; set; }
        public List<string> MasterMessageDivs { get; set; } = new List<string>();
        public List<Guid> MessageLists { get; set; } = new List<Guid>();
    }
}
