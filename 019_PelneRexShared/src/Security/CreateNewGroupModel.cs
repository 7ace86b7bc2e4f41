/*
 * Input model for creating a user group: a name, an optional description, an active flag, timeout
 * minutes, and lists of permission names and user IDs, with DataAnnotations attributes for
 * validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace PelneRex.Shared.Security
{
    public class CreateNewGroupModel
    {
        [Required]
        public string Name { get; set; }
        public string Description { get; set; }
        [Required]
        public bool IsActive { get; set; }
        public int InactiveMinutesBeforeLogout { get; set; }
        [Required]
        public List<string> Permissions { get; set; }
        [Required]
        public List<Guid> Users { get; set; }
    }
}
