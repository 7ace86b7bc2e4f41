/*
 * Carries startup data as a data contract: only the [DataMember] members are serialized, and the
 * typed UserSettings, ConfigurationParameters and SystemVariables properties convert to and from
 * the private stored forms (a string, an XElement and a list). None of the three getters returns
 * null; each falls back to a new empty object.
 */
#region using

using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Linq;

#endregion using

namespace PelneRex.Shared.Personalization
{
    [DataContract]
    public class InitializationParameters
    {
        /// <summary>
        /// Each get deserializes a new object from the stored string, so changes to the returned
        /// settings are lost unless the object is assigned back.
        /// </summary>
        public UserPersonalizationSettings UserSettings
        {
            get
            {
                if (UserSettingsXML == null)
                {
                    return new UserPersonalizationSettings();
                }
                return UserPersonalizationSettings.Deserialize(UserSettingsXML);
            }
            set
            {
                if (value == null)
                {
                    this.UserSettingsXML = null;
                }
                else
                {
                    this.UserSettingsXML = value.GetSerializedString();
                }
            }
        }

        public ConfigParameterCollection ConfigurationParameters
        {
            get
            {
                if (ConfigParameterCollectionXML == null)
                {
                    return new ConfigParameterCollection();
                }
                return (ConfigParameterCollection)Deserializor.Deserialize(ConfigParameterCollectionXML);
            }
            set
            {
                if (value == null)
                {
                    ConfigParameterCollectionXML = null;
                }
                else
                {
                    ConfigParameterCollectionXML = value.GetXML();
                }
            }

        }

        /// <summary>
        /// When a list is stored the getter hands back that same list, so edits stick; when none is
        /// stored it returns a new empty list that edits won't reach.
        /// </summary>
        public List<SystemVariable> SystemVariables
        {
            get
            {
                if (SysVariables != null)
                {
                    return SysVariables;
                }
                return new List<SystemVariable>();
            }
            set
            {
                SysVariables = value;
                if (value == null) { SysVariables = null; }
            }
        }

        #region Member Variables
        [DataMember]
        public Guid UserPrivateFolderID { get; set; }
        [DataMember]
        public List<string> OtherUserNames { get; set; }
        /// <summary>
        /// Private, yet [DataMember] still serializes it; the public wrapper properties are not
        /// data members.
        /// </summary>
        [DataMember]
        private String UserSettingsXML { get; set; }
        [DataMember]
        private XElement ConfigParameterCollectionXML { get; set; }
        [DataMember]
        private List<SystemVariable> SysVariables { get; set; }
        #endregion Member Variables
    }
}
