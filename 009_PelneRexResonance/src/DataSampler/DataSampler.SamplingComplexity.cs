/*
 * Levels returned by a data sampler's GetSamplingComplexity: none, simple or complex.
 */
namespace PelneRex.Resonance.DataSampler
{
    public enum SamplingComplexity
    {
        None,
        Simple,
        Complex
    }
}
