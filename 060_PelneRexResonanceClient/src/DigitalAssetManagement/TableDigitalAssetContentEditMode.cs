/*
 * Part of a table asset being edited: the content, the header or the footer.
 */
namespace PelneRex.Resonance.Client.DigitalAssetManagement;

public enum TableDigitalAssetContentEditMode
{
    Content,
    Header,
    Footer
}
