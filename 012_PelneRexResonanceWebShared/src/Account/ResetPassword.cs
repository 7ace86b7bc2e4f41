/*
 * Names the user whose password becomes Password; validation rejects a null or empty value in
 * either field.
 */
namespace PelneRex.Resonance.Web.Shared.Account
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    public record ResetPassword
    {
        [Required]
        [Description("User name")]
        public string? UserName { get; set; }

        [Required]
        [Description("New password")]
        public string? Password { get; set; }
    }
}
