/*
 * A serializable key-metric definition made of an index and three GUIDs, with change notification
 * and validation. Each setter stores its value and raises PropertyChanged only when the value
 * differs. SerializorProperty gives the short key each value is stored under. ValidationIssues
 * adds checks on the inherited Name and on GoalIndex to the base issues.
 */
using System;
using System.Collections.Generic;
using PelneRex.Plugins.Validation;
using PelneRex.Shared.Serialization;
using PelneRex.Plugins.Globalization;

namespace PelneRex.Google.Shared.GoogleAnalytics
{
    public class GoogleGoal : SerializorBase
    {
        /// <summary>
        /// Each new goal gets fresh GUIDs for its three ids instead of starting at Guid.Empty.
        /// </summary>
        public GoogleGoal()
        {
            StartID = Guid.NewGuid();
            EndID = Guid.NewGuid();
            ValueID = Guid.NewGuid();
        }

        private Int32 _goalIndex = 0;
        [SerializorProperty("gI")]
        public Int32 GoalIndex
        {
            get
            {
                return _goalIndex;
            }

            set
            {
                // Returning early on an equal value keeps listeners from seeing a change event
                // when nothing changed.
                if (_goalIndex == value)
                {
                    return;
                }

                _goalIndex = value;
                this.RaisePropertyChanged("GoalIndex");
            }
        }

        private Guid _startID;
        [SerializorProperty("sID")]
        public Guid StartID
        {
            get
            {
                return _startID;
            }

            set
            {
                if (_startID == value)
                {
                    return;
                }

                _startID = value;
                this.RaisePropertyChanged("StartID");
            }
        }

        private Guid _endID;
        [SerializorProperty("eID")]
        public Guid EndID
        {
            get
            {
                return _endID;
            }

            set
            {
                if (_endID == value)
                {
                    return;
                }

                _endID = value;
                this.RaisePropertyChanged("EndID");
            }
        }

        private Guid _valueID;
        [SerializorProperty("vID")]
        public Guid ValueID
        {
            get
            {
                return _valueID;
            }

            set
            {
                if (_valueID == value)
                {
                    return;
                }

                _valueID = value;
                this.RaisePropertyChanged("ValueID");
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // New issues are appended to the base list, so issues found by the base class are
                // kept.
                var issues = base.ValidationIssues;

                // ruleName labels each issue. It falls back to the localized unnamed text when
                // Name is null or empty.
                var ruleName = this.Name;
                if (String.IsNullOrEmpty(this.Name))
                {
                    ruleName = global::PelneRex.Plugins.Globalization.Shared.UnnamedKeyMetric;
                    issues.Add(PluginValidationIssue.KeyMetricPleaseProvideADescriptiveNameForTheKeyMetric(ruleName));
                }
                else if (this.Name.Length > 100)
                {
                    issues.Add(PluginValidationIssue.KeyMetricTheNameShouldBeNoMoreThan100CharactersInLength(ruleName));
                }

                // GoalIndex starts at 0, so a goal fails here until an index of 1 or more is set.
                // Negative values fail too.
                if (this.GoalIndex <= 0)
                {
                    issues.Add(PluginValidationIssue.KeyMetricTheKeyMetricIndexShouldBeGreaterThanZero(ruleName));
                }
                return issues;
            }
        }
    }
}
