/*
 * Sampling for cell codes: take all (0), by volume (1), or by percent (2).
 */
namespace PelneRex.Resonance.Process.Dataflow;

public enum eCellCodeSamplingRule
{
    TakeAll = 0,
    Volume,
    Percent
}
