/*
 * A serializable UTM parameter setting made of an enable flag, a value, a temporary value and a
 * collection of meta tags, each with change-notifying setters. Setting the temporary value also
 * copies it into GoogleUTMParamValue while the parameter is enabled and has no meta tags.
 * ValidationIssues returns only the base issues when the parameter is disabled. Otherwise it
 * checks that the value is present, that its length is within range and, when there are no meta
 * tags, that it is alphanumeric.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using PelneRex.Plugins.Validation;
using PelneRex.Shared.Serialization;

namespace PelneRex.Google.Shared.GoogleAnalytics
{ 
    public class GoogleUTMParameters : SerializorBase
    {
        private String _googleUTMParamValue;
        [SerializorProperty("gpN")]
        public String GoogleUTMParamValue
        {
            get
            {
                return _googleUTMParamValue;
            }

            set
            {
                if (_googleUTMParamValue == value)
                {
                    return;
                }

                _googleUTMParamValue = value;
                this.RaisePropertyChanged("GoogleUTMParamValue");
            }
        }

        private String _googleUTMParameterTempValue;
        [SerializorProperty("gpNT")]
        public String GoogleUTMParameterTempValue
        {
            get
            {
                return _googleUTMParameterTempValue;
            }

            set
            {
                if (_googleUTMParameterTempValue == value)
                {
                    return;
                }

                _googleUTMParameterTempValue = value;
                // The copy happens only at set time: enabling the parameter or clearing the tags
                // later does not pull the temporary value across. For example, when enabled with
                // no tags, setting "spring" makes both values "spring"; with a tag present, only
                // the temporary value changes.
                if (_isEnabled && !_utmParameterMetaTags.Any())
                {
                    // This writes to the backing field directly, so no PropertyChanged is raised
                    // for GoogleUTMParamValue.
                    _googleUTMParamValue = value;
                }

                this.RaisePropertyChanged("GoogleUTMParameterTempValue");
            }
        }

        /// <summary>
        /// Defaults to false, so a new instance reports no UTM issues until it is enabled.
        /// </summary>
        private Boolean _isEnabled = false;

        [SerializorProperty("iE")]
        public Boolean IsEnabled
        {
            get
            {
                return _isEnabled;
            }

            set
            {
                if (_isEnabled == value)
                {
                    return;
                }

                _isEnabled = value;
                this.RaisePropertyChanged("IsEnabled");
            }
        }

        private ObservableCollection<GoogleMetaTags> _utmParameterMetaTags = new ObservableCollection<GoogleMetaTags>();
        [SerializorProperty("upm")]
        public ObservableCollection<GoogleMetaTags> UtmParameterMetaTags
        {
            get
            {
                return _utmParameterMetaTags;
            }

            set
            {
                if (_utmParameterMetaTags == value)
                {
                    return;
                }

                _utmParameterMetaTags = value;

                // Replacing the collection with null or an empty one also raises IsEnabled, so
                // listeners reread the flag even though its value has not changed.
                if (_utmParameterMetaTags == null || !_utmParameterMetaTags.Any())
                {
                    this.RaisePropertyChanged("IsEnabled");
                }

                this.RaisePropertyChanged("UtmParameterMetaTags");
            }
        }

        /// <summary>
        /// When no name is passed, CallerMemberName supplies the name of the calling member, so a
        /// property that calls NotifyPropertyChanged() raises its own name.
        /// </summary>
        public void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            this.RaisePropertyChanged(propertyName);
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                // Unlike the other validators, ruleName is Name as it stands, with no fallback for
                // an empty name.
                var ruleName = this.Name;
                Regex isAlphaNumeric = new Regex("[^a-zA-Z0-9]");

                // A disabled parameter skips every check below, whatever its value holds.
                if (!IsEnabled)
                {
                    return issues;
                }

                if (String.IsNullOrEmpty(GoogleUTMParamValue))
                {
                    issues.Add(PluginValidationIssue.UTMParameterPleaseProvideValueForTheUTMParameter(ruleName));
                }
                else if (GoogleUTMParamValue.Length > 128)
                {
                    issues.Add(PluginValidationIssue.UTMParameterUTMValueShouldNotBeNoMoreThan128CharactersInLength(ruleName));
                }
                else if (!UtmParameterMetaTags.Any() && isAlphaNumeric.IsMatch(GoogleUTMParamValue))
                {
                    issues.Add(PluginValidationIssue.UTMParameterTheUTMValueMustBeAlphanumericCharacters(ruleName));
                }
                return issues;
            }
        }
    }
}
