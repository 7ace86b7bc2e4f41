/*
 * Describes one world-clock entry: its time zone ID, display title, visibility flags and sort
 * position. Persisted properties carry short SerializorProperty keys, and setters notify only on
 * real changes. Order and IsFixedOrder satisfy IOrderedObject for use in an OrderedCollection.
 */
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public class WorldClockConfig : SerializorBase, IOrderedObject, ICloneable
    {
        private bool _isVisible;
        private bool _isDigitalClockVisible;
        private string _timeZoneID;
        private string _title;
        private int _order;
        /// <summary>
        /// Both booleans already start false, so those two assignments return early without
        /// notifying. The string fields start null, so setting them to String.Empty does raise
        /// change notifications.
        /// </summary>
        public WorldClockConfig()
        {
            this.IsVisible = false;
            this.IsDigitalClockVisible = false;
            this.TimeZoneID = String.Empty;
            this.Title = String.Empty;
        }

        [SerializorProperty("iV")]
        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                if (_isVisible == value)
                {
                    return;
                }
                _isVisible = value;
                RaisePropertyChanged(nameof(IsVisible));
            }
        }

        [SerializorProperty("iDCV")]
        public bool IsDigitalClockVisible
        {
            get
            {
                return _isDigitalClockVisible;
            }
            set
            {
                if (_isDigitalClockVisible == value)
                {
                    return;
                }
                _isDigitalClockVisible = value;
                RaisePropertyChanged(nameof(IsDigitalClockVisible));
            }
        }

        [SerializorProperty("tzID")]
        public string TimeZoneID
        {
            get
            {
                return _timeZoneID;
            }
            set
            {
                if (_timeZoneID == value)
                {
                    return;
                }
                _timeZoneID = value;
                RaisePropertyChanged(nameof(TimeZoneID));
            }
        }

        [SerializorProperty("tL")]
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (_title == value)
                {
                    return;
                }
                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        /// <summary>
        /// Sort position inside an OrderedCollection, persisted under key "oR".
        /// </summary>
        [SerializorProperty("oR")]
        public int Order
        {
            get
            {
                return _order;
            }
            set
            {
                if (_order == value)
                {
                    return;
                }
                _order = value;
                RaisePropertyChanged(nameof(Order));
            }
        }

        /// <summary>
        /// Reads always return false, and any assigned value is dropped.
        /// </summary>
        public bool IsFixedOrder
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// A shallow copy is enough here because the fields declared in this class are bools, an
        /// int and immutable strings. The copy's settings can therefore change without affecting
        /// the source.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
