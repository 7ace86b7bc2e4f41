using System;

namespace PelneRex.Shared.DataModels.ClientAudit
{
    /// <summary>
    /// Content of an email offer staged for review on a web publishing site: the site and folder it
    /// went to, the folder paths of the pages and of their images, and the names of the files
    /// written (FileDetails, XML with one Name element per file). DeleteStagedContentJob removes an
    /// offer's staged files (by the offer's VersionControlId); StagedOfferContentHousekeeper removes
    /// those older than the retention and then deletes the rows flagged IsDeleted.
    /// </summary>
    public class StagedOfferContent
    {
        public Guid Id { get; set; }

        /// <summary>The version control ID of the offer the content was staged for.</summary>
        public Guid VersionControlId { get; set; }

        public string OfferName { get; set; }

        public Guid WebSiteId { get; set; }

        public Guid FolderId { get; set; }

        public string FolderPath { get; set; }

        /// <summary>The folder the content's images were written to.</summary>
        public string ContentPath { get; set; }

        public string FileDetails { get; set; }

        public DateTime DateCreated { get; set; }

        /// <summary>Set once the staged files are removed; the housekeeper then deletes the row.</summary>
        public bool IsDeleted { get; set; }
    }
}
