/*
 * Serializable settings for one test send: the channel, offer, template and content to use, an
 * optional subject suffix and correlation marker, preview parameters, and recipients given as
 * explicit addresses or seed group names, together with an IsSeedGroupSend flag. Each property
 * setter ignores an equal value and otherwise raises PropertyChanged with its own name, so
 * listeners hear only real changes. The class holds data only and neither validates nor sends
 * anything.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public class TestSendDefinition : SerializorBase
    {
        private Guid _channelID;
        private Guid _offerID;
        private Guid _templateID;
        private Guid _contentID;
        private string _subjectSuffix;
        private string _correlationMarker;
        private bool _waitForSendConfirmation;
        /// <summary>
        /// Held by reference, and may stay null because the constructor does not create it.
        /// </summary>
        private Offers.PreviewParameterCollection _previewParameters;
        private List<string> _sendAddresses;
        private List<string> _seedGroups;
        private bool _isSeedGroupSend;

        /// <summary>
        /// Defaults: both recipient lists empty rather than null, no seed-group send, and waiting
        /// for send confirmation switched on. The list and WaitForSendConfirmation assignments
        /// raise PropertyChanged during construction. IsSeedGroupSend = false matches the field's
        /// default value and raises nothing.
        /// </summary>
        public TestSendDefinition()
        {
            this.SeedGroups = new List<string>();
            this.SendAddresses = new List<string>();
            this.IsSeedGroupSend = false;
            this.WaitForSendConfirmation = true;
        }

        [SerializorProperty("cID")]
        public Guid ChannelID
        {
            get { return _channelID; }
            set
            {
                // Guid compares by value, so assigning an equal ID raises nothing.
                if (_channelID == value)
                {
                    return;
                }
                _channelID = value;
                this.RaisePropertyChanged("ChannelID");
            }
        }

        [SerializorProperty("oID")]
        public Guid OfferID
        {
            get { return _offerID; }
            set
            {
                if (_offerID == value)
                {
                    return;
                }
                _offerID = value;
                this.RaisePropertyChanged("OfferID");
            }
        }

        [SerializorProperty("tID")]
        public Guid TemplateID
        {
            get { return _templateID; }
            set
            {
                if (_templateID == value)
                {
                    return;
                }
                _templateID = value;
                this.RaisePropertyChanged("TemplateID");
            }
        }

        [SerializorProperty("ctID")]
        public Guid ContentID
        {
            get { return _contentID; }
            set
            {
                if (_contentID == value)
                {
                    return;
                }
                _contentID = value;
                this.RaisePropertyChanged("ContentID");
            }
        }

        [SerializorProperty("sSx")]
        public string SubjectSuffix
        {
            get { return _subjectSuffix; }
            set
            {
                // The string comparison is by value and case-sensitive. Null and "" differ, so
                // replacing null with "" raises a change.
                if (_subjectSuffix == value)
                {
                    return;
                }
                _subjectSuffix = value;
                this.RaisePropertyChanged("SubjectSuffix");
            }
        }

        [SerializorProperty("cM")]
        public string CorrelationMarker
        {
            get { return _correlationMarker; }
            set
            {
                // Same rules as SubjectSuffix: "abc" to "ABC" counts as a change.
                if (_correlationMarker == value)
                {
                    return;
                }
                _correlationMarker = value;
                this.RaisePropertyChanged("CorrelationMarker");
            }
        }

        [SerializorProperty("wSC")]
        public bool WaitForSendConfirmation
        {
            get { return _waitForSendConfirmation; }
            set
            {
                if (_waitForSendConfirmation == value)
                {
                    return;
                }
                _waitForSendConfirmation = value;
                this.RaisePropertyChanged("WaitForSendConfirmation");
            }
        }

        [SerializorProperty("pP")]
        public Offers.PreviewParameterCollection PreviewParameters
        {
            get { return _previewParameters; }
            set
            {
                // Reference comparison: editing the existing collection in place raises no
                // PreviewParameters change.
                if (_previewParameters == value)
                {
                    return;
                }
                _previewParameters = value;
                this.RaisePropertyChanged("PreviewParameters");
            }
        }

        [SerializorProperty("sA")]
        public List<string> SendAddresses
        {
            get { return _sendAddresses; }
            set
            {
                // Compared by reference, so adding or removing an address in the current list
                // raises no SendAddresses change; assign a new list to announce one.
                if (_sendAddresses == value)
                {
                    return;
                }
                _sendAddresses = value;
                this.RaisePropertyChanged("SendAddresses");
            }
        }

        [SerializorProperty("sG")]
        public List<string> SeedGroups
        {
            get { return _seedGroups; }
            set
            {
                // Reference comparison, as with SendAddresses, so in-place edits are not
                // announced.
                if (_seedGroups == value)
                {
                    return;
                }
                _seedGroups = value;
                this.RaisePropertyChanged("SeedGroups");
            }
        }

        [SerializorProperty("iSG")]
        public bool IsSeedGroupSend
        {
            get { return _isSeedGroupSend; }
            set
            {
                // Flipping the flag leaves both SendAddresses and SeedGroups as they are; neither
                // list is cleared here.
                if (_isSeedGroupSend == value)
                {
                    return;
                }
                _isSeedGroupSend = value;
                this.RaisePropertyChanged("IsSeedGroupSend");
            }
        }
    }
}
