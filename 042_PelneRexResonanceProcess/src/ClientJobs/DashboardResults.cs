/*
 * Serializable container of per-widget results for a dashboard execution job, filled in by
 * DashboardExecutionJob as its widgets finish.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;
using PelneRex.Resonance.Analyze;

namespace PelneRex.Resonance.Process.ClientJobs
{

    public class DashboardResults : SerializorBase, IClientJobResults
    {

        public bool IsPagingSupported
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Paging is not supported, so every page request returns this whole object regardless of
        /// the page number.
        /// </summary>
        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }

        /// <summary>
        /// Starts as an empty list so the job can add entries without a null check.
        /// </summary>
        List<WidgetResult> _widgets = new List<WidgetResult>();

        [SerializorProperty("wdg")]
        public List<WidgetResult> Widgets
        {
            get
            {
                return _widgets;
            }
            set
            {
                if (_widgets == value)
                {
                    return;
                }
                _widgets = value;
                RaisePropertyChanged("Widgets");
            }
        }


    }

}
