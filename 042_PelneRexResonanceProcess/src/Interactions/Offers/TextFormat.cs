/*
 * Text payload format choices: plain text, JSON or XML.
 */
namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public enum TextFormat
    {
        Text,
        JSON,
        XML
    }
}
