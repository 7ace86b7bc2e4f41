/*
 * Fixes the generic SerializorClientPage base to PagePartContainer items and adds no members of
 * its own.
 */
using PelneRex.Shared.Serialization;
#nullable enable
namespace PelneRex.Resonance.ClientFramework.Pages
{
    public class DashboardClientPage : SerializorClientPage<PelneRex.Shared.Personalization.PagePartContainer>
    {
    }
}
