using PelneRex.Shared.Serialization;
#nullable enable
namespace PelneRex.Resonance.ClientFramework.Pages
{
    /// <summary>
    /// Page base type fixing the edited item type to WikiWebPage (the wiki browser page).
    /// </summary>
    public class WikiClientPage : SerializorClientPage<PelneRex.Resonance.Process.General.WikiWebPage>
    {
    }
}
