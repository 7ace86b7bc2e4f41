/*
 * Serializable permission entry belonging to a login button; its name is stored under the tag pNm.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.LoginButtonInsert
{
    public class FacebookPermission
        :SerializorBase
    {
        private string _permissionName;

        #region Serialization Parents

        [ParentSerializorObject]
        public FacebookLoginButtonInsert Button { get; set; }

        #endregion

        #region Serialization Tags

        [SerializorProperty("pNm")]
        public string PermissionName
        {
            get
            {
                return this._permissionName;
            }
            set
            {
                // Assigning the current value returns early, so the change notification fires only
                // on an actual change; strings are compared by value here.
                if (this._permissionName == value)
                {
                    return;
                }
                this._permissionName = value;
                this.RaisePropertyChanged("PermissionName");
            }
        }
        #endregion
    }
}
