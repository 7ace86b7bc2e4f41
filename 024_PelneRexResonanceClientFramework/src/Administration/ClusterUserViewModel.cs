using PelneRex.Shared.Security;
using System.ComponentModel;

namespace PelneRex.Resonance.ClientFramework.Administration;

/// <summary>
/// A row of the "add cluster users" list: one user of the cluster, ticked to be added to this tenant.
/// </summary>
public class ClusterUserViewModel : INotifyPropertyChanged
{
    private bool _isChecked;

    public ClusterUserViewModel(User user)
    {
        this.AttachedUser = user;
    }

    public User AttachedUser { get; }

    public string Username => this.AttachedUser.Username;

    public bool IsChecked
    {
        get
        {
            return _isChecked;
        }
        set
        {
            if (_isChecked == value)
            {
                return;
            }
            _isChecked = value;
            RaisePropertyChanged(nameof(IsChecked));
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    private void RaisePropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
