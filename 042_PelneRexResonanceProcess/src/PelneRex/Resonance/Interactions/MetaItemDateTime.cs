using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;

namespace PelneRex.Resonance.Interactions
{
    /// <summary>
    /// An interaction that is read-only and can output the current date and/or time.
    /// </summary>
    public class MetaItemDateTime : MetaItemBase
    {
        #region Constructors

        /// <summary>
        /// Create a new MetaItemDateTime instance.
        /// </summary>
        public MetaItemDateTime()
        {
        }

        /// <summary>
        /// Creates a new MetaItemDateTime instance.
        /// </summary>
        /// <param name="sName">The name of the new meta item.</param>
        public MetaItemDateTime(string sName)
            : base(sName, "", ColumnDataType.String)
        {
            IsUserDefined = false;
            // With this constructor the format is numeric month unless it is changed later.
            DateFormat = eDateFormat.Month;
            // Fixed items are marked as system-provided and grouped under one category.
            Category = "Date and Time";
            // The value is filled at once, so the item has a current value before it is first
            // read.
            SetValue();
            _Description = "Current date-time";

        }

        /// <summary>
        /// Creates a new MetaItemDateTime instance.
        /// </summary>
        /// <param name="sName">The name of the new meta item.</param>
        /// <param name="dateFormat">The date format of the meta item.</param>
        public MetaItemDateTime(string sName, eDateFormat dateFormat)
            : base(sName, "", ColumnDataType.String)
        {
            DateFormat = dateFormat;
            IsUserDefined = false;
            Category = "Date and Time";
            SetValue();
            _Description = "Current date-time";
        }

        #endregion

        #region Enums

        /// <summary>
        /// The date format required by the meta item.
        /// </summary>
        public enum eDateFormat
        {
            /// <summary>
            /// Numerical day of the current month
            /// </summary>
            Day,
            /// <summary>
            /// Alpha day of the current week
            /// </summary>
            DayString,
            /// <summary>
            /// Numerical month of the current year
            /// </summary>
            Month,
            /// <summary>
            /// Alpha month of the current year
            /// </summary>
            MonthString,
            /// <summary>
            /// Two-digit current year
            /// </summary>
            Year2Digit,
            /// <summary>
            /// Four-digit current year
            /// </summary>
            Year4Digit,
            /// <summary>
            /// Numerical hour of the current day
            /// </summary>
            Hour,
            /// <summary>
            /// Numerical minute of the current hour
            /// </summary>
            Minute,
            /// <summary>
            /// The current date, formatted in the system date format, ie: 31/01/2009
            /// </summary>
            CurrentDate,
            /// <summary>
            /// The current time, formatted in the system time format, ie: 4:31 PM
            /// </summary>
            CurrentTime,
            /// <summary>
            /// A formatted version of the current date
            /// </summary>
            Custom,
            /// <summary>
            /// Numeric day of the year
            /// </summary>
            DayOfTheYear,
            /// <summary>
            /// No case in SetValue handles this value, so it yields an empty string.
            /// </summary>
            DayOfTheWeek
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies the contents of this MetaItemDateTime as a new instance.
        /// </summary>
        /// <param name="suppressEvents">Not used.</param>
        /// <returns>The new MetaItemDateTime instance.</returns>
        public override IMetaItem Copy(bool suppressEvents)
        {
            var result = new MetaItemDateTime(
                this.Name,
                DateFormat)
            {
                CustomDateFormat = this.CustomDateFormat
            };

            return CopyBaseMeta(result);
        }

        #endregion


        private eDateFormat _dateFormat;
        private string? _customDateFormat;

        /// <summary>
        /// Get or sets the date format. 
        /// </summary>
        [SerializorProperty("df")]
        public eDateFormat DateFormat
        {
            get { return _dateFormat; }
            set { this._dateFormat = value; SetValue(); }
        }

        /// <summary>
        /// Gets the custom date format to return
        /// </summary>
        /// <remarks>
        /// http://msdn.microsoft.com/en-Au/library/8kb3ddd4.aspx
        /// </remarks>
        [SerializorProperty("cdf")]
        public string CustomDateFormat
        {
            get { return this._customDateFormat!; }
            set { this._customDateFormat = value; SetValue(); }
        }



        private void SetValue()
        {
            string val = "";
            switch (DateFormat)
            {
                case eDateFormat.Day: val = DateTime.Now.ToString("dd"); break;
                case eDateFormat.DayString: val = DateTime.Now.DayOfWeek.ToString(); break;
                case eDateFormat.Month: val = DateTime.Now.ToString("MM"); break;
                case eDateFormat.MonthString: val = DateTime.Now.ToString("MMM"); break;
                case eDateFormat.Year2Digit: val = DateTime.Now.ToString("yy"); break;
                case eDateFormat.Year4Digit: val = DateTime.Now.ToString("yyyy"); break;
                // "hh" is the 12-hour clock, so 16:00 gives "04".
                case eDateFormat.Hour: val = DateTime.Now.ToString("hh"); break;
                case eDateFormat.Minute: val = DateTime.Now.ToString("mm"); break;
                // CustomDateFormat is null until it is set, and a null format string gives the
                // default date-time format.
                case eDateFormat.Custom: val = DateTime.Now.ToString(CustomDateFormat); break;
                case eDateFormat.CurrentDate: val = DateTime.Now.ToShortDateString(); break;
                case eDateFormat.CurrentTime: val = DateTime.Now.ToShortTimeString(); break;
                case eDateFormat.DayOfTheYear:
                    val = DateTime.Now.DayOfYear.ToString();
                    // Pads the day of the year to three digits. Day 5 becomes "005" and day 45
                    // becomes "045".
                    if (val.Length == 2) val = "0" + val;
                    if (val.Length == 1) val = "00" + val;
                    break;
            }

            this._Value = val;
            // The default is kept equal to the current value, so saved items and copies show the
            // time of the last refresh.
            DefaultValue = val;
        }

        /// <summary>
        /// Gets or sets the value
        /// </summary>
        public override object Value
        {
            // The value is worked out again on every read, so it always gives the time of that
            // read. Assigning to it does nothing.
            get { SetValue(); return this._Value!; }
            // read - only
            set { }
        }
    }
}
