/*
 * Carries a user's old and new passwords; [Required] makes DataAnnotations validation reject
 * either one when it is null or empty.
 */
namespace PelneRex.Resonance.Web.Shared.Account
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;

    public record ChangePasswordBindingModel
    {
        [Required]
        [Description("User old password")]
        public string? OldPassword { get; set; }

        [Required]
        [Description("User new password")]
        public string? NewPassword { get; set; }
    }
}
