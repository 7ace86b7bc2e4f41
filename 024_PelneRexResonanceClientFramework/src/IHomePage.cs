namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Marks the page shown in the main window's home frame (it is never closed or replaced like a tab's page).
    /// </summary>
    public interface IHomePage
    {
    }
}
