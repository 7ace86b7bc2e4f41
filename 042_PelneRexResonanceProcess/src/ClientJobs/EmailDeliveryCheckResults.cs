/*
 * Reports which offer and email template a deliverability check ran against, serialized under
 * offerID and etID. The job sets both from its send definition, while the checker results
 * themselves are stored elsewhere. Paging is not supported, so every page request returns this
 * instance.
 */
namespace PelneRex.Resonance.Process.ClientJobs
{
    using PelneRex.Resonance.ClientJobs;
    using PelneRex.Shared.Serialization;
    using System;
    
    
    public class EmailDeliveryCheckResults : PelneRex.Shared.Serialization.SerializorBase, PelneRex.Resonance.ClientJobs.IClientJobResults
    {
        
        private System.Guid _offerID;
        
        private System.Guid _emailTemplateID;
        
        [PelneRex.Shared.Serialization.SerializorProperty("offerID")]
        public System.Guid OfferID
        {
            get
            {
                return this._offerID;
            }
            set
            {
                // Equal Guids skip the update, so no notification fires for an unchanged ID.
                if ((this._offerID == value))
                {
                    return;
                }
                this._offerID = value;
                this.RaisePropertyChanged("OfferID");
            }
        }
        
        [PelneRex.Shared.Serialization.SerializorProperty("etID")]
        public System.Guid EmailTemplateID
        {
            get
            {
                return this._emailTemplateID;
            }
            set
            {
                if ((this._emailTemplateID == value))
                {
                    return;
                }
                this._emailTemplateID = value;
                this.RaisePropertyChanged("EmailTemplateID");
            }
        }
        
        public bool IsPagingSupported
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// The connection and page number are ignored because IsPagingSupported is false.
        /// </summary>
        public PelneRex.Resonance.ClientJobs.IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }
    }
}
