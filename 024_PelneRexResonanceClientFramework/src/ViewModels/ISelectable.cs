/*
 * Declares one read-write selection flag for items a view can select.
 */
namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    public interface ISelectable
    {
        bool IsSelected { get; set; }
    }
}
