using System.Runtime.Serialization;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo.DataContracts
{
    /// <summary>
    /// Account details read from the service. Every member is optional and is left out on write
    /// when it has its default value.
    /// </summary>
    [DataContract]
    public record Account : SgObject
    {
        /// <summary>
        /// The organization name the account is in.
        /// </summary>
        [DataMember(Name = "organization", IsRequired = false, EmitDefaultValue = false)]
        public string OrganizationName { get; set; }

        /// <summary>
        /// Kept as the raw string from the response; it is never parsed into a DateTime.
        /// </summary>
        [DataMember(Name = "datecreated", IsRequired = false, EmitDefaultValue = false)]
        public string DateCreated { get; set; }

        /// <summary>
        /// Authenticated login URL useful for embedding the account.
        /// </summary>
        [DataMember(Name = "login_link", IsRequired = false, EmitDefaultValue = false)]
        public string LoginUrl { get; set; }
    }
}
