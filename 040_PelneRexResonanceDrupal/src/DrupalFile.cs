/*
 * Holds one file record from the provider. The connector matches browse and search paths on
 * Uri_Full and root folders on Target_Uri, uses FID as the external id, and parses the date
 * strings with DateTime.TryParse.
 */
using System;

namespace PelneRex.Resonance.Drupal
{
    public  class DrupalFile
    {
        public string? FID { get; set; }
        public string? UID { get; set; }
        public string? Filename { get; set; }
        public string? Uri { get; set; }
        public string? Filemime { get; set; }
        public string? Filesize { get; set; }
        public int Status { get; set; }
        public string? DateCreated { get; set; }
        public string? DateModified { get; set; }
        public string? Uri_Full { get; set; }
        public string? Target_Uri { get; set; }
    }
}
