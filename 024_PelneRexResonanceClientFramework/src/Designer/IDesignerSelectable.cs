namespace PelneRex.Resonance.ClientFramework.Designer
{
    /// <summary>
    /// Something on a designer canvas that can be selected (elements and connections).
    /// </summary>
    public interface IDesignerSelectable
    {
        bool IsSelected { get; set; }
    }
}
