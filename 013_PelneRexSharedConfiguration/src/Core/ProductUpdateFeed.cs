/*
 * Record holding an on/off flag and a URL, compared by value.
 */
using System.Text.Json;

namespace PelneRex.Shared.Configuration.Core
{
    public record ProductUpdateFeed
    {
        /// <summary>
        /// Off unless set.
        /// </summary>
        public bool Enabled { get; set; } = false;
        /// <summary>
        /// No default, so this stays null until assigned.
        /// </summary>
        public string URL { get; set; }
    }
}
