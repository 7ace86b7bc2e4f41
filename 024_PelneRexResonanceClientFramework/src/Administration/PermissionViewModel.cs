/*
 * Wraps a UserPermission for display. Name and Description read through to that permission, while
 * IsChecked is a separate flag held here, not on the permission.
 */
using PelneRex.Shared.Security;
using System.ComponentModel;

namespace PelneRex.Resonance.ClientFramework.Administration;

/// <summary>
/// A row of the user group window's permission list: one permission, ticked when the group holds it.
/// </summary>
public class PermissionViewModel : INotifyPropertyChanged
{
    private bool _isChecked;

    public PermissionViewModel(UserPermission permission)
    {
        // Name and Description dereference this, so a null permission fails only when they are
        // read.
        this.AttachedPermission = permission;
    }

    public UserPermission AttachedPermission { get; }

    public string Name => this.AttachedPermission.Name;

    public string Description => this.AttachedPermission.Description;

    public bool IsChecked
    {
        get
        {
            return _isChecked;
        }
        set
        {
            // Redundant sets raise no PropertyChanged.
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
