/*
 * Holds one destination account's selection flag, name and numeric id as change-notifying
 * properties. Each setter compares the incoming value with its backing field and returns early on
 * a match, so the base class's RaisePropertyChanged runs only on a real change.
 */
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
    [Serializable]
    public class DestinationAccount : SerializorBase
    {
        private bool _isSelected;

        [SerializorProperty("iS")]
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // Assigning true twice in a row raises only one notification, for the first
                // assignment.
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        private string _destinationAccountName;

        [SerializorProperty("dAc")]
        public string DestinationAccountName
        {
            get { return _destinationAccountName; }
            set
            {
                // String equality compares contents, so an equal string from a separate instance,
                // or null over null, raises nothing.
                if (_destinationAccountName == value)
                {
                    return;
                }

                _destinationAccountName = value;
                RaisePropertyChanged(nameof(DestinationAccountName));
            }
        }

        private int _destinationAccountId;

        [SerializorProperty("dTa")]
        public int DestinationAccountId
        {
            get { return _destinationAccountId; }
            set
            {
                if (_destinationAccountId == value)
                {
                    return;
                }

                _destinationAccountId = value;
                RaisePropertyChanged(nameof(DestinationAccountId));
            }
        }
    }
}
