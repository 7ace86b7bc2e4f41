/*
 * Entity for one realtime instance: the machine and IP it runs on, its client id and version, a
 * hash Guid and the settings file content. Its annotations match the limits that RealtimeContext
 * configures.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PelneRex.Shared.DataModels.Realtime
{
    public class RealtimeAppSettingsFile
    {
        [Required]
        [MaxLength(50)]
        public string MachineName { get; set; } = string.Empty;

        [Required]
        [MaxLength(50)]
        public string IPAddress { get; set; } = string.Empty;

        public int ID { get; set; }

        [Required]
        public Guid NORTALIAClientID { get; set; }

        [Required]
        [MaxLength(50)]
        public string NORTALIAVersion { get; set; } = string.Empty;

        [Required]
        public Guid ComputedHash { get; set; }

        /// <summary>
        /// Set to the UTC time when the object is constructed, so a row saved without assigning
        /// Created records when the object was built.
        /// </summary>
        [Required]
        public DateTime Created { get; set; } = DateTime.UtcNow;

        [Required]
        public string AppSettingsFile { get; set; }
    }
}
