/*
 * BlockOutput adds no members and passes both primary-constructor arguments unchanged to
 * BlockOutputBase.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Shared;

namespace PelneRex.Resonance.Process.Dataflow;

public class BlockOutput(string sampName, IAudienceBlock block) : BlockOutputBase(sampName, block)
{
}
