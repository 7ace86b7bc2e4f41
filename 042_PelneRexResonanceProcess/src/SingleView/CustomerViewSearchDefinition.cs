/*
 * Defines the client job that runs a filtered search in one customer view. The caller sets
 * CustomerViewID and SearchArguments, and CreateJob hands both to a new CustomerViewSearchJob.
 * GetAuditItem records the search arguments as a "Search" execution.
 */
using System;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.SingleView
{
    public class CustomerViewSearchDefinition : SerializorBase, IClientJobDefinition
    {
        private Guid _customerViewID;
        private CustomerViewSearchArgs _searchArguments;

        [SerializorProperty("cvID")]
        public Guid CustomerViewID
        {
            get
            {
                return _customerViewID;
            }
            set
            {
                if (_customerViewID == value)
                {
                    return;
                }
                _customerViewID = value;
                RaisePropertyChanged(() => CustomerViewID);
            }
        }

        [SerializorProperty("sArg")]
        public CustomerViewSearchArgs SearchArguments
        {
            get
            {
                return _searchArguments;
            }
            set
            {
                if (_searchArguments == value)
                {
                    return;
                }
                _searchArguments = value;
                RaisePropertyChanged(() => SearchArguments);
            }
        }


        /// <summary>
        /// One day, against seven for the single-key lookup in CustomerViewJobDefinition.
        /// </summary>
        public int DaysLifetime
        {
            get
            {
                return 1;
            }
        }

        public bool IsClientSideOnly
        {
            get
            {
                return false;
            }
        }

        public string JobType
        {
            get
            {
                return "Perform Single Customer View Search";
            }
        }

        public string SystemDescription
        {
            get { return "Returns the search results for a single customer view lookup"; }
        }

        /// <summary>
        /// SearchArguments is passed by reference, not copied, so the job sees later edits made to
        /// that same object. A null value is carried through and makes the job throw
        /// NoSearchArgumentsProvided.
        /// </summary>
        public IClientJob CreateJob()
        {
            return new CustomerViewSearchJob()
            {
                CustomerViewID = this.CustomerViewID,
                SearchArguments = this.SearchArguments
            };
        }

        public IAuditItem GetAuditItem()
        {
            return new AuditItemObjectExecution(_searchArguments, "Search");
        }


        /// <summary>
        /// Allows every user and returns an empty message. The PII permission is checked later,
        /// inside CustomerViewSearchJob.Execute.
        /// </summary>
        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }
    }
}
