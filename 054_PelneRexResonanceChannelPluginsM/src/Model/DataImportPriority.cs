/*
 * Ranks data import priority from Low at zero to Urgent at three.
 */
namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model;

public enum DataImportPriority
{
    Low = 0,
    Normal = 1,
    High = 2,
    Urgent = 3
}
