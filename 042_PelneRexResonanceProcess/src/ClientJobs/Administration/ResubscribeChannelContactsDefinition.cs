/*
 * Holds the parameters for re-subscribing contacts at one channel: the channel ID ("chID") and the
 * contact keys ("cK"). CreateJob hands both to a ResubscribeChannelContactsJob. Each setter raises
 * a change notification only when the value changes. Every caller is granted permission, no audit
 * item is produced, and the job lifetime is 28 days.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.ClientJobs.Administration;

public class ResubscribeChannelContactsDefinition : SerializorBase, IClientJobDefinition
{
    private Guid _channelID;
    private List<string> _contactKeys;
    
    public ResubscribeChannelContactsDefinition()
    {
        // Starting with an empty list means CreateJob passes a non-null list unless null is
        // assigned later.
        this._contactKeys = [];
    }

    public bool IsClientSideOnly => false;
    
    /// <summary>
    /// The ID of the channel to resubscribe contacts for
    /// </summary>
    [SerializorProperty("chID")]
    public Guid ChannelID
    {
        get => this._channelID;
        set
        {
            if (this._channelID == value) return;
            this._channelID = value;
            this.RaisePropertyChanged(nameof(ChannelID));
        }
    }

    /// <summary>
    /// The contact keys to re-subscribe in the channel.
    /// </summary>
    [SerializorProperty("cK")]
    public List<string> ContactKeys
    {
        get => this._contactKeys;
        set
        {
            // The comparison is by reference, so changing the contents of the existing list raises
            // no notification.
            if (this._contactKeys == value) return;
            this._contactKeys = value;
            this.RaisePropertyChanged(nameof(ContactKeys));
        }
    }

    public IClientJob CreateJob()
    {
        // The job receives the same list instance, not a copy, so later changes to the list are
        // seen by both objects.
        return new ResubscribeChannelContactsJob
        {
            ChannelID = this._channelID,
            ContactKeys = this._contactKeys,
        };
    }

    public string JobType => "Re-subscribe contacts";
    public string SystemDescription => "Re-subscribes contacts who are listed as unsubscribed for a particular channel";
    public int DaysLifetime => 28;

    public IAuditItem GetAuditItem() => null;

    public bool HasPermission(
        ClientOpsContext opsContext,
        Guid userID,
        out string informationalMessage)
    {
        informationalMessage = string.Empty;
        return true;
    }
}
