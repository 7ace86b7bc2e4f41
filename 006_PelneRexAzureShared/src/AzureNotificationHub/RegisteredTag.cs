/*
 * Holds one persisted, selectable tag entry: Tag holds the tag text and IsSelected marks whether
 * it is chosen. Each setter raises PropertyChanged only when the value actually differs.
 * ChannelWindowsAzure keeps these entries in RegisteredTags and monitors the edit status of each
 * item added there. With MemberSerialization.OptOut, Json.NET serializes all public members unless
 * excluded.
 */
using PelneRex.Shared.Serialization;
using Newtonsoft.Json;

namespace PelneRex.Azure.Shared.AzureNotificationHub
{
    [JsonObject(MemberSerialization.OptOut)]
    [System.Serializable]
    public class RegisteredTag : PersistanceObjectBase
    {
        private bool _isSelected;
        private string _tag;

        [SerializorProperty("iS")]
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (_isSelected == value)
                {
                    return;
                }
                _isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        [SerializorProperty("tA")]
        public string Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                if (_tag == value)
                {
                    return;
                }
                _tag = value;
                RaisePropertyChanged("Tag");
            }
        }

    }


}
