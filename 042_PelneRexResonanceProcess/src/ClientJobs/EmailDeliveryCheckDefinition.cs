/*
 * Defines a client job that tests how an offer's email content is delivered. Its only serialized
 * state is a test send definition. CreateJob passes that object by reference to an
 * EmailDeliveryCheckJob, which fills in the send addresses and runs the sends. The job record
 * lasts 90 days, produces no audit item and grants permission to every caller.
 */
namespace PelneRex.Resonance.Process.ClientJobs
{
    using PelneRex.Resonance.ClientJobs;
    using PelneRex.Resonance.Process.Interactions.Channels;
    using PelneRex.Shared.Audit;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.Serialization;
    using System;
    
    
    public class EmailDeliveryCheckDefinition : PelneRex.Shared.Serialization.SerializorBase, PelneRex.Resonance.ClientJobs.IClientJobDefinition
    {
        private PelneRex.Resonance.Process.Interactions.Channels.TestSendDefinition _sendDefinition;
        
        [PelneRex.Shared.Serialization.SerializorProperty("sDef")]
        public PelneRex.Resonance.Process.Interactions.Channels.TestSendDefinition SendDefinition
        {
            get
            {
                return this._sendDefinition;
            }
            set
            {
                // The comparison is by reference, so a different send definition object with the
                // same values still counts as a change.
                if ((object.ReferenceEquals(this._sendDefinition, value) == true))
                {
                    return;
                }
                this._sendDefinition = value;
                this.RaisePropertyChanged("SendDefinition");
            }
        }
        
        public string JobType
        {
            get
            {
                return "Email delivery test";
            }
        }
        
        public bool IsClientSideOnly
        {
            get
            {
                return false;
            }
        }
        
        public PelneRex.Resonance.ClientJobs.IClientJob CreateJob()
        {
            // Only the send definition goes to the job, and the job writes new address lists onto
            // this same object while it runs.
            return new EmailDeliveryCheckJob() { SendDefinition = this._sendDefinition };
        }
        
        public string SystemDescription
        {
            get
            {
                return "Performs deliverability tests on offer content";
            }
        }
        
        public int DaysLifetime
        {
            get
            {
                return 90;
            }
        }
        
        public PelneRex.Shared.Audit.IAuditItem GetAuditItem()
        {
            // This job type produces no audit item.
            return null;
        }
        
        public bool HasPermission(PelneRex.Shared.DataModels.Client.ClientOpsContext opsContext, System.Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }
    }
}
