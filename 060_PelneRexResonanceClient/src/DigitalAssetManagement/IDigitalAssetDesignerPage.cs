/*
 * Contract for a digital asset designer page. It is initialised with a session and told before and
 * after its current item changes. Before a save, it gets a ref cancel flag it can set, and it is
 * also told about navigation and loss of focus.
 */
using PelneRex.Resonance.ClientFramework;
using PelneRex.Shared.ContentManagement;

namespace PelneRex.Resonance.Client.DigitalAssetManagement;

public interface IDigitalAssetDesignerPage
{
    IDigitalContent CurrentItem { get; set; }

    void Initialise(ClientSession currentSession);

    bool CanAccessToolbar();

    void OnBeforeCurrentItemChanged(IDigitalContent newItem);

    void OnCurrentItemChanged();

    void OnBeforeCurrentItemSaved(bool forceSaveAs, object commandParameter, ref bool cancel);

    void OnAfterNavigateTo(string sourcePageTitle, string fullPath, Dictionary<string, object> arguments);

    void OnAfterPageLostFocus();
}
