/*
 * Wraps a System.Diagnostics.PerformanceCounter described by serialisable category, counter,
 * instance and machine settings, and exposes its latest reading and failure state through
 * change-notifying properties. InitialiseCounter builds and primes the underlying counter,
 * RefreshValue reads the next value, and CloseCounter releases it. When RefreshValue finds no
 * counter, it initialises one itself and closes it again after that single read. Errors in
 * initialising or reading are caught and recorded in LastRequestFailed, LastFailureMessage and
 * LastFailureDetails rather than thrown to the caller. LastValueString formats LastValue with the
 * optional multiplier and format string, so every setter that affects it also raises a change for
 * it.
 */
using PelneRex.Shared.Exceptions;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace PelneRex.Shared.HealthCheck
{
    /// <summary>
    /// Only members marked DataMember are serialised, so CounterDoesNotExist, LastValueString and
    /// the live counter are not carried across; a deserialised instance has no counter until
    /// RefreshValue or InitialiseCounter creates one.
    /// </summary>
    [DataContract]
    public class ServerPerformanceCounter : INotifyPropertyChanged
    {
        #region Constructor

        /// <summary>
        /// Group starts as "General", while the other text settings start as null.
        /// </summary>
        public ServerPerformanceCounter()
        {
            Group = "General";
            CounterDoesNotExist = false;
        }

        #endregion Constructor

        #region Private Properties

        /// <summary>
        /// Holds the live counter; it is null before initialisation, after CloseCounter, and when
        /// initialisation failed before the constructor returned.
        /// </summary>
        private System.Diagnostics.PerformanceCounter InternalCounter;

        private string _Group;

        private string _Name;

        private string _MachineName;

        private string _CategoryName;

        private string _CounterName;

        private string _InstanceName;

        /// <summary>
        /// Stays null until a read succeeds, and a later failed read leaves the previous value in
        /// place.
        /// </summary>
        private float? _LastValue;

        private bool _LastRequestFailed;

        private string _LastFailureMessage;

        private string _LastFailureDetails;

        private bool _CounterDoesNotExist;

        private float? _ValueStringMultiplier;

        private string _ValueStringFormat;

        #endregion Private Properties

        #region Public Properties

        [DataMember]
        public string Group
        {
            get { return _Group; }
            set
            {
                // The equality check skips the event when the value is unchanged; string ==
                // compares contents, so assigning an equal string raises nothing.
                if (_Group == value)
                    return;

                _Group = value;
                RaisePropertyChanged("Group");
            }
        }

        [DataMember]
        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name == value)
                    return;

                _Name = value;
                RaisePropertyChanged("Name");
            }
        }

        [DataMember]
        public string MachineName
        {
            get { return _MachineName; }
            set
            {
                if (_MachineName == value)
                    return;

                _MachineName = value;
                RaisePropertyChanged("MachineName");
            }
        }

        [DataMember]
        public string CategoryName
        {
            get { return _CategoryName; }
            set
            {
                if (_CategoryName == value)
                    return;

                _CategoryName = value;
                RaisePropertyChanged("CategoryName");
            }
        }

        [DataMember]
        public string CounterName
        {
            get { return _CounterName; }
            set
            {
                if (_CounterName == value)
                    return;

                _CounterName = value;
                RaisePropertyChanged("CounterName");
            }
        }

        [DataMember]
        public string InstanceName
        {
            get { return _InstanceName; }
            set
            {
                if (_InstanceName == value)
                    return;

                _InstanceName = value;
                RaisePropertyChanged("InstanceName");
            }
        }

        [DataMember]
        public float? LastValue
        {
            get { return _LastValue; }
            private set
            {
                // Nullable comparison treats two nulls as equal and a null against a number as
                // different, so going from no value to 0 still notifies.
                if (_LastValue == value)
                    return;

                _LastValue = value;
                RaisePropertyChanged("LastValue");
                // LastValueString is derived from LastValue, so bound views need this extra
                // notification to redraw it.
                RaisePropertyChanged("LastValueString");
            }
        }

        [DataMember]
        public bool LastRequestFailed
        {
            get { return _LastRequestFailed; }
            private set
            {
                if (_LastRequestFailed == value)
                    return;

                _LastRequestFailed = value;
                RaisePropertyChanged("LastRequestFailed");
            }
        }

        [DataMember]
        public string LastFailureMessage
        {
            get { return _LastFailureMessage; }
            private set
            {
                if (_LastFailureMessage == value)
                    return;

                _LastFailureMessage = value;
                RaisePropertyChanged("LastFailureMessage");
            }
        }

        [DataMember]
        public string LastFailureDetails
        {
            get { return _LastFailureDetails; }
            set
            {
                if (_LastFailureDetails == value)
                    return;

                _LastFailureDetails = value;
                RaisePropertyChanged("LastFailureDetails");
            }
        }

        /// <summary>
        /// Set only from the exception text in InitialiseCounter, and cleared there before each new
        /// attempt.
        /// </summary>
        public bool CounterDoesNotExist
        {
            get { return _CounterDoesNotExist; }
            private set
            {
                if (_CounterDoesNotExist == value)
                    return;

                _CounterDoesNotExist = value;
                RaisePropertyChanged("CounterDoesNotExist");
            }
        }

        [DataMember]
        public float? ValueStringMultiplier
        {
            get { return _ValueStringMultiplier; }
            set
            {
                if (_ValueStringMultiplier == value)
                    return;

                _ValueStringMultiplier = value;
                RaisePropertyChanged("ValueStringMultiplier");
                // The multiplier changes the displayed string, so LastValueString is notified as
                // well.
                RaisePropertyChanged("LastValueString");
            }
        }

        [DataMember]
        public string ValueStringFormat
        {
            get { return _ValueStringFormat; }
            set
            {
                if (_ValueStringFormat == value)
                    return;

                _ValueStringFormat = value;
                RaisePropertyChanged("ValueStringFormat");
                RaisePropertyChanged("LastValueString");
            }
        }

        public string LastValueString
        {
            get
            {
                // For example, LastValue 0.25 with multiplier 100 and format "0.0" gives 25
                // formatted as "25.0" in the current culture; with no format, plain float ToString
                // is used; with no value the result is an empty string.
                if (LastValue.HasValue == true)
                {
                    float StringValue = LastValue.Value;

                    if (ValueStringMultiplier.HasValue == true)
                        StringValue = LastValue.Value * ValueStringMultiplier.Value;

                    if (string.IsNullOrEmpty(ValueStringFormat) == false)
                        return StringValue.ToString(ValueStringFormat);
                    else
                        return StringValue.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Builds a read-only counter from the current settings and takes one priming read; any
        /// earlier counter is closed first, so repeated calls do not leave the old one open.
        /// </summary>
        public void InitialiseCounter()
        {
            /* Dispose any existing performance counter */
            if (InternalCounter != null)
                InternalCounter.Close();
            InternalCounter = null;

            try
            {
                // The exception thrown here is caught below in this same method, so a missing
                // category or counter name ends as a recorded failure with InternalCounter still
                // null.
                if (string.IsNullOrEmpty(CategoryName) == true
                    || string.IsNullOrEmpty(CounterName) == true)
                    throw PelneRexMiscellaneousException.CurrentValueOfThisCounterCannotBeLoadedAsThereIsNoCategoryNameOrCounterName();

                /* Reset any errors now */
                LastRequestFailed = false;
                // LastFailureDetails is not cleared here, so it keeps the details of the previous
                // failure until another failure overwrites it.
                LastFailureMessage = null;
                CounterDoesNotExist = false;

                /* We are only interested in load counters so always read only */
                InternalCounter = new System.Diagnostics.PerformanceCounter(CategoryName, CounterName, true);

                // A blank machine name, "localhost" (in any case) or "." leaves the counter on its
                // default, the local machine; any other name is passed through as given.
                if (string.IsNullOrEmpty(MachineName) == false && MachineName.Equals("localhost", StringComparison.InvariantCultureIgnoreCase) == false && MachineName.Equals(".") == false)
                    InternalCounter.MachineName = MachineName;

                if (string.IsNullOrEmpty(InstanceName) == false)
                    InternalCounter.InstanceName = InstanceName;

                /* Refresh the performance counter for the first time
                 * so that we know right away if the counter exists or not.
                 * This should also cause the counter to be refreshed asap without
                 * waiting for the first refresh from the performance group */
                InternalCounter.NextValue();
            }
            catch (InvalidOperationException ex)
            {
                // If the constructor succeeded but the priming read threw, InternalCounter stays
                // assigned, so a later RefreshValue reads from it again instead of reinitialising.
                LastRequestFailed = true;
                LastFailureMessage = $"Failed to initialize the performance counter.\n\n{ex.Message}";
                LastFailureDetails = $"Category: '{CategoryName}', Counter: '{CounterName}', Instance: '{InstanceName}', Machine: '{MachineName}', Error: {ex.ToString()}";

                /* This only works on English Windows servers as there is no API call for it */
                if (ex.Message != null && ex.Message.ToLower().Contains("category does not exist") == true)
                    CounterDoesNotExist = true;
            }
            catch (Exception ex)
            {
                // Catches every other failure, including the missing-name exception thrown above;
                // here CounterDoesNotExist stays false.
                LastRequestFailed = true;
                LastFailureMessage = $"Failed to initialize the performance counter.\n\n{ex.Message}";
                LastFailureDetails = $"Category: '{CategoryName}', Counter: '{CounterName}', Instance: '{InstanceName}', Machine: '{MachineName}', Error: {ex.ToString()}";
            }
        }

        /// <summary>
        /// Calling this when no counter exists simply leaves the field null.
        /// </summary>
        public void CloseCounter()
        {
            /* Dispose any existing performance counter */
            if (InternalCounter != null)
            {
                InternalCounter.Close();
            }

            InternalCounter = null;
        }

        /// <summary>
        /// Returns the new reading, or null when initialisation or the read failed, with the reason
        /// left in the failure properties.
        /// </summary>
        public float? RefreshValue()
        {
            bool CloseAfterUse = false;

            try
            {
                // A counter created here is only for this one call, unlike one the caller set up
                // with InitialiseCounter, which stays open for further reads.
                if (InternalCounter == null)
                {
                    // InitialiseCounter already records its own failure, so returning null below
                    // keeps that message instead of replacing it with a read error.
                    InitialiseCounter();

                    /* We don't do ongoing monitoring of these counters
                     * so clean up after ourselve */
                    CloseAfterUse = true;

                    /* Keep the initialisation failure rather than masking it */
                    if (InternalCounter == null)
                        return null;
                }

                // The priming read in InitialiseCounter gives this call an earlier sample, which
                // NextValue needs for counters computed from two readings.
                LastValue = InternalCounter.NextValue();
                LastRequestFailed = false;
                LastFailureMessage = null;

                return LastValue;
            }
            catch (Exception ex)
            {
                // LastValue is not reset here, so it still shows the last good reading alongside
                // the failure flag.
                LastRequestFailed = true;
                LastFailureMessage = $"Failed to retrieve the current value for the performance counter.\n\n{ex.Message}";
                LastFailureDetails = $"Category: '{CategoryName}', Counter: '{CounterName}', Instance: '{InstanceName}', Machine: '{MachineName}', Error: {ex.ToString()}";
                return null;
            }
            finally
            {
                // The finally block runs after every return above, so a counter created in this
                // call is closed whether the read succeeded, failed or initialisation returned
                // early.
                if (CloseAfterUse == true)
                    CloseCounter();
            }
        }

        #endregion Public Methods

        #region Property Changed

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name when there are subscribers; the setters above
        /// pass their own property names or that of the derived LastValueString.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion Property Changed
    }
}
