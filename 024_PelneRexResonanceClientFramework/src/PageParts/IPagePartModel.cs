using PelneRex.Shared.Personalization;

namespace PelneRex.Resonance.ClientFramework.PageParts
{
    /// <summary>
    /// The model behind a page part: it follows the part's host page and configuration.
    /// </summary>
    public interface IPagePartModel : System.ComponentModel.INotifyPropertyChanged
    {
        PagePartConfiguration? Configuration { get; set; }

        IClientPageHost? PageHost { get; }

        PagePart? ParentPagePart { get; set; }

        void OnPageHostLoaded(IClientPageHost pageHost);

        void OnConfigurationChanged();
    }
}
