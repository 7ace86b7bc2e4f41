/*
 * Represents a file component of an offer that is not message content, storing creation and
 * modification times in UTC and exposing local-time views of them.
 */
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// A file based component for a offer.
    /// </summary>
    public class DigitalContentFile : FileContentBase
    {
        private DateTime _creationDateUTC;
        private DateTime _modifiedDateUTC;

        public override bool IsMessageContent => false;
        public override string SubTypeName => "File";

        /// <summary>
        /// Gets or sets the creation date of the content.
        /// </summary>
        [SerializorProperty("cdu")]
        public DateTime CreationDateUTC
        {
            get
            {
                return _creationDateUTC;
            }
            set
            {
                // Because CreationDate is derived from this field, a change raises notifications
                // for both the local and the UTC property.
                if (_creationDateUTC == value)
                    return;
                _creationDateUTC = value;
                RaisePropertyChanged(nameof(CreationDate));
                RaisePropertyChanged(nameof(CreationDateUTC));
            }
        }

        /// <summary>
        /// Gets or sets the modified date of the content.
        /// </summary>
        [SerializorProperty("mdu")]
        public DateTime ModifiedDateUTC
        {
            get
            {
                return _modifiedDateUTC;
            }
            set
            {
                // Because ModifiedDate is derived from this field, a change raises notifications
                // for both the local and the UTC property.
                if (_modifiedDateUTC == value)
                    return;
                _modifiedDateUTC = value;
                RaisePropertyChanged(nameof(ModifiedDate));
                RaisePropertyChanged(nameof(ModifiedDateUTC));
            }
        }

        public override bool IsRealtimeSmartAssetEnabled => false;

        /// <summary>
        /// ToLocalTime converts on every read using the machine's current time zone; a value of
        /// Unspecified kind is treated as UTC, so a stored 12:00 reads as 13:00 on a machine one
        /// hour ahead of UTC.
        /// </summary>
        public DateTime CreationDate => _creationDateUTC.ToLocalTime();

        public DateTime ModifiedDate => _modifiedDateUTC.ToLocalTime();

        public override string EmbeddedTag => "File";
    }
}
