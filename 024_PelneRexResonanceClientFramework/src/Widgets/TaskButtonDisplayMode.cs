/*
 * Chooses between list and icon display; List, value zero, is the default.
 */
namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public enum TaskButtonDisplayMode
    {
        List,
        Icon
    }
}
