using System;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions
{
    /// <summary>
    /// A metric offered for channel reports (ID and name of the fulfillment metric it counts, or of
    /// a channel metric); IsDefault marks the one shown when nothing else is chosen.
    /// </summary>
    public class ReportMetric : SerializorBase
    {
        private bool _isDefault;

        [SerializorProperty("isD")]
        public bool IsDefault
        {
            get { return this._isDefault; }
            set
            {
                if (this._isDefault == value)
                {
                    return;
                }
                this._isDefault = value;
                this.RaisePropertyChanged("IsDefault");
            }
        }

        private bool _isFulfilmentMetric;

        /// <summary>
        /// True when the metric is a fulfillment metric or state of a flow (counted directly under
        /// its ID); false for a channel's own metric that the channel maps onto its states.
        /// </summary>
        [SerializorProperty("iFM")]
        public bool IsFulfilmentMetric
        {
            get { return this._isFulfilmentMetric; }
            set
            {
                if (this._isFulfilmentMetric == value)
                {
                    return;
                }
                this._isFulfilmentMetric = value;
                this.RaisePropertyChanged("IsFulfilmentMetric");
            }
        }

        private Guid? _channelID;

        /// <summary>
        /// The channel whose flow holds the metric; null for a metric of no particular channel.
        /// </summary>
        [SerializorProperty("cID")]
        public Guid? ChannelID
        {
            get { return this._channelID; }
            set
            {
                if (this._channelID == value)
                {
                    return;
                }
                this._channelID = value;
                this.RaisePropertyChanged("ChannelID");
            }
        }

        public ReportMetric Clone()
        {
            return (ReportMetric)this.CopySerializorObject(false);
        }
    }
}
