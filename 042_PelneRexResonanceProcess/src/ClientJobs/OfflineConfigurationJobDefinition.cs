/*
 * Describes an offline configuration request as serializable data: the target Id, an operation
 * type and an argument string. CreateJob copies these three values into a new
 * OfflineConfigurationJob, which does the actual work, so the properties must be set before
 * CreateJob is called. The definition also reports fixed metadata: its job type name, that it runs
 * only on the client side, and a 30-day lifetime.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class OfflineConfigurationJobDefinition : SerializorBase, IClientJobDefinition
    {
        private Guid _id;
        private string _operationType;
        private string _arguments;
        /// <summary>
        /// A fixed label identifying this kind of job; it does not depend on any property.
        /// </summary>
        public string JobType
        {
            get
            {
                return "Offline Configuration";
            }
        }

        public string SystemDescription
        {
            get
            {
                return "Performs offline configuration for all NORTALIA connectors";
            }
        }

        public bool IsClientSideOnly => true;

        /// <summary>
        /// A constant 30 days, regardless of what the request contains.
        /// </summary>
        public int DaysLifetime => 30;

        /// <summary>
        /// Serialized under "oId". When the job runs, this Id is looked up first among channels,
        /// then among web analytics adaptors.
        /// </summary>
        [SerializorProperty("oId")]
        public Guid Id
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    RaisePropertyChanged("Id");
                }
            }
        }

        [SerializorProperty("opT")]
        public string OperationType
        {
            get
            {
                return _operationType;
            }
            set
            {
                if (_operationType != value)
                {
                    _operationType = value;
                    RaisePropertyChanged("OperationType");
                }
            }
        }

        [SerializorProperty("arGs")]
        public string Arguments
        {
            get
            {
                return _arguments;
            }
            set
            {
                if (_arguments != value)
                {
                    _arguments = value;
                    RaisePropertyChanged("Arguments");
                }
            }
        }

        public IClientJob CreateJob()
        {
            // Each call builds a new job from the current values, so later edits to this
            // definition do not change a job that has already been created.
            return new OfflineConfigurationJob { Id = Id, OperationType = OperationType, Arguments = Arguments };
        }

        public IAuditItem GetAuditItem()
        {
            return null;
        }

        public bool HasPermission(
            ClientOpsContext opsContext,
            Guid userID,
            out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }
    }
}
