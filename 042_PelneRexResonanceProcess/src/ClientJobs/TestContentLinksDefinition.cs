/*
 * Describes a job that checks the URLs found in offer content. It holds the EmbeddedLink list
 * under the "lks" key, starting from an empty list. CreateJob hands that list to a
 * TestContentLinksJob. The job always passes permission checks, creates no audit item, and runs as
 * server work rather than client-side only.
 */
using System;
using System.Collections.Generic;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class TestContentLinksDefinition : SerializorBase, IClientJobDefinition
    {
        private List<EmbeddedLink> _Links;

        /// <summary>
        /// Set through the property so Links is never null after construction.
        /// </summary>
        public TestContentLinksDefinition()
        {
            this.Links = new List<EmbeddedLink>();
        }

        public bool IsClientSideOnly
        {
            get
            {
                return false;
            }
        }

        [SerializorProperty("lks")]
        public List<EmbeddedLink> Links
        {
            get { return this._Links; }
            set
            {
                // Compared by reference, so a different list always raises the notification.
                if (this._Links == value)
                {
                    return;
                }

                this._Links = value;
                base.RaisePropertyChanged("Links");
            }
        }

        /// <summary>
        /// The job gets this same list object, so the statuses the test writes onto the links are
        /// also visible through this definition.
        /// </summary>
        public IClientJob CreateJob()
        {
            return new TestContentLinksJob()
            {
                Links = this._Links
            };
        }

        public string JobType
        {
            get
            {
                return "Email link test";
            }
        }

        public string SystemDescription
        {
            get
            {
                return "Tests the URLs contained in the offer content";
            }
        }

        /// <summary>
        /// Fixed at 28 for this job type.
        /// </summary>
        public int DaysLifetime
        {
            get
            {
                return 28;
            }
        }

        public PelneRex.Shared.Audit.IAuditItem GetAuditItem()
        {
            return null;
        }

        /// <summary>
        /// Always grants permission and gives an empty message.
        /// </summary>
        public bool HasPermission(global::PelneRex.Shared.DataModels.Client.ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }
    }
}
