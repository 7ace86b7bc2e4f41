/*
 * Describes a request to withdraw published content as a client job, naming the target either by
 * publish GUID or by published instance number, each serialized under a short key. CreateJob hands
 * back an UnPublishRequestJob that holds a reference to this definition, and the job reads these
 * values when it runs. Job metadata is fixed: a 30-day lifetime, server-side execution, job type
 * "Unpublish", no audit item, and every user is granted permission with an empty message.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public class UnPublishRequestDefinition : SerializorBase, IClientJobDefinition
    {
        public UnPublishRequestDefinition()
        {
            Description = "Removes previously published content";
        }

        int _publishedInstanceID;

        [SerializorProperty("pubInstancedID")]
        public int PublishedInstanceID
        {
            get
            {
                return _publishedInstanceID;
            }
            set
            {
                // An unchanged value returns early, so assigning the same number twice raises no
                // change notification.
                if (_publishedInstanceID == value)
                {
                    return;
                }
                _publishedInstanceID = value;
                RaisePropertyChanged("PublishedInstanceID");
            }
        }

        /// <summary>
        /// When this has a value the job looks the history up by GUID and ignores
        /// PublishedInstanceID; when null the instance number is used instead.
        /// </summary>
        Guid? _publishID;

        [SerializorProperty("pubID")]
        public Guid? PublishID
        {
            get
            {
                return _publishID;
            }
            set
            {
                if (_publishID == value)
                {
                    return;
                }
                _publishID = value;
                RaisePropertyChanged("PublishID");
            }
        }

        /// <summary>
        /// The job gets this same instance, not a copy, so any later change to the definition is
        /// what the job reads when it executes.
        /// </summary>
        public IClientJob CreateJob()
        {
            return new UnPublishRequestJob()
            {
                Definition = this
            };
        }

        public int DaysLifetime
        {
            get { return 30; }
        }

        public bool IsClientSideOnly
        {
            get { return false; }
        }

        public string JobType
        {
            get { return "Unpublish"; }
        }

        public string SystemDescription
        {
            get { return "Removes previously published content"; }
        }

        /// <summary>
        /// Returning null means callers get no audit item for an unpublish request.
        /// </summary>
        public IAuditItem GetAuditItem()
        {
            // don't audit unpublish requests
            return null;
        }

        /// <summary>
        /// Always grants permission, whatever the context or user.
        /// </summary>
        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;

            return true;
        }
    }
}
