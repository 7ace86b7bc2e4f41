using System;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.TextBuilder
{
    /// <summary>
    /// Various date parts to render into a string.
    /// </summary>
    public enum DatePartType
    {
        /// <summary>
        /// Values start at 1, so a default (zero) DatePartType falls through to the default case
        /// and renders as the day of the month.
        /// </summary>
        DayOfTheMonth = 1,
        DayNameShort,
        DayNameFull,
        Month,
        MonthNameShort,
        MonthNameFull,
        Year2Digits,
        Year4Digits,
        Hour,
        Minute,
        Second,
        Millisecond,        
        /// <summary>The whole date, year first (yyyyMMdd), as file names carry it.</summary>
        DateOnly,
        // The channels' words for the date part of a file name (the date, yyyyMMdd).
        Date = DateOnly,
        Now = DateOnly,
    }    

    /// <summary>
    /// Implements an <see cref="ITextPart"/> with context sensitive date/time values.
    /// </summary>
    public class TextPartDatePart : TextPartBase
    {
        #region Constructors
        /// <summary>
        /// Instantiate the date part
        /// </summary>
        public TextPartDatePart()
            : base()
        {
            this._isUniversalTime = false;
            this._datePart = DatePartType.DayOfTheMonth;
        }
        #endregion
        #region DatePart
        private DatePartType _datePart;

        /// <summary>
        /// Gets or sets the date part.
        /// </summary>
        /// <value>The date part.</value>
        [SerializorProperty("dP")]
        public DatePartType DatePart
        {
            get
            {
                return this._datePart;
            }

            set
            {
                if (this._datePart == value)
                    return;

                this.AddUndoRedoAction(this.UndoRedoPropertyName + " date part", x => this.DatePart = x, this._datePart, value);
                this._datePart = value;
                this.RaisePropertyChanged("DatePart");
                this.RaiseCurrentValueChange();
            }
        }
        #endregion

        #region IsUniversalTime
        private bool _isUniversalTime;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is universal time.
        /// </summary>
        /// <value><c>true</c> if this instance is universal time; otherwise, <c>false</c>.</value>
        [SerializorProperty("uT")]
        public bool IsUniversalTime
        {
            get
            {
                return this._isUniversalTime;
            }
            // Unlike DatePart, this change records no undo action.
            set
            {
                if (this._isUniversalTime == value)
                    return;

                this._isUniversalTime = value;
                this.RaisePropertyChanged("IsUniversalTime");
                this.RaiseCurrentValueChange();
            }
        }
        #endregion

        #region ITextPart Members
        /// <summary>
        /// Gets the current system date.
        /// </summary>
        /// <value>The date string.</value>
        [System.ComponentModel.Localizable(false)]
        public override string Text
        {
            // Evaluated on every read, so two reads can differ, and a part read twice in one build
            // can give inconsistent values near a boundary.
            get
            {
                // Get the current date
                DateTime now = DateTime.Now;
                // Now is read first and replaced when universal time is set.
                if (this._isUniversalTime)
                {
                    now = DateTime.UtcNow;
                }


                var asStr = "";
                // Get the specific datepart
                switch (this._datePart)
                {
                    case DatePartType.DayOfTheMonth:
                        // Formats use the current culture, so short and full day and month names
                        // follow the thread culture.
                        asStr = now.ToString("dd");
                        break;
                    case DatePartType.DayNameShort:
                        asStr = now.ToString("ddd");
                        break;
                    case DatePartType.DayNameFull:
                        asStr = now.ToString("dddd");
                        break;
                    case DatePartType.Month:
                        asStr = now.ToString("MM");
                        break;
                    case DatePartType.MonthNameShort:
                        asStr = now.ToString("MMM");
                        break;
                    case DatePartType.MonthNameFull:
                        asStr = now.ToString("MMMM");
                        break;
                    case DatePartType.Year2Digits:
                        // Two-digit year, e.g. 2024 gives "24".
                        asStr = now.ToString("yy");
                        break;
                    case DatePartType.Year4Digits:
                        asStr = now.ToString("yyyy");
                        break;
                    case DatePartType.Hour:
                        // 24-hour clock with leading zero, e.g. 3 PM gives "15".
                        asStr = now.ToString("HH");
                        break;
                    case DatePartType.Minute:
                        asStr = now.ToString("mm");
                        break;
                    case DatePartType.Second:
                        asStr = now.ToString("ss");
                        break;
                    case DatePartType.Millisecond:
                        // Milliseconds padded to three digits, e.g. 7 ms gives "007".
                        asStr = now.ToString("fff");
                        break;
                    case DatePartType.DateOnly:
                        asStr = now.ToString("yyyyMMdd");
                        break;
                    default:
                        asStr = now.ToString("dd");
                        break;
                }

                return asStr;
            }
        }

        /// <summary>
        /// Clone a new <see cref="TextPartDatePart"/> instance with the same properties.
        /// </summary>
        /// <returns></returns>
        public override ITextPart Clone()
        {
            return new TextPartDatePart
            {
                Name = this.Name,
                DatePart = this._datePart,
                IsUniversalTime = this._isUniversalTime
            };
        }
        #endregion
    }
}
