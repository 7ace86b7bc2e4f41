using System;

namespace PelneRex.Shared.Plugins
{
    /// <summary>
    /// A resonance attribute, named by the dataflow designer's using directives; it holds nothing that they call.
    /// </summary>
    public class ResonanceAttribute : Attribute
    {
    }
}
