/*
 * A named type for a list of strings, adding nothing to List<string>.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.ClientFramework.Helpers;

public class StringList : List<string>
{
}
