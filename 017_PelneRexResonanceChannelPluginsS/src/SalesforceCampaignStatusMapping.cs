/*
 * Holds a persisted pair made of a Salesforce campaign status id and its name, stored under the
 * "sfcId" and "sfNM" keys. Unlike the other mapping classes, it derives from SerializorBase rather
 * than PersistanceObjectBase. Its setters raise PropertyChanged only when the value actually
 * changes.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    public class SalesforceCampaignStatusMapping : SerializorBase
    {
        #region Private members
        private string _id;
        private string _campaignStatusName;
        #endregion

        #region Public Properties
        [SerializorProperty("sfcId")]
        public string Id
        {
            get { return _id; }
            set
            {
                if (_id == value)
                    return;
                _id = value;
                RaisePropertyChanged("Id");
            }
        }

        [SerializorProperty("sfNM")]
        public string CampaignStatusName
        {
            get { return _campaignStatusName; }
            set
            {
                if (_campaignStatusName == value)
                    return;

                _campaignStatusName = value;
                RaisePropertyChanged("CampaignStatusName");
            }
        }
        #endregion


    }
}
