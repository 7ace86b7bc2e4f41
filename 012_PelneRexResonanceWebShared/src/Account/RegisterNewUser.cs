/*
 * Registration request with a user name, a password and role names; the [Required] attributes
 * drive DataAnnotations validation.
 */
namespace PelneRex.Resonance.Web.Shared.Account
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Description("Model for registering a new user")]
    public record RegisterNewUser
    {
        [Required]
        [Description("User name")]
        public string? UserName { get; set; }

        [Required]
        [Description("User Password")]
        public string? Password { get; set; }

        [Required]
        [Description("Roles assigned to the user")]
        public IEnumerable<string>? Roles { get; set; }

        /// <summary>
        /// Roles starts as an empty list; [Required] rejects only null for collections, so an empty
        /// role list still passes.
        /// </summary>
        public RegisterNewUser()
        {
            this.Roles = new List<string>();
        }
    }
}
