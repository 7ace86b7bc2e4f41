/*
 * Describes one candidate date/time format string and the field type it maps to. New instances
 * start marked as a potential format.
 */
using System;

namespace PelneRex.Resonance.Process.DataIntake.FileDefinition
{
    public class DateTimeFormats
    {
        public string Format { get; set; }

        public FileField.FieldType Type { get; set; }
        
        public bool PotentialFormat { get; set; }

        public DateTimeFormats()
        {
            this.PotentialFormat = true;
        }
    }
}
