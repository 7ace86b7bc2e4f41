/*
 * Describes the staged-content delete job to the job system: it carries the offer ID, builds a
 * DeleteStagedContentJob with that ID, and reports fixed settings. It returns no audit item and
 * grants permission to every caller with an empty message.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.ClientAudit;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
using System.Diagnostics;

namespace PelneRex.Resonance.Process.Interactions.Offers {
    public class DeleteStagedContentJobDefinition : SerializorBase, IClientJobDefinition {
        private Guid _objectID;

        /// <summary>
        /// The serialized key is objID while the property is OfferID; an equal value returns early
        /// without raising a change.
        /// </summary>
        [SerializorProperty("objID")]
        public Guid OfferID {
            get {
                return _objectID;
            }
            set {
                if (_objectID == value) {
                    return;
                }
                _objectID = value;
                RaisePropertyChanged(nameof(OfferID));
            }
        }

        /// <summary>
        /// The job receives a copy of the current offer ID, so later changes to this definition do
        /// not affect a job already created.
        /// </summary>
        public IClientJob CreateJob() {
            return new DeleteStagedContentJob {
                OfferID = _objectID,
            };
        }

        public int DaysLifetime {
            get {
                return 90;
            }
        }

        public bool IsClientSideOnly {
            get {
                return false;
            }
        }

        public string JobType {
            get {
                return "Delete staged email offer content";
            }
        }

        public string SystemDescription {
            get {
                return "Removes published offer content which has been staged for review purposes";
            }
        }

        public IAuditItem GetAuditItem() {
            return null;
        }

        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage) {
            informationalMessage = string.Empty;
            return true;
        }
    }
}
