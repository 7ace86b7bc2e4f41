using System.Collections;
using System.ComponentModel;

namespace PelneRex.Resonance.Client.Pages;

/// <summary>
/// Node for publish navigation: a unique identifier and untyped child items, with change
/// notification.
/// </summary>
public interface IPublishNavigationViewModel : INotifyPropertyChanged
{
    object UniqueID { get; }

    IEnumerable ChildItems { get; }
}
