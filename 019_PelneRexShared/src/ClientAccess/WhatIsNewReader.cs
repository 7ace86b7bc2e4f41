namespace PelneRex.Shared.ClientAccess
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Serialization;

    public class WhatIsNew : SerializorBase
    {
        private List<VersionContent> _contentList = new List<VersionContent>();

        /// <summary>
        /// Hard coded file version control id
        /// </summary>
        public static Guid FileVersionControlID
        {
            get
            {
                return new Guid("fd8e2290-9316-46e9-ae1a-027b12d01f60");
            }
        }

        /// <summary>
        /// Gets or sets the content list
        /// </summary>
        [SerializorProperty("cL")]
        public List<VersionContent> ContentList
        {
            get
            {
                return _contentList;
            }

            set
            {
                if (this._contentList != value)
                {
                    this._contentList = value;
                    this.RaisePropertyChanged("ContentList");
                }
            }
        }

        /// <summary>
        /// Based on the last client version, generate a list of what is new information objects.
        /// </summary>
        /// <param name="lastVersion">The last client version.</param>
        /// <returns>The list of content objects newer than the given version</returns>
        public List<VersionContent> GetContentForVersion(string lastVersion)
        {
            try
            {
                Version vers = null;

                // A last version that cannot be parsed throws instead of returning all content.
                if (!Version.TryParse(lastVersion, out vers))
                {
                    throw ClientAccessException.UnableToParseVersion(lastVersion);
                }

                // Only strictly newer entries are kept. For example, last version 2.1 keeps 2.2
                // and 3.0 but drops 2.1. Entries whose version cannot be parsed give a null
                // VersionInfo, which CompareTo treats as smaller, so they are excluded.
                List<VersionContent> contentList = (from c in this._contentList where (vers.CompareTo(c.VersionInfo) < 0) select c).ToList<VersionContent>();

                return contentList;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }

    /// <summary>
    /// What is new content item
    /// </summary>
    public class VersionContent : SerializorBase
    {
        private string _version;
        private string _content;

        /// <summary>
        /// Gets or sets the Version.
        /// </summary>
        [SerializorProperty("nortaliaV")]
        public string ContentVersion
        {
            get
            {
                return this._version;
            }

            set
            {
                if (this._version != value)
                {
                    this._version = value;
                    // The change notice uses the name "Version", not "ContentVersion".
                    this.RaisePropertyChanged("Version");
                }
            }
        }

        /// <summary>
        /// Gets the version object.
        /// </summary>
        public Version VersionInfo
        {
            get
            {
                Version version;

                try
                {
                    // TryParse does not throw on bad input; it leaves version null, so the 0.0
                    // fallback is not reached for unparseable text.
                    Version.TryParse(this._version, out version);
                }
                catch (Exception)
                {
                    version = new Version(0, 0);
                }

                return version;
            }
        }

        /// <summary>
        /// Gets or sets the Content.
        /// </summary>
        [SerializorProperty("cnt")]
        public string Content
        {
            get
            {
                return this._content;
            }

            set
            {
                if (this._content != value)
                {
                    this._content = value;
                    this.RaisePropertyChanged("Content");
                }
            }
        }
    }
}
