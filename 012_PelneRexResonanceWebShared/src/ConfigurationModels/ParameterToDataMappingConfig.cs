using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using PelneRex.Resonance.Web.Shared;

namespace PelneRex.Resonance.Web.Shared.ConfigurationModels
{
    public class ParameterToDataMappingConfig
    {
        public string ParameterName { get; set; }

        public string CALName { get; set; }
    }
}
