using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared.Serialization;
using System;
using System.Xml.Xsl;

namespace PelneRex.Resonance.Process.Dataflow.ProcessAction
{
    /// <summary>
    /// Coordinates runtime decision reporting
    /// </summary>
    public class ChannelExecutionDecisionItem : PersistanceObjectBase
    {
        /// <summary>
        /// Initialize the instance
        /// </summary>
        public ChannelExecutionDecisionItem()
        {
            // Items are not default unless set, so GetDefaultItem falls back to list order.
            this.IsDefault = false;
        }

        private string _OfferActivityName;

        /// <summary>
        /// The name of the offer in the state
        /// </summary>
        [SerializorProperty("oANm")]
        public string OfferActivityName
        {
            get { return this._OfferActivityName; }
            set
            {
                if (this._OfferActivityName == value)
                    return;

                this._OfferActivityName = value;
                RaisePropertyChanged("OfferActivityName");
            }
        }

        private string _OfferChannelName;

        /// <summary>
        /// The channel name of the offer in the state
        /// </summary>
        [SerializorProperty("ocNm")]
        public string OfferChannelName
        {
            get { return this._OfferChannelName; }
            set
            {
                if (this._OfferChannelName == value)
                    return;

                this._OfferChannelName = value;
                RaisePropertyChanged("OfferChannelName");
            }
        }

        private Guid _OfferActivityID;

        /// <summary>
        /// The ID of the offer in the state
        /// </summary>
        [SerializorProperty("oAID")]
        public Guid OfferActivityID
        {
            get { return this._OfferActivityID; }
            set
            {
                if (this._OfferActivityID == value)
                    return;

                this._OfferActivityID = value;
                RaisePropertyChanged("OfferActivityID");
            }
        }

        private IOfferTemplate _OfferTemplate;

        /// <summary>
        /// Refernece to the object representing the offer in the state
        /// </summary>
        [SerializorProperty("ofT")]
        public IOfferTemplate OfferTemplate
        {
            get { return this._OfferTemplate; }
            set
            {
                // Compares by reference, so an equal but distinct template still raises a change
                // event.
                if (this._OfferTemplate == value)
                    return;

                this._OfferTemplate = value;
                RaisePropertyChanged("OfferTemplate");
            }
        }

        private Guid _OfferID;

        /// <summary>
        /// The offer ID that will be reported during execution
        /// </summary>
        [SerializorProperty("ofID")]
        public Guid OfferID
        {
            get { return this._OfferID; }
            set
            {
                // OfferID is what gets reported, and it is set apart from OfferActivityID, so the
                // two can differ.
                if (this._OfferID == value)
                    return;

                this._OfferID = value;
                RaisePropertyChanged("OfferID");
            }
        }

        private string _OfferName;

        /// <summary>
        /// The offer name that will be reported during execution
        /// </summary>
        [SerializorProperty("ofNm")]
        public string OfferName
        {
            get { return this._OfferName; }
            set
            {
                if (this._OfferName == value)
                    return;

                this._OfferName = value;
                RaisePropertyChanged("OfferName");
            }
        }

        private bool _IsDefault;

        /// <summary>
        /// Indicates whether this is the default, when nothing else is found
        /// </summary>
        [SerializorProperty("isDef")]
        public bool IsDefault
        {
            get { return this._IsDefault; }
            set
            {
                if (this._IsDefault == value)
                    return;

                this._IsDefault = value;
                RaisePropertyChanged("IsDefault");
            }
        }
    }
}
