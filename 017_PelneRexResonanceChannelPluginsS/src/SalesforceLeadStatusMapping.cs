/*
 * Holds one lead status entry: a status name, its description, an id and whether that status
 * counts as converted. Each property is serialized under the short key given in its attribute.
 * Each setter stores the value and raises a change notification only when the new value differs
 * from the current one, so repeated assignments of an equal value raise nothing.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    public class SalesforceLeadStatusMapping : PersistanceObjectBase
    {
        private bool _isConverted;
        private string _id;
        private string _status;
        private string _description;

        public SalesforceLeadStatusMapping()
        {
        }

        /// <summary>
        /// Description, Status and IsConverted are set through their setters, so each non-default
        /// value raises its notification; Id is left unset.
        /// </summary>
        public SalesforceLeadStatusMapping(string status, bool isConverted, string description)
            : this()
        {
            Description = description;
            Status = status;
            IsConverted = isConverted;
        }

        [SerializorProperty("iC")]
        public bool IsConverted
        {
            get { return _isConverted; }
            set
            {
                if(_isConverted == value)
                {
                    return;
                }

                _isConverted = value;

                RaisePropertyChanged("IsConverted");
            }
        }

        [SerializorProperty("iD")]
        public string Id
        {
            get { return _id; }
            set
            {
                // String equality here compares by value, so assigning an equal string held in
                // another instance raises no notification.
                if (_id == value)
                {
                    return;
                }

                _id = value;

                RaisePropertyChanged("Id");
            }
        }

        [SerializorProperty("sT")]
        public string Status
        {
            get { return _status; }
            set
            {
                if (_status == value)
                {
                    return;
                }

                _status = value;

                RaisePropertyChanged("Status");
            }
        }

        [SerializorProperty("dS")]
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description == value)
                {
                    return;
                }

                _description = value;

                RaisePropertyChanged("Description");
            }
        }
    }
}
