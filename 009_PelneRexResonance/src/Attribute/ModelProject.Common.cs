/*
 * Three output fields of a model: its band, score and recommend field.
 */
namespace PelneRex.Resonance.Attribute
{
    public enum ModelOutputField
    {
        Band,
        Score,
        RecommendField,
    }
}
