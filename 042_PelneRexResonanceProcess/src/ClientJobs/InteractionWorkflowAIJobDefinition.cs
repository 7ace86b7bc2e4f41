/*
 * Describes a client job that creates an interaction workflow from an AI query. It carries the
 * query text and a model index name as serializable properties, reports a fixed job type and a
 * description built from the query, and creates an InteractionWorkflowAIJob bound to itself. It
 * grants permission to every caller, keeps its stored file for one day and supplies no audit item.
 */
using System;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using Newtonsoft.Json;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class InteractionWorkflowAIJobDefinition : SerializorBase, IClientAIJobDefinition
    {
        private string _query;
        private string _modelIndexName;

        public string JobType
        {
            get
            {
                return "Interaction Workflow AI Creation";
            }
        }

        public string SystemDescription
        {
            get
            {
                // A null or empty query gives an empty description rather than a sentence with
                // empty quotes.
                if (string.IsNullOrEmpty(_query))
                {
                    return string.Empty;
                }
                return "Create Interaction Workflow using AI for query '" + _query + "'";
            }
        }

        public bool IsClientSideOnly
        {
            get
            {
                return false;
            }
        }

        public int DaysLifetime
        {
            get
            {
                // #123605 If the Temp cleanup hasn't pruned this file in 24 hours, lets delete
                return 1; 
            }
        }

        /// <summary>
        /// The short key is the name under which the value is serialized; the setter raises a
        /// change notification only when the new value differs from the current one.
        /// </summary>
        [SerializorProperty("qry")]
        public string Query
        {
            get
            {
                return _query;
            }
            set
            {
                if (_query == value)
                {
                    return;
                }
                _query = value;
                this.RaisePropertyChanged(nameof(Query));
            }
        }

        [SerializorProperty("mInNm")]
        public string ModelIndexName
        {
            get
            {
                return _modelIndexName;
            }
            set
            {
                if (_modelIndexName == value)
                {
                    return;
                }
                _modelIndexName = value;
                this.RaisePropertyChanged(nameof(ModelIndexName));
            }
        }

        public IClientJob CreateJob()
        {
            return new InteractionWorkflowAIJob
            {
                JobDefinition = this
            };
        }
        
        /// <summary>
        /// No check is made: every caller is allowed and the message is always empty.
        /// </summary>
        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }

        /// <summary>
        /// Returns null, so no audit item is supplied for this job.
        /// </summary>
        public IAuditItem GetAuditItem()
        {
            return null!;
        }
    }

   
}
