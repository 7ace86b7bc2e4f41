/*
 * Describes a job that renders content for one offer, given an audience definition, the offer, an
 * optional template and a target key. The job lives seven days and is not client-side only.
 * CreateJob copies the current values into a new job, and GetAuditItem records the offer with the
 * key as its detail.
 */
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.ClientJobs;

public class RenderOfferContentJobDefinition : SerializorBase, IClientJobDefinition
{
    private Guid _audienceDefinitionID;
    private Guid _offerID;
    private Guid? _offerTemplateID;
    private string _customerKey;

    [SerializorProperty("audDID")]
    public Guid AudienceDefinitionID
    {
        get
        {
            return _audienceDefinitionID;
        }
        set
        {
            if (_audienceDefinitionID == value)
            {
                return;
            }
            _audienceDefinitionID = value;
            RaisePropertyChanged("AudienceDefinitionID");
        }
    }

    [SerializorProperty("oID")]
    public Guid OfferID
    {
        get
        {
            return _offerID;
        }
        set
        {
            if (_offerID == value)
            {
                return;
            }
            _offerID = value;
            RaisePropertyChanged("OfferID");
        }
    }

    /// <summary>
    /// Nullable comparison treats two nulls as equal, so clearing an already empty template ID
    /// raises no notification.
    /// </summary>
    [SerializorProperty("oTI")]
    public Guid? OfferTemplateID
    {
        get
        {
            return _offerTemplateID;
        }
        set
        {
            if (_offerTemplateID == value)
            {
                return;
            }
            _offerTemplateID = value;
            RaisePropertyChanged("OfferTemplateID");
        }
    }

    /// <summary>
    /// The Key value is stored in _customerKey, which feeds the description, the created job and
    /// the audit details.
    /// </summary>
    [SerializorProperty("ky")]
    public string Key
    {
        get
        {
            return _customerKey;
        }
        set
        {
            if (_customerKey == value)
            {
                return;
            }
            _customerKey = value;
            RaisePropertyChanged("Key");
        }
    }

    public int DaysLifetime
    {
        get
        {
            return 7;
        }
    }

    public bool IsClientSideOnly
    {
        get { return false; }
    }

    public string JobType
    {
        get { return "Render offer content"; }
    }

    public string SystemDescription
    {
        get
        {
            // With key "C1" this reads "Renders offer content for target key C1". A null key
            // leaves the text ending after "key ".
            return $"Renders offer content for target key {_customerKey}";
        }
    }

    public IClientJob CreateJob()
    {
        // Values are copied at call time, so later changes to this definition do not reach a job
        // that has already been created.
        return new RenderOfferContentJob()
        {
            Key = _customerKey,
            AudienceDefinitionID = _audienceDefinitionID,
            OfferID = _offerID,
            OfferTemplateID = _offerTemplateID,
        };
    }

    public IAuditItem? GetAuditItem()
    {
        var audit = new AuditItemGeneral(
            "Render Offer Content",
            string.Empty);
        // The audit item is tied to the offer, not to the audience definition, and its details
        // hold the key, for example <Key>C1</Key>.
        audit.ObjectID = _offerID;
        audit.Details = new XElement(
            "Key",
            _customerKey);
        return audit;
    }

    public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
    {
        informationalMessage = string.Empty;
        return true;
    }
}
