using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// A custom object field as the bulk API lists it; the same shape as a contact field.
    /// </summary>
    public class CustomObjectField : ContactField
    {
    }
}
