/*
 * Holds a user's name and lockout state; as a record it compares by value, so two instances with
 * equal property values are equal.
 */
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Resonance.Web.Shared.ModelService.Models;
using System;

namespace PelneRex.Resonance.Web.Shared.Account
{
    public record UserInfo
    {
        public string UserName { get; set; } = null!;
        public bool LockoutEnabled { get; set; }
        public DateTime? LockoutEndDateUtc { get; set; }
        public int AccessFailedCount { get; set; }
    }
}
