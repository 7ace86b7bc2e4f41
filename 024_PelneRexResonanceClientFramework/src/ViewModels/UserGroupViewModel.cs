/*
 * Wraps one UserGroup for a chooser list, adding two independent flags, checked and selected, that
 * raise PropertyChanged only on a real change. Nothing here links the two flags.
 */
using System;
using System.ComponentModel;
using PelneRex.Shared.Security;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// A user group in a group chooser, with the checked (several groups) and selected (one group)
    /// states; name and description read through to the group.
    /// </summary>
    public class UserGroupViewModel : INotifyPropertyChanged
    {
        private bool _isChecked;
        private bool _isSelected;

        public UserGroupViewModel(UserGroup userGroup)
        {
            // The group is fixed for the view model's life, and a null group is accepted.
            AttachedUserGroup = userGroup;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public UserGroup AttachedUserGroup { get; }

        /// <summary>
        /// With no group, ID is Guid.Empty and Name and Description are null, so ToString also
        /// returns null.
        /// </summary>
        public Guid ID => AttachedUserGroup?.ID ?? Guid.Empty;

        public string Name => AttachedUserGroup?.Name;

        public string Description => AttachedUserGroup?.Description;

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (_isChecked != value)
                {
                    _isChecked = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsChecked)));
                }
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
                }
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
