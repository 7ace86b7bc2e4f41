using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;


namespace PelneRex.Resonance.Process.Interactions.WebAnalytics
{
    /// <summary>
    /// Represents a web metric, which tracks a specific numeric web parameter and provides consistency when viewing reporting data.
    /// </summary>
    public class WebAnayticsFulfillmentMetric : FulfillmentMetricBase
    {
        private string _parameterName;
        private Guid? _webAnalyticsID;

        /// <summary>
        /// Gets or sets the name of the web parameter that this state corresponds to.
        /// </summary>
        [SerializorProperty("pN")]
        public string ParameterName
        {
            get
            {
                return _parameterName;
            }
            set
            {
                if (_parameterName == value) { return; }
                _parameterName = value; RaisePropertyChanged("ParameterName");
            }
        }

        /// <summary>
        /// Gets or sets the web analytics ID.
        /// </summary>
        /// <value>The web analytics ID.</value>
        [SerializorProperty("wAID")]
        public Guid? WebAnalyticsID
        {
            get { return _webAnalyticsID; }
            // Unlike ParameterName, this setter raises PropertyChanged even when the value is
            // unchanged.
            set { _webAnalyticsID = value; RaisePropertyChanged("WebAnalyticsID"); }
        }

        /// <inheritdoc />
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;
                // A missing Name falls back to the shared "unnamed" label, so the issue text
                // always names something.
                string name = Name;

                if (string.IsNullOrEmpty(Name))
                {
                    name = PelneRex.Shared.Globalization.Shared.UnnamedState;
                }

                // An empty string counts as missing, the same as null.
                if (string.IsNullOrEmpty(_parameterName))
                {
                    issues.Add(ValidationIssue.PleaseProvideAParameterName(name));
                }

                return issues;
            }
        }
    }
}
