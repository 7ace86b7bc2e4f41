/*
 * Holds the serializable settings of a dashboard execution job: which dashboard to run, an
 * optional filter given as an object or as a stored ID, how long widget results may be cached, and
 * an optional subset of widgets to refresh. CreateJob hands this same instance to a new
 * DashboardExecutionJob, which reads these values while it runs. Each settable property ignores
 * assignment of an equal value and otherwise raises a change notification under the property's
 * name. Permission checks always pass and no audit item is produced.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class DashboardExecutionDefinition : SerializorBase, IClientJobDefinition, IDashboardExecutionDefinition
    {
        private Guid _dashboardID;
        private Guid? _filterID;
        private IDatabaseRule _filter;
        /// <summary>
        /// Defaults to 60 minutes; the job passes this value to each widget's server execution as
        /// the cache duration.
        /// </summary>
        private int _cacheResultsMinutes = 60;
        private List<Guid> _widgetsToRefresh;

        public bool IsClientSideOnly
        {
            get
            {
                return false;
            }
        }

        public IClientJob CreateJob()
        {
            // The job receives a reference to this definition rather than copies of its values, so
            // changes made to it later are seen by the job.
            return new DashboardExecutionJob()
            {
                Definition = this
            };
        }

        public IAuditItem GetAuditItem()
        {
            return null;
        }

        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }

        public string JobType
        {
            get
            {
                return "Dashboard execution";
            }
        }

        public string SystemDescription
        {
            get
            {
                return "Sends test versions of the offer content via the chosen channel";
            }
        }

        public int DaysLifetime
        {
            get
            {
                return 1;
            }
        }

        [SerializorProperty("dshID")]
        public Guid DashboardID
        {
            get
            {
                return _dashboardID;
            }
            set
            {
                if (_dashboardID == value)
                {
                    return;
                }
                _dashboardID = value;
                RaisePropertyChanged("DashboardID");
            }
        }

        /// <summary>
        /// The job consults this only when Filter is null, and then loads the rule from operation
        /// storage.
        /// </summary>
        [SerializorProperty("fID")]
        public Guid? FilterID
        {
            get
            {
                return _filterID;
            }
            set
            {
                if (_filterID == value)
                {
                    return;
                }
                _filterID = value;
                RaisePropertyChanged("FilterID");
            }
        }

        [SerializorProperty("flt")]
        public IDatabaseRule Filter
        {
            get
            {
                return _filter;
            }
            set
            {
                if (_filter == value)
                {
                    return;
                }
                _filter = value;
                RaisePropertyChanged("Filter");
            }
        }


        [SerializorProperty("cRM")]
        public int CacheResultsMinutes
        {
            get
            {
                return _cacheResultsMinutes;
            }
            set
            {
                if (_cacheResultsMinutes == value)
                {
                    return;
                }
                _cacheResultsMinutes = value;
                RaisePropertyChanged("CacheResultsMinutes");
            }
        }


        /// <summary>
        /// Null or empty means every server-executable widget on the dashboard runs; otherwise only
        /// widgets whose IDs are listed run. The equality check compares list references, so
        /// changing the contents of the current list raises no notification.
        /// </summary>
        [SerializorProperty("wRf")]
        public List<Guid> WidgetsToRefresh
        {
            get
            {
                return _widgetsToRefresh;
            }
            set
            {
                if (_widgetsToRefresh == value)
                {
                    return;
                }

                _widgetsToRefresh = value;
                RaisePropertyChanged("WidgetsToRefresh");
            }
        }

    }

}
