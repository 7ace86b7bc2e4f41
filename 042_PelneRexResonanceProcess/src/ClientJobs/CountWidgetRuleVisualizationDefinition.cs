/*
 * Describes a server-side rule visualization job for a count widget identified by WidgetID, with
 * the count result series to show and an optional additional filter. The settings are persisted
 * under short SerializorProperty keys. CreateJob hands this definition object itself to a
 * CountWidgetRuleVisualizationJob constructor. The definition reports a fixed one-day lifetime and
 * the same description for every widget.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Execution;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class CountWidgetRuleVisualizationDefinition : SerializorBase, IClientJobDefinition
    {
        private Guid _widgetID;
        private List<CountResultSeries> _widgetSeries;
        private Guid? _additionalFilterID;
        /// <summary>
        /// Stored separately from AdditionalFilterID; the setters do not keep the two in step.
        /// </summary>
        private IDatabaseRule _additionalFilter;

        public CountWidgetRuleVisualizationDefinition()
        {
            // Goes through the property setter, so a change notification for ResultSeries is
            // raised during construction.
            this.ResultSeries = new List<CountResultSeries>();
        }

        public string JobType
        {
            get { return "Rule Visualization"; }
        }

        public string SystemDescription
        {
            get 
            {
                return "Rule Visualization";
            }
        }

        public bool IsClientSideOnly
        {
            get { return false; }
        }

        public int DaysLifetime
        {
            get
            {
                // One day, against 28 for the file transfers and 90 for configuration exports.
                return 1;
            }
        }

        public IClientJob CreateJob()
        {
            // Passes this instance rather than copied values.
            return new CountWidgetRuleVisualizationJob(this);
        }

        public IAuditItem GetAuditItem()
        {
            return null;
        }

        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = String.Empty;
            return true;
        }

        [SerializorProperty("wID")]
        public Guid WidgetID
        {
            get 
            {
                return this._widgetID;
            }
            set
            {
                if (this._widgetID == value)
                    return;
                this._widgetID = value;
                this.RaisePropertyChanged("WidgetID");
            }
        }

        [SerializorProperty("wS")]
        public List<CountResultSeries> ResultSeries
        {
            get
            {
                return this._widgetSeries;
            }
            set
            {
                // Reference comparison; assigning a different list holding the same series still
                // raises the change.
                if (object.ReferenceEquals(this._widgetSeries, value))
                    return;
                this._widgetSeries = value;
                this.RaisePropertyChanged("ResultSeries");
            }
        }

        [SerializorProperty("aFI")]
        public Guid? AdditionalFilterID
        {
            get
            {
                return this._additionalFilterID;
            }
            set
            {
                // Nullable comparison: null to null is a no-op, while null to a value raises the
                // notification.
                if (this._additionalFilterID == value)
                    return;
                this._additionalFilterID = value;
                this.RaisePropertyChanged("AdditionalFilterID");
            }
        }

        [SerializorProperty("aFr")]
        public IDatabaseRule AdditionalFilter
        {
            get
            {
                return this._additionalFilter;
            }
            set
            {
                // Reference comparison on the rule instance, so an equivalent but distinct rule
                // still replaces it.
                if (object.ReferenceEquals(this._additionalFilter, value))
                    return;
                this._additionalFilter = value;
                this.RaisePropertyChanged("AdditionalFilter");
            }
        }
    }
}
