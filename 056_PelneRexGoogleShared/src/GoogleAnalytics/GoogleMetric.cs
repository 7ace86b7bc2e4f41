/*
 * A serializable metric definition that pairs the inherited Name with a Google Analytics name. A
 * change event is raised only when that name actually changes. ValidationIssues checks the two
 * names independently, so one metric can report one issue for each name at once.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PelneRex.Plugins.Validation;
using PelneRex.Shared.Serialization;
using PelneRex.Plugins.Globalization;
using System.Text.RegularExpressions;

namespace PelneRex.Google.Shared.GoogleAnalytics
{
    public class GoogleMetric : SerializorBase
    {
        private String _googleAnalyticsName;
        [SerializorProperty("gaN")]
        public String GoogleAnalyticsName
        {
            get
            {
                return _googleAnalyticsName;
            }

            set
            {
                if (_googleAnalyticsName == value)
                {
                    return;
                }

                _googleAnalyticsName = value;
                this.RaisePropertyChanged("GoogleAnalyticsName");
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                // ruleName labels every issue below. It falls back to the localized unnamed-metric
                // text when Name is null or empty.
                var ruleName = this.Name;
                if (String.IsNullOrEmpty(this.Name))
                {
                    ruleName = global::PelneRex.Plugins.Globalization.Shared.UnnamedMetric;
                    issues.Add(PluginValidationIssue.MetricPleaseProvideDescriptiveNameForTheMetric(ruleName));
                }
                else if (this.Name.Length > 100)
                {
                    issues.Add(PluginValidationIssue.MetricTheNameShouldBeNoMoreThan100CharactersInLength(ruleName));
                }

                // The Google Analytics name is checked for presence, then length, then characters,
                // stopping at the first failure. An empty name therefore yields only the
                // please-provide issue.
                if (String.IsNullOrEmpty(GoogleAnalyticsName))
                {
                    issues.Add(PluginValidationIssue.MetricPleaseProvideGoogleAnalyticsNameForMetricEGGaVisits(ruleName));
                }
                else if (GoogleAnalyticsName.Length > 100)
                {
                    issues.Add(PluginValidationIssue.MetricGoogleAnalyticsNameShouldBeNoMoreThan100CharactersInLength(ruleName));
                }
                else
                {
                    // Any character outside ASCII letters and digits fails, so "ga:visits" is
                    // rejected for its colon while "visits" passes.
                    Regex isAlphaNumeric = new Regex("[^a-zA-Z0-9]");
                    if (isAlphaNumeric.IsMatch(GoogleAnalyticsName))
                    {
                        issues.Add(PluginValidationIssue.MetricTheGoogleAnalyticsNameMustOnlyContainAlphanumericCharacters(ruleName));
                    }
                }

                return issues;
            }
        }
    }
}
