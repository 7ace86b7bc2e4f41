using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.WebAnalytics
{
    /// <summary>
    /// Represents a web state, which tracks a specific declarative web parameter and provides consistency when viewing reporting data.
    /// </summary>
    public class ParameterizedWebFulfillmentState : FulfillmentStateBase
    {
        #region "Fields"

        private Guid? _webAnalyticsID;

        private string _parameterName;

        #endregion

        #region "Properties"

        /// <summary>
        /// Gets or sets the web analytics ID.
        /// </summary>
        /// <value>The web analytics ID.</value>
        [SerializorProperty("wAID")]
        public Guid? WebAnalyticsID
        {
            get { return _webAnalyticsID; }
            set
            {
                // This setter never raises PropertyChanged, so bindings do not see changes to
                // WebAnalyticsID.
                if (_webAnalyticsID == value) { return; }
                _webAnalyticsID = value;
            }
        }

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

        /// <inheritdoc />
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;
                // A missing Name falls back to the shared "unnamed" label, so the validation
                // message always has a name to show.
                string name = Name;

                if (string.IsNullOrEmpty(Name))
                {
                    name = PelneRex.Shared.Globalization.Shared.UnnamedState;
                }

                // The parameter name is required because it identifies this state's web parameter,
                // and both null and empty count as missing.
                if (string.IsNullOrEmpty(_parameterName))
                {
                    issues.Add(ValidationIssue.PleaseProvideAParameterName(name));
                }

                return issues;
            }
        }

        #endregion

    }
}
