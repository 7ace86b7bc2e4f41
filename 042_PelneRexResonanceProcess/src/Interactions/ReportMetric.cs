using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions
{
    /// <summary>
    /// A metric offered for channel reports (ID and name of the fulfillment metric it counts);
    /// IsDefault marks the one shown when nothing else is chosen.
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

        public ReportMetric Clone()
        {
            return (ReportMetric)this.CopySerializorObject(false);
        }
    }
}
