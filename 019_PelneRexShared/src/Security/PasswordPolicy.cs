/*
 * Holds password rules that serialize through DataContract and renders them as one English
 * sentence. Length and unique-character counts always appear; each enabled character rule adds a
 * clause.
 */
using System.Runtime.Serialization;
using System.Text;

namespace PelneRex.Shared.Security;

[DataContract]
public class PasswordPolicy
{
    [DataMember]
    public int RequiredLength { get; set; }

    [DataMember]
    public bool RequireNonLetterOrDigit { get; set; }

    [DataMember]
    public bool RequireDigit { get; set; }

    [DataMember]
    public bool RequireLowercase { get; set; }
    
    [DataMember]
    public bool RequireUppercase { get; set; }
    
    [DataMember]
    public int RequiredUniqueChars { get; set; }

    public string PolicyDescription
    {
        get
        {
            var policy = new StringBuilder(128);

            // E.g. length 8, unique 1, digit and uppercase only gives "Passwords must be at least
            // 8 characters in length with at least 1 unique character, have at least 1 digit and
            // have at least 1 uppercase letter".
            policy.Append($"Passwords must be at least {RequiredLength} character{(RequiredLength == 1 ? string.Empty : "s")} in length");
            policy.Append($" with at least {RequiredUniqueChars} unique character{(RequiredUniqueChars == 1 ? string.Empty : "s")}");

            // Each clause checks whether any later rule is on: if none, it is joined with " and"
            // as the last clause, otherwise with a comma.
            if (RequireNonLetterOrDigit)
            {
                if (!RequireDigit && !RequireLowercase && !RequireUppercase)
                    policy.Append(" and");
                else
                    policy.Append(",");
                policy.Append(" have at least 1 non-letter or digit");
            }

            if (RequireDigit)
            {
                if (!RequireLowercase && !RequireUppercase)
                    policy.Append(" and");
                else
                    policy.Append(",");
                policy.Append(" have at least 1 digit");
            }

            if (RequireLowercase)
            {
                if (!RequireUppercase)
                    policy.Append(" and");
                else
                    policy.Append(",");
                policy.Append(" have at least 1 lowercase letter");
            }
            
            // Uppercase is always the last possible clause, so it always takes " and".
            if (RequireUppercase)
            {
                policy.Append(" and have at least 1 uppercase letter");
            }

            return policy.ToString();
        }
    }
}
