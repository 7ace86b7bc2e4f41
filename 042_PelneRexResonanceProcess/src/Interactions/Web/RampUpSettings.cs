/*
 * Holds ramp-up settings for a display frequency: start, target and optional max percentages, plus
 * a start and end date. Both dates are kept in UTC in _startDate and _endDate. Two views share
 * each field: the serialized "Sys" properties read and write the stored value as is, while
 * StartDate and EndDate convert to and from local time and trigger revalidation. GetRampUpXML
 * writes the settings as a "rampUp" element with culture-invariant numbers and UTC times.
 * ValidationIssues checks the ranges and ordering.
 */
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public class RampUpSettings : SerializorBase
    {
        private double? _startPercent;
        private double? _targetPercent;
        private double? _maxPercent;
        private DateTime? _startDate;
        private DateTime? _endDate;

        /// <summary>
        /// Each percentage setter raises a change notification and revalidates, but only when the
        /// value actually changes.
        /// </summary>
        [SerializorProperty("stP")]
        public double? StartPercent
        {
            get
            {
                return _startPercent;
            }
            set
            {
                if (_startPercent != value)
                {
                    _startPercent = value;
                    RaisePropertyChanged(nameof(StartPercent));
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("tgP")]
        public double? TargetPercent
        {
            get
            {
                return _targetPercent;
            }
            set
            {
                if (_targetPercent != value)
                {
                    _targetPercent = value;
                    RaisePropertyChanged(nameof(TargetPercent));
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("mxP")]
        public double? MaxPercent
        {
            get
            {
                return _maxPercent;
            }
            set
            {
                if (_maxPercent != value)
                {
                    _maxPercent = value;
                    RaisePropertyChanged(nameof(MaxPercent));
                    ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// Shares _startDate with StartDate. Values set here are stored with no UTC conversion, no
        /// change notification and no revalidation.
        /// </summary>
        [SerializorProperty("aDt")]
        public DateTime? ActivatonDateSys
        {
            get
            {
                return _startDate;
            }
            set
            {
                if (_startDate != value)
                {
                    _startDate = value;
                }
            }
        }

        public DateTime? StartDate
        {
            get
            {
                // ToLocalTime converts UTC and Unspecified values from UTC. A value already marked
                // Local comes back unchanged.
                if (_startDate.HasValue)
                    return _startDate.Value.ToLocalTime();
               
                return null;
            }
            set
            {
                DateTime? _startDateTemp = null;

                // ToUniversalTime treats an Unspecified value as local time. So 09:00 entered in a
                // UTC+2 zone is stored as 07:00 UTC.
                if (value != null)
                    _startDateTemp = value.Value.ToUniversalTime();

                // The comparison runs after conversion, so assigning the same instant again raises
                // nothing.
                if (_startDate != _startDateTemp)
                {
                    _startDate = _startDateTemp;
                    RaisePropertyChanged(nameof(StartDate));
                    ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// Shares _endDate with EndDate. As with ActivatonDateSys, values set here skip conversion,
        /// notification and revalidation.
        /// </summary>
        [SerializorProperty("exDt")]
        public DateTime? EndDateSys
        {
            get
            {
                return _endDate;
            }
            set
            {
                if (_endDate != value)
                {
                    _endDate = value;
                }
            }
        }

        public DateTime? EndDate
        {
            get
            {
                if (_endDate.HasValue)
                    return _endDate.Value.ToLocalTime();

                return null;
            }
            set
            {
                DateTime? _endDateTemp = null;

                // Converted the same way as StartDate, so both ends of the window are compared in
                // UTC.
                if (value != null)
                    _endDateTemp = value.Value.ToUniversalTime();

                if (_endDate != _endDateTemp)
                {
                    _endDate = _endDateTemp;
                    RaisePropertyChanged(nameof(EndDate));
                    ValidationStateChanged();
                }
            }
        }

        public XElement GetRampUpXML(eRampUpMode mode)
        {
            try
            {
                XElement objRampUpXML = new XElement("rampUp");
                // Any mode other than Exponential, including unlisted values, is written as
                // linear.
                if (mode == eRampUpMode.Exponential)
                {
                    objRampUpXML.SetAttributeValue("rmpMode", "Exp");
                }
                else
                {
                    objRampUpXML.SetAttributeValue("rmpMode", "Lin");
                }

                // Invariant culture keeps the decimal point fixed, so 12.5 is always written as
                // "12.5" and never "12,5".
                if (this._startPercent.HasValue)
                    objRampUpXML.SetAttributeValue("startP", this._startPercent.Value.ToString(CultureInfo.InvariantCulture));

                if (this._targetPercent.HasValue)
                    objRampUpXML.SetAttributeValue("endP", this._targetPercent.Value.ToString(CultureInfo.InvariantCulture));

                // The "s" format writes a sortable date and time to the second, with no fraction
                // and no zone suffix. Converting to UTC first is what makes the text mean UTC.
                if (this._startDate.HasValue)
                    objRampUpXML.SetAttributeValue("rampStart", this._startDate.Value.ToUniversalTime().ToString("s"));

                if (this._endDate.HasValue)
                    objRampUpXML.SetAttributeValue("rampEnd", this._endDate.Value.ToUniversalTime().ToString("s"));

                if (this._maxPercent.HasValue)
                    objRampUpXML.SetAttributeValue("maxP", this._maxPercent.Value.ToString(CultureInfo.InvariantCulture));

                return objRampUpXML;
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown, so callers still see the failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override List<String> ValidationIssues
        {
            get
            {
                // Issues are appended to the list returned by the base class, after whatever it
                // has already found.
                List<String> _validationIssues = base.ValidationIssues;

                // The start percentage is required and must be in [0, 100): 0 passes, 100 fails.
                if(!this._startPercent.HasValue)
                    _validationIssues.Add("Please provide the initial display frequency % for the ramp up settings");
                else if (this._startPercent.Value < 0 || this._startPercent.Value >= 100)
                    _validationIssues.Add("The initial display frequency % should be a value greater than or equal to zero and less than 100");

                // The target percentage is required and must be in (0, 100]: 0 fails, 100 passes.
                if (!this._targetPercent.HasValue)
                    _validationIssues.Add("Please provide the final display frequency % for the ramp up settings");
                else if (this._targetPercent.Value <= 0 || this._targetPercent.Value > 100)
                    _validationIssues.Add("The final display frequency % should be a value greater than zero and less than or equal to 100");

                // The start must be strictly below the target, so 10 and 10 is rejected. This
                // check can fire alongside the range messages above.
                if (this._startPercent.HasValue && this.TargetPercent.HasValue && this._startPercent.Value >= this._targetPercent.Value)
                {
                    _validationIssues.Add("The final display frequency % should be a higher value than the initial display frequency %");
                }

                // The max percentage is optional. When set, it must be in (0, 100] and strictly
                // above the target, so a target of 50 with a max of 50 is rejected. The comparison
                // with the target is skipped if the max is out of range.
                if (this._maxPercent.HasValue)
                {
                    if (this._maxPercent.Value <= 0 || this._maxPercent.Value > 100)
                        _validationIssues.Add("The max display frequency % should be a value greater than zero and less than or equal to 100");
                    else if (
                        this._targetPercent.HasValue
                        && this._maxPercent.Value <= this._targetPercent.Value)
                    {
                        _validationIssues.Add("The max display frequency % should be a value greater than the final display frequency %");
                    }
                }

                // Both dates are required. The start must be strictly before the end, so equal
                // dates are rejected; both are stored in UTC, so they compare as instants.
                if (!this._startDate.HasValue)
                    _validationIssues.Add(ValidationIssue.PleaseProvideTheRampUpStartDate());

                if (!this._endDate.HasValue)
                    _validationIssues.Add(ValidationIssue.PleaseProvideTheRampUpEndDate());

                if (this._startDate.HasValue && this._endDate.HasValue && this._startDate.Value >= this._endDate.Value)
                    _validationIssues.Add(ValidationIssue.TheRampUpEndDateMustBeAfterTheRampUpStartDate());

                return _validationIssues;
            }
        }
    }
}
