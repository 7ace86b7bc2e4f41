/*
 * A data carrier with no logic: a sealed record of settable properties describing a file or
 * directory entry, with size and timestamp kept as strings and creation and modification dates as
 * DateTime.
 */
using System;

namespace PelneRex.Azure.Shared.AzureStorage
{
    /// <summary>
    /// Being a record, two instances compare equal when every property holds equal values.
    /// </summary>
    public sealed record AzureStorageFile
    {
        public string FID { get; set; }
        
        public string UID { get; set; }
        
        public string Filename { get; set; }

        public string Uri { get; set; }

        public string Filemime { get; set; }

        public string Filesize { get; set; }

        public int Status { get; set; }
        
        public string Timestamp { get; set; }

        public string UriFull { get; set; }

        public string TargetUri { get; set; }

        public string File { get; set; }        

        public string ConnectorID { get; set; }
        
        public string Parent { get; set; }
        
        public DateTime DateCreated { get; set; }
        
        public DateTime DateModified { get; set; }
        
        public bool IsDirectory { get; set; }

    }
}
