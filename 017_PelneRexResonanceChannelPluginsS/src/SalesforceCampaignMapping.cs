/*
 * Holds a persisted Salesforce campaign mapping of an id, a name, a status and start and end
 * dates, each stored under a short SerializorProperty key. Each setter skips a value equal to the
 * current one, so PropertyChanged is raised only on a change. The dates are kept as plain strings,
 * so nothing here parses or checks them.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    public class SalesforceCampaignMapping : PersistanceObjectBase
    {
        public SalesforceCampaignMapping()
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor and then goes through the Name setter, so a
        /// non-null name raises a Name change, while null leaves the field at its default and
        /// raises nothing.
        /// </summary>
        public SalesforceCampaignMapping(string name)
            : this()
        {
            Name = name;
        }

        #region Private members
        private string _id;
        private string _name;
        private string _status;
        private string _startDate;
        private string _endDate;
        #endregion


        #region Public properties

        [SerializorProperty("cId")]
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

        [SerializorProperty("cN")]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name == value)
                    return;
                _name = value;
                RaisePropertyChanged("Name");
            }
        }

        [SerializorProperty("cS")]
        public string Status
        {
            get { return _status; }
            set
            {
                if (_status == value)
                    return;
                _status = value;
                RaisePropertyChanged("Status");
            }
        }

        [SerializorProperty("cSD")]
        public string StartDate
        {
            get { return _startDate; }
            set
            {
                if (_startDate == value)
                    return;
                _startDate = value;
                RaisePropertyChanged("StartDate");
            }
        }

        [SerializorProperty("cED")]
        public string EndDate
        {
            get { return _endDate; }
            set
            {
                if (_endDate == value)
                    return;
                _endDate = value;
                RaisePropertyChanged("EndDate");
            }
        }
        #endregion


    }
}
